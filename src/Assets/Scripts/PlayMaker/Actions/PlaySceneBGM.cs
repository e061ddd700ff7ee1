using HutongGames.PlayMaker;

public class PlaySceneBGM : FsmStateAction
{
    public string variationName;
    public override void OnEnter()
    {
        // pauseBgm is set before PlayBgm is called, and on exit it is cleared before the
        // argument-less PlayBgm() call.
        Instance<AttackSenceManager>.instance.pauseBgm = true;
        Instance<AttackSenceManager>.instance.PlayBgm(variationName);
    }
    public override void OnExit()
    {
        Instance<AttackSenceManager>.instance.pauseBgm = false;
        Instance<AttackSenceManager>.instance.PlayBgm();
    }
}
