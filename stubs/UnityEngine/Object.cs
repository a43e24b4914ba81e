// A plain stand-in of the Unity engine: objects, components and behaviours, run by Host.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        internal Object Copy()
        {
            return (Object)MemberwiseClone();
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj != null)
            {
                Host.destroys.Add((Host.time + t, obj));
            }
        }

        /// <summary>
        /// The rotation argument is ignored here, where Unity gives the copy that rotation.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.activeSelf = false;
            copy.tag = original.tag;
            copy.transform.position = position;
            foreach (Component c in original.components)
            {
                if (!(c is Transform))
                {
                    // Fields are copied as they are, so a reference to another component of the
                    // original still points at the original; Unity redirects such references to
                    // the copies.
                    Component k = (Component)c.Copy();
                    k.gameObject = copy;
                    k.awoken = k.started = false;
                    copy.components.Add(k);
                }
            }
            copy.SetActive(original.activeSelf);
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Host.scene)
            {
                if (go.activeSelf && go.GetComponent<T>() is T found)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";

        public bool activeSelf { get; internal set; } = true;

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            if (activeSelf)
            {
                c.Awake();
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        // Awake runs on the components of an object when it is first activated.
        public void SetActive(bool value)
        {
            // Deactivating calls no OnDisable and activating no OnEnable here, while Unity calls
            // both.
            activeSelf = value;
            if (value)
            {
                foreach (Component c in components.ToArray())
                {
                    c.Awake();
                }
            }
        }

        // How a host delivers a message such as OnTriggerEnter(Collider) to the object's behaviours.
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour b)
                {
                    Host.Call(b, methodName, value);
                }
            }
        }

        public static GameObject Find(string name)
        {
            return Host.scene.Find(go => go.activeSelf && go.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null here, unlike Unity, which throws.
            return Host.scene.Find(go => go.activeSelf && go.tag == tag);
        }
    }

    public class Component : Object
    {
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal void Awake()
        {
            if (!awoken && this is MonoBehaviour b)
            {
                awoken = true;
                Host.Call(b, "Awake");
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public Vector3 forward = new Vector3(0f, 0f, 1f);

        public void LookAt(Transform target)
        {
            forward = (target.position - position).normalized;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add((Host.time + time, this, methodName));
        }

        // As in Unity, the coroutine runs at once up to its first yield.
        public void StartCoroutine(IEnumerator routine)
        {
            Host.Resume(new Host.Routine { owner = this, body = routine });
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
