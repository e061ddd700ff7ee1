// Stand-in for UnityEngine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour.
// Instantiate copies a GameObject with its children and components field by field; references
// inside the copied hierarchy point to the copies, references outside it stay.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;

        public virtual string name
        {
            get => objectName;
            set => objectName = value;
        }

        internal bool destroyed;

        public static T Instantiate<T>(T original) where T : Object => (T)Copy(original, null);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = (T)Copy(original, null, false);
            GameObject gameObject = copy as GameObject ?? (copy as Component).gameObject;
            gameObject.transform.SetPositionAndRotation(position, rotation);
            Engine.Load(gameObject);
            return copy;
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Copy(original, parent);

        public static void Destroy(Object obj) => Engine.Destroy(obj);

        /// <summary>
        /// Does nothing in this stub; in Unity the target survives the loading of a new scene.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T[] FindObjectsOfType<T>() where T : Object => Engine.Behaviours().OfType<T>().ToArray();

        private static Object Copy(Object original, Transform parent, bool load = true)
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            foreach (Transform child in source.transform.Hierarchy())
            {
                map[child.gameObject] = RuntimeHelpers.GetUninitializedObject(typeof(GameObject));
                foreach (Component component in child.gameObject.components)
                {
                    map[component] = RuntimeHelpers.GetUninitializedObject(component.GetType());
                }
            }
            foreach (var pair in map.ToList())
            {
                CopyFields(pair.Key, pair.Value, map);
            }
            GameObject root = (GameObject)map[source];
            root.name = source.name + "(Clone)";
            root.transform.parent = null;
            root.transform.SetParent(parent, false);
            if (load)
            {
                Engine.Load(root);
            }
            return (Object)map[original];
        }

        private static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (Type type = from.GetType(); type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(to, Remap(field.GetValue(from), map));
                }
            }
        }

        private static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null || value is string || value is Type || value is Delegate || value.GetType().IsPrimitive || value.GetType().IsEnum)
            {
                return value;
            }
            if (map.TryGetValue(value, out object copy))
            {
                return copy;
            }
            if (value is Object || value is IEnumerator || value is Coroutine)
            {
                return value;
            }
            if (value is Array array)
            {
                Array copies = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                map[value] = copies;
                for (int i = 0; i < array.Length; i++)
                {
                    copies.SetValue(Remap(array.GetValue(i), map), i);
                }
                return copies;
            }
            copy = RuntimeHelpers.GetUninitializedObject(value.GetType());
            if (!value.GetType().IsValueType)
            {
                map[value] = copy;
            }
            CopyFields(value, copy, map);
            return copy;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Any string is accepted in this stub, while Unity throws when a tag not defined in the
        /// project is set.
        /// </summary>
        public string tag = "Untagged";
        /// <summary>
        /// Any int is kept in this stub; Unity accepts only layers 0 to 31.
        /// </summary>
        public int layer;
        internal bool active = true;
        internal bool inScene;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A new GameObject stands in the scene, as in Unity.</summary>
        public GameObject(string name = "New Game Object") : this(name, true)
        {
        }

        /// <summary>A prefab: kept out of the scene, it gets no messages; Instantiate puts copies in the scene.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        private GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            components.Add(new Transform { gameObject = this });
            if (inScene)
            {
                Engine.objects.Add(this);
            }
        }

        public Transform transform => (Transform)components[0];

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            active = true;
            List<Transform> live = transform.Hierarchy().Where(child => child.gameObject.activeInHierarchy).ToList();
            active = value;
            if (inScene && !destroyed && was != activeInHierarchy)
            {
                foreach (Transform child in live)
                {
                    if (!value)
                    {
                        Engine.Deactivate(child.gameObject);
                    }
                    else if (child.gameObject.activeInHierarchy)
                    {
                        Engine.Activate(child.gameObject);
                    }
                }
            }
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is Transform transform)
            {
                Transform old = this.transform;
                components[0] = transform;
                transform.SetParent(old.parent, false);
                return component;
            }
            components.Add(component);
            if (inScene && activeInHierarchy && component is MonoBehaviour behaviour)
            {
                Engine.Wake(behaviour);
            }
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        /// <summary>
        /// Read-only in this stub, while Unity's Component.tag can also be set.
        /// </summary>
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public bool CompareTag(string tag) => gameObject.tag == tag;
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value)
                {
                    return;
                }
                isEnabled = value;
                if (this is MonoBehaviour behaviour && behaviour.awake && gameObject.activeInHierarchy)
                {
                    Engine.Send(behaviour, value ? "OnEnable" : "OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void StopCoroutine(Coroutine routine) => routine.stopped = true;

        public void StopAllCoroutines() => Engine.StopCoroutines(this);
    }
}
