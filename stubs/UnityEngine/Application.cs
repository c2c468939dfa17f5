// Stand-in for the game engine's Application, not the engine: no scene is read; loading one
// records its name and drops the objects that DontDestroyOnLoad did not keep.
namespace UnityEngine {
    public static class Application {
        public static string loadedLevelName { get; private set; }

        public static void LoadLevel (string name) {
            loadedLevelName = name;
            GameObject.unload();
        }
    }
}
