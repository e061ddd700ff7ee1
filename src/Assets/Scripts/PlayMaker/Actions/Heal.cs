/*
 * Passes number to the player singleton's Heal, then finishes immediately.
 */
using HutongGames.PlayMaker;

public class Heal : FsmStateAction
{
    public int number;
    public override void OnEnter()
    {
        FatKnight.Instance.Heal(number);
        Finish();
    }
}
