// Stand-in for the Unity player loop: messages called by reflection, coroutines, fixed steps with
// 2D triggers and velocities, tweens, playing sounds, and destruction at the end of the frame. Game
// time is simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DG.Tweening;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Action> later = new List<Action>();
        private static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        internal static readonly HashSet<AudioSource> playing = new HashSet<AudioSource>();
        private static float fixedTime;
        internal static int frameCount;

        /// <summary>Runs frames of the given length until the given game time has passed.</summary>
        public static void Run(float seconds, float frame = 0.02f)
        {
            for (float end = Time.time + seconds - frame / 2; Time.time < end;)
            {
                Frame(frame);
            }
        }

        /// <summary>Unloads the scene: every object, coroutine and tween goes, and the clock starts again.</summary>
        public static void Clear()
        {
            objects.Clear();
            coroutines.Clear();
            later.Clear();
            touching.Clear();
            DOTween.tweens.Clear();
            Time.time = fixedTime = 0;
        }

        /// <summary>
        /// Unlike Unity, this stub never sends LateUpdate after Update, and every frame lasts
        /// exactly the length given to Run.
        /// </summary>
        private static void Frame(float frame)
        {
            Time.deltaTime = frame;
            Time.time += frame;
            frameCount++;
            foreach (AudioSource source in playing)
            {
                source.time += frame;
            }
            foreach (MonoBehaviour behaviour in Behaviours<MonoBehaviour>().Where(b => !b.started).ToList())
            {
                if (Live(behaviour) && !behaviour.started)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            while (fixedTime + Time.fixedDeltaTime <= Time.time + 1e-5f)
            {
                fixedTime += Time.fixedDeltaTime;
                FixedStep();
            }
            foreach (MonoBehaviour behaviour in Behaviours<MonoBehaviour>().ToList())
            {
                if (Live(behaviour))
                {
                    Send(behaviour, "Update");
                }
            }
            foreach (Action action in later.ToList())
            {
                later.Remove(action);
                action();
            }
            Step(c => c.waitFixed == null);
            DOTween.Step(frame);
            objects.RemoveAll(o => o.destroyed);
        }

        private static void FixedStep()
        {
            foreach (MonoBehaviour behaviour in Behaviours<MonoBehaviour>().ToList())
            {
                if (Live(behaviour))
                {
                    Send(behaviour, "FixedUpdate");
                }
            }
            foreach (Rigidbody2D body in Behaviours<Rigidbody2D>())
            {
                body.Simulate(Time.fixedDeltaTime);
            }
            List<Collider2D> colliders = Behaviours<Collider2D>().Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Overlaps(b.Bounds()))
                    {
                        now.Add((a, b));
                    }
                }
            }
            foreach ((Collider2D a, Collider2D b) in now)
            {
                string message = touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                foreach (MonoBehaviour behaviour in a.gameObject.components.OfType<MonoBehaviour>().ToList())
                {
                    Send(behaviour, message, b);
                }
                foreach (MonoBehaviour behaviour in b.gameObject.components.OfType<MonoBehaviour>().ToList())
                {
                    Send(behaviour, message, a);
                }
            }
            // A pair that stops overlapping is simply dropped from touching, so OnTriggerExit2D is
            // never sent, unlike Unity. This stub also needs no Rigidbody2D on either object and
            // ignores layers, whereas Unity needs a Rigidbody2D on one of the two and applies the
            // layer collision matrix.
            touching.Clear();
            touching.UnionWith(now);
            Step(c => c.waitFixed != null);
        }

        internal static IEnumerable<Component> Behaviours() =>
            objects.Where(o => !o.destroyed && o.activeInHierarchy).SelectMany(o => o.components);

        internal static IEnumerable<T> Behaviours<T>() => Behaviours().OfType<T>();

        private static bool Live(Behaviour behaviour) => !behaviour.gameObject.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy && !behaviour.destroyed;

        internal static void Later(Action action) => later.Add(action);

        internal static void Load(GameObject root)
        {
            List<GameObject> all = root.transform.Hierarchy().Select(t => t.gameObject).ToList();
            foreach (GameObject gameObject in all)
            {
                gameObject.inScene = true;
                gameObject.destroyed = false;
                foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>())
                {
                    behaviour.awake = behaviour.started = false;
                }
                objects.Add(gameObject);
            }
            foreach (GameObject gameObject in all.Where(o => o.activeInHierarchy))
            {
                Activate(gameObject);
            }
        }

        internal static void Activate(GameObject gameObject)
        {
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                if (!behaviour.awake)
                {
                    Wake(behaviour);
                }
                else if (behaviour.enabled)
                {
                    Send(behaviour, "OnEnable");
                }
            }
        }

        internal static void Wake(MonoBehaviour behaviour)
        {
            behaviour.awake = true;
            Send(behaviour, "Awake");
            if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
            {
                Send(behaviour, "OnEnable");
            }
        }

        internal static void Deactivate(GameObject gameObject)
        {
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                if (behaviour.awake && behaviour.enabled)
                {
                    Send(behaviour, "OnDisable");
                }
                StopCoroutines(behaviour);
            }
        }

        /// <summary>
        /// The stub marks the object destroyed and deactivates it at once, without ever sending
        /// OnDestroy. Unity defers destruction to the end of the frame and calls OnDestroy.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                gameObject.transform.SetParent(null);
                foreach (Transform child in gameObject.transform.Hierarchy().ToList())
                {
                    if (child.gameObject.activeInHierarchy)
                    {
                        Deactivate(child.gameObject);
                    }
                    child.gameObject.destroyed = true;
                }
            }
            else
            {
                obj.destroyed = true;
                var component = (Component)obj;
                component.gameObject.components.Remove(component);
                if (obj is MonoBehaviour behaviour)
                {
                    StopCoroutines(behaviour);
                }
            }
        }

        /// <summary>Calls a message the behaviour's own type declares, of any visibility, as Unity does.</summary>
        internal static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
                if (method != null)
                {
                    try
                    {
                        object result = method.Invoke(behaviour, args);
                        if (result is IEnumerator routine)
                        {
                            StartCoroutine(behaviour, routine);
                        }
                    }
                    catch (TargetInvocationException e)
                    {
                        Console.Error.WriteLine($"{behaviour.gameObject.name}.{message}: {e.InnerException}");
                    }
                    return;
                }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner };
            coroutine.stack.Push(routine);
            coroutines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine coroutine in coroutines.Where(c => c.owner == owner))
            {
                coroutine.stopped = true;
            }
        }

        private static void Step(Func<Coroutine, bool> which)
        {
            foreach (Coroutine coroutine in coroutines.Where(which).ToList())
            {
                if (!coroutine.done && coroutine.Ready())
                {
                    Advance(coroutine);
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        private static void Advance(Coroutine coroutine)
        {
            coroutine.waitFixed = null;
            while (!coroutine.done)
            {
                IEnumerator top = coroutine.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine($"{coroutine.owner.gameObject.name} coroutine: {e}");
                    coroutine.done = true;
                    return;
                }
                if (!more)
                {
                    coroutine.stack.Pop();
                    coroutine.done = coroutine.stack.Count == 0;
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested)
                {
                    coroutine.stack.Push(nested);
                    continue;
                }
                coroutine.wait = current;
                coroutine.waitFixed = current as WaitForFixedUpdate;
                coroutine.frame = frameCount;
                coroutine.until = Time.time + (current is WaitForSeconds seconds ? seconds.seconds : current is WaitForSecondsRealtime realtime ? realtime.seconds : 0);
                return;
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; } = 0.02f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
    }

    public class YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        internal readonly float seconds;
        private readonly float until;

        /// <summary>
        /// Here the wait is measured on Time.time, the simulated game clock, unlike Unity, which
        /// counts real unscaled time.
        /// </summary>
        public WaitForSecondsRealtime(float time)
        {
            seconds = time;
            until = Time.time + time;
        }

        public override bool keepWaiting => Time.time < until - 1e-5f;
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal WaitForFixedUpdate waitFixed;
        internal float until;
        internal int frame;
        internal bool stopped;
        private bool finished;

        internal bool done
        {
            get => finished || stopped || owner.destroyed || owner.gameObject.destroyed;
            set => finished = value;
        }

        internal bool Ready() => wait switch
        {
            Coroutine other => other.done,
            CustomYieldInstruction custom => !custom.keepWaiting,
            WaitForFixedUpdate => true,
            _ => Engine.frameCount > frame && Time.time >= until - 1e-5f,
        };
    }
}
