/*
 * Holds static disableControls; the clock test expects it to hide the clock.
 */
using UnityEngine;

[System.Serializable]
public class PlayerCar_Script : MonoBehaviour {
    public static bool disableControls;
}
