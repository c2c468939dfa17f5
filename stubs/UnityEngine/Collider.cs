// Stand-in for the game engine's Collider, not the engine: no physics.
namespace UnityEngine {
    public class Collider : Component {
    }
}
