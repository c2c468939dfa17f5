// Stand-in for the game engine's Color, not the engine.
namespace UnityEngine {
    public struct Color {
        internal float r;
        internal float g;
        internal float b;
        internal float a;

        public static Color green { get { return new Color { r = 0, g = 1, b = 0, a = 1 }; } }
    }
}
