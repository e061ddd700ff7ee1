// Replacement for the PlayMaker plug-in (HutongGames.PlayMaker and the global PlayMakerFSM): a small
// working state machine. The host builds states with actions, transitions by event name (per state
// and global) and variables by name; events move it as PlayMaker does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public enum ActionCategory
    {
        Application,
        Audio,
        GameObject,
        Physics,
        Physics2D,
        ScriptControl,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActionCategoryAttribute : Attribute
    {
        public ActionCategoryAttribute(ActionCategory category)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RequiredFieldAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class CheckForComponentAttribute : Attribute
    {
        public CheckForComponentAttribute(Type type)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ObjectTypeAttribute : Attribute
    {
        public ObjectTypeAttribute(Type type)
        {
        }
    }

    public class FsmEvent
    {
        public string Name;

        public FsmEvent(string name) => Name = name;
    }

    /// <summary>The owner, unless another object is named.</summary>
    public class FsmOwnerDefault
    {
        public UnityEngine.GameObject GameObject;
    }

    public class NamedVariable
    {
        public string Name;

        /// <summary>Set when the field is left unbound ("None" in PlayMaker).</summary>
        public bool IsNone;
    }

    public class FsmFloat : NamedVariable
    {
        public float Value;

        public static implicit operator FsmFloat(float value) => new FsmFloat { Value = value };
    }

    public class FsmInt : NamedVariable
    {
        public int Value;

        public static implicit operator FsmInt(int value) => new FsmInt { Value = value };
    }

    public class FsmBool : NamedVariable
    {
        public bool Value;

        public static implicit operator FsmBool(bool value) => new FsmBool { Value = value };
    }

    public class FsmString : NamedVariable
    {
        public string Value;

        public static implicit operator FsmString(string value) => new FsmString { Value = value };
    }

    public class FsmGameObject : NamedVariable
    {
        public UnityEngine.GameObject Value;

        public static implicit operator FsmGameObject(UnityEngine.GameObject value) => new FsmGameObject { Value = value };
    }

    public class FsmVector2 : NamedVariable
    {
        public Vector2 Value;

        public static implicit operator FsmVector2(Vector2 value) => new FsmVector2 { Value = value };
    }

    public class FsmEnum : NamedVariable
    {
        public Enum Value;

        public static implicit operator FsmEnum(Enum value) => new FsmEnum { Value = value };
    }

    public class FsmVariables
    {
        private readonly List<NamedVariable> variables = new List<NamedVariable>();

        public FsmFloat GetFsmFloat(string name) => Get<FsmFloat>(name);

        public FsmString GetFsmString(string name) => Get<FsmString>(name);

        public FsmBool GetFsmBool(string name) => Get<FsmBool>(name);

        private T Get<T>(string name) where T : NamedVariable, new()
        {
            T variable = variables.OfType<T>().FirstOrDefault(v => v.Name == name);
            if (variable == null)
            {
                variable = new T { Name = name };
                variables.Add(variable);
            }
            return variable;
        }
    }

    public class FsmTransition
    {
        public string EventName;
        public string ToState;
    }

    public class FsmState
    {
        public string Name;
        public FsmStateAction[] Actions;
        public readonly List<FsmTransition> Transitions = new List<FsmTransition>();
    }

    public class Fsm
    {
        internal PlayMakerFSM Owner { get; set; }
        /// <summary>
        /// These three flags are only stored here: trigger and fixed-update calls reach the active
        /// state's unfinished actions whatever they hold. In PlayMaker, an action sets them in
        /// OnPreprocess so that the FSM forwards those events at all.
        /// </summary>
        public bool HandleTriggerEnter2D;
        public bool HandleTriggerStay2D;
        public bool HandleFixedUpdate;
        public readonly List<FsmState> States = new List<FsmState>();
        public readonly List<FsmTransition> GlobalTransitions = new List<FsmTransition>();
        public readonly FsmVariables Variables = new FsmVariables();
        public FsmState ActiveState { get; private set; }
        private bool started;
        private bool reset;
        private int changes;

        public UnityEngine.GameObject GetOwnerDefaultTarget(FsmOwnerDefault ownerDefault) => ownerDefault?.GameObject ?? Owner.gameObject;

        public void Event(FsmEvent fsmEvent)
        {
            if (fsmEvent != null)
            {
                Event(fsmEvent.Name);
            }
        }

        internal void Event(string eventName)
        {
            if (Owner.destroyed || Owner.gameObject.destroyed)
            {
                return;
            }
            Start();
            FsmTransition transition = ActiveState?.Transitions.FirstOrDefault(t => t.EventName == eventName)
                ?? GlobalTransitions.FirstOrDefault(t => t.EventName == eventName);
            if (transition == null)
            {
                return;
            }
            foreach (FsmStateAction action in ActiveState?.Actions ?? new FsmStateAction[0])
            {
                action.OnExit();
            }
            Enter(States.First(s => s.Name == transition.ToState));
        }

        internal void Start()
        {
            if (started && !reset)
            {
                return;
            }
            reset = false;
            if (!started)
            {
                started = true;
                foreach (FsmStateAction action in States.SelectMany(s => s.Actions))
                {
                    action.Fsm = this;
                    action.Awake();
                }
            }
            Enter(States[0]);
        }

        /// <summary>The next start begins again at the first state.</summary>
        internal void Reset() => reset = true;

        private void Enter(FsmState state)
        {
            // No count of state changes per frame is kept here, unlike PlayMaker, which stops a
            // chain of transitions once it reaches its Max Loop Count, 1000 by default.
            int change = ++changes;
            ActiveState = state;
            foreach (FsmStateAction action in state.Actions)
            {
                action.Finished = false;
            }
            foreach (FsmStateAction action in state.Actions)
            {
                action.entering = true;
                action.OnEnter();
                action.entering = false;
                if (change != changes)
                {
                    return;
                }
            }
            CheckFinished(state);
        }

        internal void CheckFinished(FsmState state)
        {
            if (state == ActiveState && state.Actions.All(a => a.Finished && !a.entering))
            {
                Event("FINISHED");
            }
        }

        internal void Each(Action<FsmStateAction> call)
        {
            int change = changes;
            foreach (FsmStateAction action in ActiveState?.Actions ?? new FsmStateAction[0])
            {
                if (!action.Finished)
                {
                    call(action);
                }
                if (change != changes)
                {
                    return;
                }
            }
        }
    }

    public class FsmStateAction
    {
        public Fsm Fsm { get; internal set; }
        internal bool Finished { get; set; }
        internal bool entering;

        public virtual void Awake()
        {
        }

        public virtual void OnEnter()
        {
        }

        public virtual void OnUpdate()
        {
        }

        public virtual void OnFixedUpdate()
        {
        }

        public virtual void OnExit()
        {
        }

        public virtual void DoTriggerEnter2D(Collider2D other)
        {
        }

        public virtual void DoTriggerStay2D(Collider2D other)
        {
        }

        public void Finish()
        {
            Finished = true;
            if (!entering)
            {
                Fsm.CheckFinished(Fsm.States.First(s => s.Actions.Contains(this)));
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine) => Fsm.Owner.StartCoroutine(routine);

        public void StopCoroutine(Coroutine routine) => Fsm.Owner.StopCoroutine(routine);
    }
}

namespace HutongGames.PlayMaker.Actions
{
    /// <summary>Calls a method of a behaviour, as PlayMaker's own Call Method action.</summary>
    public class CallMethod : FsmStateAction
    {
        public MonoBehaviour behaviour;
        public string methodName;

        public override void OnEnter()
        {
            // Only a public method taking no parameters is called, and the action finishes at
            // once. PlayMaker's Call Method can also pass parameters, store the return value and
            // repeat every frame.
            behaviour.GetType().GetMethod(methodName, Type.EmptyTypes).Invoke(behaviour, null);
            Finish();
        }
    }
}

/// <summary>The component that runs one state machine on its GameObject.</summary>
public class PlayMakerFSM : MonoBehaviour
{
    public readonly Fsm Fsm = new Fsm();

    public PlayMakerFSM() => Fsm.Owner = this;

    public FsmVariables FsmVariables => Fsm.Variables;

    /// <summary>Adds a state; the first one added is the start state.</summary>
    public FsmState AddState(string name, params FsmStateAction[] actions)
    {
        // PlayMaker has no call to add states or transitions, since they are made in its editor;
        // here the host builds the machine in code.
        var state = new FsmState { Name = name, Actions = actions };
        Fsm.States.Add(state);
        return state;
    }

    /// <summary>Adds a transition from a state, or a global one when from is null.</summary>
    public void AddTransition(string from, string eventName, string to)
    {
        var transition = new FsmTransition { EventName = eventName, ToState = to };
        (from == null ? Fsm.GlobalTransitions : Fsm.States.First(s => s.Name == from).Transitions).Add(transition);
    }

    public void SendEvent(string eventName) => Fsm.Event(eventName);

    private void Start() => Fsm.Start();

    /// <summary>Reset On Disable: an object enabled again restarts its state machine from the first state.</summary>
    private void OnEnable()
    {
        if (started)
        {
            Fsm.Start();
        }
    }

    private void OnDisable() => Fsm.Reset();

    private void Update() => Fsm.Each(action => action.OnUpdate());

    private void FixedUpdate() => Fsm.Each(action => action.OnFixedUpdate());

    private void OnTriggerEnter2D(Collider2D other) => Fsm.Each(action => action.DoTriggerEnter2D(other));

    private void OnTriggerStay2D(Collider2D other) => Fsm.Each(action => action.DoTriggerStay2D(other));
}
