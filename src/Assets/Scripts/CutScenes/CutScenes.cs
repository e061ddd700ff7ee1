/*
 * Singleton that stays hidden until Play activates it and starts its timeline. A nested PlayMaker
 * action starts the cutscene when its state is entered and finishes that state once the director's
 * graph is no longer valid.
 */
using HutongGames.PlayMaker;
using UnityEngine.Playables;

public class CutScenes : Instance<CutScenes>
{
    public PlayableDirector playableDirector;

    protected override void Awake()
    {
        instance = this;
        // The instance is assigned before hiding, so Play can still reach the object while it is
        // inactive.
        gameObject.SetActive(false);
    }

    public void Play()
    {
        gameObject.SetActive(true);
        playableDirector.Play();
    }

    public class PlayCutSceneAnimation : FsmStateAction
    {
        public override void OnEnter()
        {
            instance.Play();
        }

        public override void OnUpdate()
        {
            // Checked every frame, this ends the FSM state once the director has released its
            // playable graph.
            if (!instance.playableDirector.playableGraph.IsValid()) Finish();
        }
    }
}
