// Stand-in for the game engine's Gizmos, not the engine: editor drawing, so nothing is drawn.
namespace UnityEngine {
    public static class Gizmos {
        public static Color color;

        public static void DrawIcon (Vector3 center, string name) {
        }

        public static void DrawLine (Vector3 from, Vector3 to) {
        }
    }
}
