// Stand-in for the game engine's AudioClip, not the engine: no sound.
namespace UnityEngine {
    public class AudioClip : Object {
    }
}
