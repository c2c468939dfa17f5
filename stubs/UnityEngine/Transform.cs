// Stand-in for the game engine's Transform, not the engine: position and rotation, no scale.
namespace UnityEngine {
    public class Transform : Component {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 forward { get { return rotation * new Vector3 { z = 1 }; } }

        public Vector3 up { get { return rotation * new Vector3 { y = 1 }; } }

        public Vector3 TransformPoint (Vector3 point) {
            return position + rotation * point;
        }
    }
}
