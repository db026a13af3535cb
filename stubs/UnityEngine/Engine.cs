// Stands in for the Unity engine's player loop, which the host drives a frame at a time. Not Unity's code.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly Dictionary<string, UnityAction> scenes = new Dictionary<string, UnityAction>();
        public static string scene;
        internal static string next;
        internal static float time;
        internal static readonly Dictionary<GameObject, float> dying = new Dictionary<GameObject, float>();

        // Replaces every object with the named scene, which the host builds.
        public static void Load(string name)
        {
            objects.Clear();
            dying.Clear();
            next = null;
            scene = name;
            scenes[name]();
        }

        // Start once before a behaviour's first Update, then Update; bodies move by their velocity.
        public static void Frame()
        {
            time += Time.deltaTime;
            foreach (var b in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList())
            {
                if (!b.started)
                {
                    b.started = true;
                    b.Call("Start", null);
                }
                b.Call("Update", null);
            }
            // Bodies move here after all Update calls; Unity runs its physics step before Update.
            foreach (var rb in objects.Select(o => o.GetComponent<Rigidbody>()).Where(rb => rb != null))
            {
                rb.transform.position += rb.velocity * Time.deltaTime;
            }
            Flush();
        }

        // The end of a frame: what is due is destroyed, then a scene asked for is loaded.
        public static void Flush()
        {
            foreach (var go in dying.Where(d => d.Value <= time).Select(d => d.Key).ToList())
            {
                objects.Remove(go);
                dying.Remove(go);
            }
            if (next != null)
            {
                Load(next);
            }
        }

        // The host tells of a collision: each side gets the message with the other.
        public static void Collide(GameObject a, GameObject b, string message)
        {
            a.SendMessage(message, new Collision { gameObject = b });
            b.SendMessage(message, new Collision { gameObject = a });
        }
    }
}
