// A stand-in for the Unity engine (UnityEngine.Object, Component, Behaviour, MonoBehaviour):
// only the members that the game's scripts and its host call. No physics, rendering or sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        // Clones the object (a GameObject, or the GameObject of a component) as a live object.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            var map = new Dictionary<object, object> { [source] = copy, [source.transform] = copy.transform };
            foreach (var c in source.components.Skip(1))
                map[c] = copy.Add((Component)Activator.CreateInstance(c.GetType()));
            foreach (var c in source.components.Skip(1))
            {
                if (c is Behaviour b)
                    ((Behaviour)map[c]).enabled = b.enabled;
                // the values a scene file keeps: public fields; a part of the original points at the copy's own part
                foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    object value = f.GetValue(c);
                    f.SetValue(map[c], value != null && map.TryGetValue(value, out var own) ? own : value);
                }
            }
            copy.SetActive(source.activeSelf);
            foreach (var c in copy.components.ToArray())
                PlayerLoop.Awake(c);
            return (T)map[original];
        }

        // Takes effect at the end of the frame, and ends the object's coroutines.
        public static void Destroy(Object obj)
        {
            PlayerLoop.Destroy((GameObject)obj);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.StartCoroutine(this, routine);
        }
    }

    public class WaitForSeconds
    {
        internal readonly long ms;

        public WaitForSeconds(float seconds)
        {
            ms = (long)Math.Round(seconds * 1000.0);
        }
    }
}
