// A plain stand-in of the Unity engine: the components the scripts use, holding their values only.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public float speed = 1f;

        /// <summary>
        /// Any name is stored and read back here; Unity only keeps parameters its Animator
        /// Controller declares, warning about others.
        /// </summary>
        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;

        public bool useGravity = true;
    }

    public class Collider : Component
    {
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
    }

    public class AudioClip : Object
    {
    }

    // No sound here: the names of the clips played are kept in Host.Clips.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void PlayOneShot(AudioClip clip)
        {
            Host.Clips.Add(clip.name);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Scrollbar : Behaviour
    {
        float size;

        public float value
        {
            get { return size; }
            set { size = value < 0f ? 0f : value > 1f ? 1f : value; }
        }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
    }
}
