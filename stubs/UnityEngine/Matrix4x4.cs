// Stand-in for the game engine's Matrix4x4, not the engine: kept as the translation, rotation and
// scale that TRS is given.
namespace UnityEngine {
    public struct Matrix4x4 {
        Vector3 offset;
        Quaternion turn;
        Vector3 scale;

        public static Matrix4x4 TRS (Vector3 position, Quaternion rotation, Vector3 scale) {
            return new Matrix4x4 { offset = position, turn = rotation, scale = scale };
        }

        internal Vector3 MultiplyPoint (Vector3 point) {
            return offset + turn * new Vector3 { x = point.x * scale.x, y = point.y * scale.y, z = point.z * scale.z };
        }
    }
}
