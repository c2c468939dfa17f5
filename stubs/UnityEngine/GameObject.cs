// Stand-in for the game engine's GameObject, not the engine: a named, tagged object in the scene
// that holds components and passes messages to them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class GameObject : Object {
        static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool kept;
        public string tag = "Untagged";

        public GameObject () {
            transform = (Transform) AddComponent(typeof(Transform));
            scene.Add(this);
        }

        public Transform transform { get; private set; }

        public GameObject gameObject { get { return this; } }

        internal static IEnumerable<GameObject> live () {
            return scene.Where(g => g.active);
        }

        // Called by Application.LoadLevel: what DontDestroyOnLoad kept stays.
        internal static void unload () {
            scene.RemoveAll(g => !g.kept);
        }

        /// <summary>
        /// Unity also reads a name containing slashes as a path through parents; this stub only
        /// matches the whole name.
        /// </summary>
        public static GameObject Find (string name) {
            return live().FirstOrDefault(g => g.name == name);
        }

        /// <summary>
        /// A tag that is not defined gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag (string tag) {
            return live().Where(g => g.tag == tag).ToArray();
        }

        public void SetActive (bool value) {
            active = value;
        }

        public Component GetComponent (string type) {
            return components.FirstOrDefault(c => c.GetType().Name == type);
        }

        public Component AddComponent (Type type) {
            Component part = (Component) Activator.CreateInstance(type);
            part.gameObject = this;
            components.Add(part);
            return part;
        }

        public void SendMessage (string methodName) {
            SendMessage(methodName, null);
        }

        // As the engine does, an error in a receiver is logged and does not reach the sender.
        public void SendMessage (string methodName, object value) {
            bool received = false;
            foreach (Component part in components.ToList()) {
                MethodInfo method = part.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method == null) {
                    continue;
                }
                received = true;
                try {
                    method.Invoke(part, method.GetParameters().Length == 0 ? null : new[] { value });
                }
                catch (TargetInvocationException error) {
                    Debug.Log(error.InnerException.GetType().Name + ": " + error.InnerException.Message + " (in " + part.GetType().Name + "." + methodName + ")");
                }
            }
            if (!received) {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }
    }
}
