// Stand-in for the game engine's Component, not the engine: a part of a GameObject.
namespace UnityEngine {
    public class Component : Object {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public bool CompareTag (string tag) {
            return gameObject.tag == tag;
        }

        public void SendMessage (string methodName) {
            gameObject.SendMessage(methodName);
        }

        public void SendMessage (string methodName, object value) {
            gameObject.SendMessage(methodName, value);
        }
    }
}
