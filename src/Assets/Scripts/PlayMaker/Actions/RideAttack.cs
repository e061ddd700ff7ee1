using DarkTonic.CoreGameKit;
using DarkTonic.MasterAudio;
using HutongGames.PlayMaker;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[ActionCategory(ActionCategory.Physics2D)]
public class RideAttack : FsmStateAction
{
    /// <summary>
    /// When true, the action never finishes and keeps hitting for as long as the state lasts. When
    /// false, it finishes after one physics frame.
    /// </summary>
    public bool everyFrame = true;
    private List<Enemy> enemies;

    public override void Awake()
    {
        Fsm.HandleTriggerStay2D = true;
        enemies = new();
    }
    public override void OnEnter()
    {
        if (!everyFrame)
        {
            StartCoroutine(WaitPhysicsFrame());
        }
    }
    private IEnumerator WaitPhysicsFrame()
    {
        yield return new WaitForFixedUpdate();//等一个物理帧
        Finish();
    }

    public override void DoTriggerStay2D(Collider2D other)
    {
        if (other.CompareTag("Enemy"))
        {
            var enemy = other.GetComponent<Enemy>();
            // Enemies with avoidInjury set are skipped, but they are not recorded, so they can
            // still be hit later in the same state.
            if (enemy != null && !enemy.avoidInjury && !enemies.Contains(enemy))
            {
                enemies.Add(enemy);
                MasterAudio.PlaySoundAndForget("骑猪撞飞敌人瞬间");
                PoolBoss.SpawnInPool("HitEffect", enemy.transform.position, Quaternion.identity);
                enemy.playMakerFSM.SendEvent("StrikeFly");
            }
        }
    }
    public override void OnExit()
    {
        enemies.Clear();
    }
}
