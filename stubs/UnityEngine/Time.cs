// Stand-in for the game engine's Time, not the engine: the host sets the frame's length, and
// deltaTime follows timeScale as the engine's does.
namespace UnityEngine {
    public static class Time {
        static float frame = 0.02f;
        public static float timeScale = 1;

        public static float deltaTime {
            get { return frame * timeScale; }
            set { frame = value; }
        }
    }
}
