// Stand-in for the game engine's Behaviour, not the engine.
namespace UnityEngine {
    public class Behaviour : Component {
    }
}
