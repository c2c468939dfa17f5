// Stand-in for the game engine's MonoBehaviour, not the engine: the base of the game's scripts,
// which receive the engine's messages through SendMessage.
namespace UnityEngine {
    public class MonoBehaviour : Behaviour {
    }
}
