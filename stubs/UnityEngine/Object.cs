// Stands in for the Unity engine: objects, their components and the messages they get. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only live GameObjects are scheduled here; destroying a component does nothing in this
        /// stub, unlike Unity, which removes the component.
        /// </summary>
        public static void Destroy(Object obj, float t = 0)
        {
            if (obj is GameObject go && Engine.objects.Contains(go))
            {
                float due = Engine.time + t;
                Engine.dying[go] = Engine.dying.TryGetValue(go, out float d) ? Math.Min(d, due) : due;
            }
        }

        // A live copy of the prefab, with copies of its components.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var go = new GameObject(original.name + "(Clone)") { tag = original.tag };
            go.transform.position = position;
            go.transform.rotation = rotation;
            foreach (var c in original.components.Skip(1))
            {
                var copy = (Component)c.Copy();
                copy.gameObject = go;
                go.components.Add(copy);
            }
            return go;
        }

        internal object Copy() => MemberwiseClone();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly List<Component> components = new List<Component>();
        public Transform transform => (Transform)components[0];

        // A prefab is not live: it is only copied.
        public GameObject(string name, bool live = true)
        {
            this.name = name;
            AddComponent<Transform>();
            if (live)
            {
                Engine.objects.Add(this);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls the method of that name on each of its behaviours, private or not.
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no behaviour has is skipped silently in this stub, unlike Unity's
            // default SendMessage, which logs an error when nothing receives it.
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
            {
                b.Call(methodName, value == null ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 forward => rotation * new Vector3(0, 0, 1);
        public Vector3 right => rotation * new Vector3(1, 0, 0);

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        public void Rotate(float x, float y, float z)
        {
            rotation = rotation * Quaternion.Euler(new Vector3(x, y, z));
        }
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;
        internal bool started;

        internal void Call(string method, object[] args)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
        }
    }

    public enum ForceMode { Acceleration }

    public class Rigidbody : Component
    {
        /// <summary>
        /// No gravity acts on this body, and velocity changes only through AddForce or direct
        /// setting, unlike a Unity Rigidbody, which falls by default.
        /// </summary>
        public Vector3 velocity;

        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity += force * Time.deltaTime;
        }
    }

    public class Material
    {
        public Color color;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Camera : Component
    {
        public static Camera main => Engine.objects.Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}
