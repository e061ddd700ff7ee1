using HutongGames.PlayMaker;

public class SetSuck : FsmStateAction
{
    public override void OnEnter()
    {
    }
}
