// Stand-in for the game engine's WheelHit, not the engine.
namespace UnityEngine {
    public struct WheelHit {
        public Vector3 point;
        public float sidewaysSlip;
    }
}
