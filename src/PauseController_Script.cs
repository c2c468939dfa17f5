/*
 * Holds the static paused flag; the HUD test expects it to limit drawing.
 */
using UnityEngine;

[System.Serializable]
public class PauseController_Script : MonoBehaviour {
    public static bool paused;
}
