/*
 * Sets the gold system's BFB flag on AttackManager when the state is entered.
 */
using HutongGames.PlayMaker;

public class SetSilverDrop : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackManager>.instance.goldSystem.BFB = true;
    }
}
