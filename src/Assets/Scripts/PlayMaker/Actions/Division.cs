/*
 * Spawns number copies of original at this position, each randomly facing 0 or 180 degrees, and
 * gives each clone's FSM a rising Speed value.
 */
using HutongGames.PlayMaker;
using UnityEngine;

public class Division : TransformAction
{
    public GameObject original;
    public int number;
    /// <summary>
    /// Shared by all Division actions. After RestCount sets it to 1, spawning three clones gives
    /// speeds 6, 7 and 8 and leaves it at 4.
    /// </summary>
    private static int Count;
    public override void OnEnter()
    {
        for (int a = 0; a < number; a++)
        {
            var clone = Object.Instantiate(original, transform.position, Quaternion.Euler(0, Random.Range(0, 2) * 180, 0));
            clone.GetComponent<PlayMakerFSM>().FsmVariables.GetFsmFloat("Speed").Value = 5 + Count++;
        }
        Finish();
    }
    public class RestCount : FsmStateAction
    {
        public override void OnEnter()
        {
            Count = 1;
            Finish();
        }
    }
}
