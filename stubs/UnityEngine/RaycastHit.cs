// Stand-in for the game engine's RaycastHit, not the engine.
namespace UnityEngine {
    public struct RaycastHit {
        public Vector3 point;
    }
}
