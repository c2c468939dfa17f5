// Stand-in for the game engine's Mathf, not the engine.
using System;

namespace UnityEngine {
    public static class Mathf {
        public static float Abs (float f) {
            return Math.Abs(f);
        }
    }
}
