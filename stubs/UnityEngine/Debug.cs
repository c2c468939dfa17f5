// Stand-in for the game engine's Debug, not the engine: the log is standard output.
using System;

namespace UnityEngine {
    public static class Debug {
        public static void Log (object message) {
            Console.WriteLine(message);
        }
    }
}
