// Stand-in for the game engine's GUISkin, not the engine.
namespace UnityEngine {
    public class GUISkin {
        public GUIStyle label = new GUIStyle();
        public GUIStyle button = new GUIStyle();
    }
}
