// Stand-in for the game engine: scene objects and the components the scripts use. Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Removes a GameObject from the scene at once; null is ignored.</summary>
        public static void Destroy(Object obj)
        {
            // Only GameObjects are handled here, and they leave the scene at once; in Unity,
            // Destroy also removes a single component, and the object goes only after the current
            // frame's updates.
            GameObject go = obj as GameObject;
            if (go != null)
            {
                go.destroyed = true;
                Engine.objects.Remove(go);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value) { activeSelf = value; }

        internal bool live { get { return activeSelf && !destroyed; } }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                if (component is T found) return found;
            }
            return null;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(go => go.live && go.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that matches no live object gives null here; in Unity, a tag not defined in
            // the project throws instead.
            return Engine.objects.Find(go => go.live && go.tag == tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.FindAll(go => go.live && go.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Returns nothing in this stub, unlike Unity, which returns a Coroutine handle.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(new Engine.Coroutine { owner = this, routine = routine });
        }

        public static void print(object message) { Console.WriteLine(message); }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(Vector3 translation) { position = position + translation; }
    }

    /// <summary>A box centred on its object's position; size is set by the host.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public struct AnimatorStateInfo
    {
        internal string state;

        public bool IsName(string name) { return state == name; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        /// <summary>Set by the host: the controller that would pick the state is art the project lacks.</summary>
        public string currentState = "";

        public void SetBool(string name, bool value) { bools[name] = value; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
        public float GetFloat(string name) { return floats.TryGetValue(name, out float value) ? value : 0; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { state = currentState };
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
    }
}
