using HutongGames.PlayMaker;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for one action: a state machine on the owner whose "act" state holds the
/// actions, entered by the event "go", with a state for each event the actions may send.
/// </summary>
public static class Host
{
    /// <summary>
    /// Builds the machine but does not enter it. The caller sends "go" itself, and because "go"
    /// leads into "act" from anywhere, each further "go" runs the actions again.
    /// </summary>
    public static PlayMakerFSM Fsm(GameObject owner, FsmStateAction[] actions, params string[] events)
    {
        PlayMakerFSM fsm = owner.AddComponent<PlayMakerFSM>();
        fsm.AddState("start");
        fsm.AddState("act", actions);
        fsm.AddTransition(null, "go", "act");
        // Each event gets a state of its own with a transition from "act", so the active state
        // afterwards names the event the actions sent.
        foreach (string name in events)
        {
            fsm.AddState(name);
            fsm.AddTransition("act", name, name);
        }
        return fsm;
    }

    /// <summary>Runs the action from its state as the game does; returns the state the machine ends in.</summary>
    public static PlayMakerFSM Act(GameObject owner, FsmStateAction action, params string[] events)
    {
        PlayMakerFSM fsm = Fsm(owner, new[] { action }, events);
        fsm.SendEvent("go");
        return fsm;
    }

    public static string State(this PlayMakerFSM fsm) => fsm.Fsm.ActiveState.Name;
}
