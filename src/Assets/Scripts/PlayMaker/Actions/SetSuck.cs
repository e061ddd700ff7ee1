/*
 * Turns on the suck system's suck flag on AttackManager when the state is entered.
 */
using HutongGames.PlayMaker;

public class SetSuck : FsmStateAction
{
    public override void OnEnter()
    {
        Instance<AttackManager>.instance.suckSystem.suck = true;
    }
}
