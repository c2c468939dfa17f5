// Stand-in for the game engine's Object, not the engine: the base of what a scene holds, with the
// look-ups and copies that the game's scripts call.
using System;
using System.Linq;

namespace UnityEngine {
    public class Object {
        public string name;

        public static implicit operator bool (Object thing) {
            return (object) thing != null;
        }

        public static Object FindObjectOfType (Type type) {
            return GameObject.live().SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
        }

        public static void DontDestroyOnLoad (Object target) {
            ((GameObject) target).kept = true;
        }

        public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
            GameObject source = (GameObject) original;
            GameObject clone = new GameObject { name = source.name + "(Clone)", tag = source.tag };
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (Component part in source.components.Where(c => !(c is Transform))) {
                Component copy = (Component) part.MemberwiseClone();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            return clone;
        }
    }
}
