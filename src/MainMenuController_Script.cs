/*
 * Holds one static flag, isFromGamePlay, readable without any instance.
 */
using UnityEngine;

[System.Serializable]
public class MainMenuController_Script : MonoBehaviour {
    public static bool isFromGamePlay;
}
