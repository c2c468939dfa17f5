using UnityEngine;

/// <summary>
/// The AI cars' script; carsController_Script hands it the player's car when a race starts.
/// </summary>
[System.Serializable]
public class AI_Script : MonoBehaviour {
    public GameObject playerCar;

    public virtual void getPlayerCar (GameObject car) {
        playerCar = car;
    }
}
