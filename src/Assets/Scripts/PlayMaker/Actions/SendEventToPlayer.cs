using HutongGames.PlayMaker;

public class SendEventToPlayer : FsmStateAction
{
    [RequiredField]
    public FsmString eventName;
    public bool everyFrame;
    public override void OnEnter()
    {
        if (!everyFrame)
        {
            FatKnight.Instance.playMakerFSM.SendEvent(eventName.Value);
            // Finishing here keeps OnUpdate from sending the event again.
            Finish();
        }
    }
    public override void OnUpdate()
    {
        FatKnight.Instance.playMakerFSM.SendEvent(eventName.Value);
    }
}
