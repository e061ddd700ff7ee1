/*
 * Boss enemy with a shield animator. Skull attacks and blocked hits both play the Shiled
 * animation, and Vertigo sends the FSM its scald event along with a sound.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class Boss3 : Enemy
{
    public Animator shiled;

    public void SkullAttack()
    {
        shiled.Play("Shiled");
    }

    public void Vertigo()
    {
        playMakerFSM.SendEvent("scald");
        MasterAudio.PlaySoundAndForget("女胖子BOSS被打眩晕瞬间");
    }

    public override void AvoidInjuryState()
    {
        MasterAudio.PlaySound("主角剑击中目标瞬间");
        shiled.Play("Shiled");
    }
}
