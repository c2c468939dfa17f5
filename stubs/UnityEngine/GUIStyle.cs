// Stand-in for the game engine's GUIStyle, not the engine.
namespace UnityEngine {
    public class GUIStyle {
        public int fontSize;
    }
}
