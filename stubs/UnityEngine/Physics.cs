// Stand-in for the game engine's Physics, not the engine: the only ground is the plane y = 0.
namespace UnityEngine {
    public static class Physics {
        public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
            hitInfo = new RaycastHit();
            float along = -origin.y / direction.y;
            Vector3 point = origin + direction * along;
            if (!(along >= 0) || Vector3.Distance(origin, point) > maxDistance) {
                return false;
            }
            hitInfo.point = point;
            return true;
        }
    }
}
