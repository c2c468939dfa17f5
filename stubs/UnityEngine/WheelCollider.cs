// Stand-in for the game engine's WheelCollider, not the engine and no physics: the host sets the
// ground hit that the engine's physics would.
namespace UnityEngine {
    public class WheelCollider : Collider {
        public Vector3 center;
        public float suspensionDistance;
        public float radius;
        public float steerAngle;
        public float rpm;
        public WheelHit groundHit;

        public void GetGroundHit (out WheelHit hit) {
            hit = groundHit;
        }
    }
}
