// Stand-in for the game engine's Texture, not the engine: no image.
namespace UnityEngine {
    public class Texture : Object {
    }
}
