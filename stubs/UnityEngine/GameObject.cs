// A stand-in for the Unity engine (UnityEngine.GameObject): only the members that the game's
// scripts and its host call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool live;

        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform => (Transform)components[0];

        // A new object is live in the active scene; PlayerLoop.Prefab makes one that is not.
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool live)
        {
            this.name = name;
            Add(new Transform());
            if (live)
                PlayerLoop.Add(this);
        }

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = (T)Add(new T());
            if (live && activeSelf)
                PlayerLoop.Awake(component);
            return component;
        }

        // Calls the method on every script of the object that has it: how the host hands over
        // what physics would report (OnTriggerEnter with the other's collider).
        public void SendMessage(string methodName, object value)
        {
            foreach (var c in components.ToArray())
                c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, new[] { value }, null);
        }
    }
}
