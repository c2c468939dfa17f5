// Stand-in for the game engine's Screen, not the engine: the host may set its size.
namespace UnityEngine {
    public static class Screen {
        public static int width = 1024;
        public static int height = 768;
    }
}
