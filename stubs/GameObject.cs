// Stand-in for Unity's GameObject, Component, Behaviour, MonoBehaviour and Transform: only the
// members the game scripts use. Messages (Awake, Start, Update, ...) are found by name and sent
// by Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool keepOnLoad;
        [NonSerialized] internal bool isTemplate;
        [NonSerialized] internal bool activeField = true;
        public string tag = "Untagged";

        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool register)
        {
            this.name = name;
            var t = new Transform();
            t.gameObject = this;
            components.Add(t);
            if (register) Engine.Register(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf { get => activeField; internal set => activeField = value; }
        public GameObject gameObject => this;

        public void SetActive(bool value)
        {
            if (activeField == value) return;
            activeField = value;
            if (value) Engine.Activated(this);
            else Engine.Deactivated(this);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (!c.destroyed && c is T found) return found;
            return null;
        }

        /// <summary>The component whose class has that name, or null.</summary>
        public Component GetComponent(string type)
        {
            foreach (Component c in components)
                if (!c.destroyed && c.GetType().Name == type) return c;
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            var c = Activator.CreateInstance<T>();
            c.gameObject = this;
            components.Add(c);
            Engine.Added(c);
            return c;
        }
    }

    public class Component : Object
    {
        [NonSerialized] GameObject owner;
        public GameObject gameObject { get => owner; internal set => owner = value; }
        public Transform transform => owner.transform;
        public override string name { get => owner.name; set => owner.name = value; }
        public T GetComponent<T>() where T : class => owner.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        [NonSerialized] bool on = true;
        /// <summary>A disabled script gets no Start, Update or FixedUpdate; its coroutines go on.</summary>
        public bool enabled { get => on; set => on = value; }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;

        /// <summary>Runs the routine up to its first yield at once; Engine.cs resumes it later.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public sealed class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>
        /// This adds the offset in world space and ignores rotation. Unity's one-argument Translate
        /// moves in the object's own space.
        /// </summary>
        public void Translate(Vector3 translation) => position = position + translation;
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal long resumeFrame;
        internal bool done;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
