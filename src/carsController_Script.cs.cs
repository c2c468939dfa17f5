/*
 * Tracks race progress for the player and five AI cars and draws the HUD. Start resets the shared
 * static counters, activates the car chosen in PlayerPrefs, hands it to each AI car by message and
 * sorts the track checkpoints. Each frame, Update turns lap counts into score offsets and adds
 * each car's checkpoint index to get a progress score. It then ranks the player against the sorted
 * AI scores, builds the lap text and checks whether the player faces against the current
 * checkpoint. OnGUI draws these strings on a 1024×768 layout scaled to the screen.
 */
using UnityEngine;
using System;

[System.Serializable]
public class carsController_Script : MonoBehaviour {
    /// <summary>
    /// Reference layout size that OnGUI scales to the actual screen.
    /// </summary>
    private float originalWidth;
    private float originalHeight;
    private Vector3 scale;
    public GUISkin skin;
    public GameObject[] playerCarArray;
    public GameObject[] enemyCarArray;
    /// <summary>
    /// Holds the five AI progress scores, sorted ascending each frame by displayPositions.
    /// </summary>
    public UnityScript.Lang.Array positionArray;
    private GameObject[] checkPointsArray;
    /// <summary>
    /// Static, so these counters persist across scene loads and can be set without an instance;
    /// Start zeroes them for each race.
    /// </summary>
    [NonSerialized]
    public static int player_lapCount;
    [NonSerialized]
    public static int enemy1_lapCount;
    [NonSerialized]
    public static int enemy2_lapCount;
    [NonSerialized]
    public static int enemy3_lapCount;
    [NonSerialized]
    public static int enemy4_lapCount;
    [NonSerialized]
    public static int enemy5_lapCount;
    /// <summary>
    /// Score offset for completed laps, 135 per lap, filled by manageCarLaps.
    /// </summary>
    public int player_lapCountCheck;
    public int enemy1_lapCountCheck;
    public int enemy2_lapCountCheck;
    public int enemy3_lapCountCheck;
    public int enemy4_lapCountCheck;
    public int enemy5_lapCountCheck;
    /// <summary>
    /// Checkpoint index per car, added to the lap offset for ranking; the player's index also picks
    /// the checkpoint for the wrong-way check.
    /// </summary>
    [NonSerialized]
    public static int player_checkPoint;
    [NonSerialized]
    public static int enemy1_checkPoint;
    [NonSerialized]
    public static int enemy2_checkPoint;
    [NonSerialized]
    public static int enemy3_checkPoint;
    [NonSerialized]
    public static int enemy4_checkPoint;
    [NonSerialized]
    public static int enemy5_checkPoint;
    /// <summary>
    /// Progress scores; only player_Postion is written after Start, and the AI scores are kept in
    /// positionArray instead.
    /// </summary>
    public int player_Postion;
    public int enemy1_Postion;
    public int enemy2_Postion;
    public int enemy3_Postion;
    public int enemy4_Postion;
    public int enemy5_Postion;
    private string positionText;
    private string lapText;
    private string wrongWayText;
    public GUIStyle randomTextStyle;
    public GUIStyle speedTextStyle;
    
    public carsController_Script () {
        originalWidth = 1024.0f;
        originalHeight = 768.0f;
        positionArray = new UnityScript.Lang.Array();
    }
    
    public virtual void Start () {
        player_lapCount = 0;
        enemy1_lapCount = 0;
        enemy2_lapCount = 0;
        enemy3_lapCount = 0;
        enemy4_lapCount = 0;
        enemy5_lapCount = 0;
        player_lapCountCheck = 0;
        enemy1_lapCountCheck = 0;
        enemy2_lapCountCheck = 0;
        enemy3_lapCountCheck = 0;
        enemy4_lapCountCheck = 0;
        enemy5_lapCountCheck = 0;
        player_checkPoint = 0;
        enemy1_checkPoint = 0;
        enemy2_checkPoint = 0;
        enemy3_checkPoint = 0;
        enemy4_checkPoint = 0;
        enemy5_checkPoint = 0;
        player_Postion = 0;
        enemy1_Postion = 0;
        enemy2_Postion = 0;
        enemy3_Postion = 0;
        enemy4_Postion = 0;
        enemy5_Postion = 0;
        // SelectedPlayerCar is 1-based, so it must hold 1 to playerCarArray.Length; a value of 1
        // activates element 0.
        playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar") - 1].SetActive(true);
        // Each AI car is found by object name and given the active player car; the last two both
        // use the AI_Script3 component.
        GameObject.Find("Enemy_AICar01").GetComponent("AI_Script1").SendMessage("getPlayerCar", playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar") - 1]);
        GameObject.Find("Enemy_AICar02").GetComponent("AI_Script").SendMessage("getPlayerCar", playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar") - 1]);
        GameObject.Find("Enemy_AICar03").GetComponent("AI_Script2").SendMessage("getPlayerCar", playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar") - 1]);
        GameObject.Find("Enemy_AICar04").GetComponent("AI_Script3").SendMessage("getPlayerCar", playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar") - 1]);
        GameObject.Find("Enemy_AICar05").GetComponent("AI_Script3").SendMessage("getPlayerCar", playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar") - 1]);
        // The sorted checkpoint order is what player_checkPoint indexes in wrongWayIndication.
        checkPointsArray = GameObject.FindGameObjectsWithTag("checkPoints");
        checkPointsArray = SortingGO_Script.SortArray(checkPointsArray);
    }
    
    /// <summary>
    /// Lap offsets are refreshed before positions so the ranking uses this frame's lap counts.
    /// </summary>
    public virtual void Update () {
        manageCarLaps();
        displayPositions();
        displayLaps();
        wrongWayIndication();
    }
    
    /// <summary>
    /// Maps each lap count to an offset of 135 per lap, so a car on a later lap outranks one on an
    /// earlier lap while checkpoint indices stay under 135; counts above 4 or below 0 match no case
    /// and keep the previous offset.
    /// </summary>
    public virtual void manageCarLaps () {
        switch (player_lapCount){
            case 0:
            {
                player_lapCountCheck = 0;
                break;
            }
            case 1:
            {
                player_lapCountCheck = 135;
                break;
            }
            case 2:
            {
                player_lapCountCheck = 270;
                break;
            }
            case 3:
            {
                player_lapCountCheck = 405;
                break;
            }
            case 4:
            {
                player_lapCountCheck = 540;
                break;
            }
        }
        switch (enemy1_lapCount){
            case 0:
            {
                enemy1_lapCountCheck = 0;
                break;
            }
            case 1:
            {
                enemy1_lapCountCheck = 135;
                break;
            }
            case 2:
            {
                enemy1_lapCountCheck = 270;
                break;
            }
            case 3:
            {
                enemy1_lapCountCheck = 405;
                break;
            }
            case 4:
            {
                enemy1_lapCountCheck = 540;
                break;
            }
        }
        switch (enemy2_lapCount){
            case 0:
            {
                enemy2_lapCountCheck = 0;
                break;
            }
            case 1:
            {
                enemy2_lapCountCheck = 135;
                break;
            }
            case 2:
            {
                enemy2_lapCountCheck = 270;
                break;
            }
            case 3:
            {
                enemy2_lapCountCheck = 405;
                break;
            }
            case 4:
            {
                enemy2_lapCountCheck = 540;
                break;
            }
        }
        switch (enemy3_lapCount){
            case 0:
            {
                enemy3_lapCountCheck = 0;
                break;
            }
            case 1:
            {
                enemy3_lapCountCheck = 135;
                break;
            }
            case 2:
            {
                enemy3_lapCountCheck = 270;
                break;
            }
            case 3:
            {
                enemy3_lapCountCheck = 405;
                break;
            }
            case 4:
            {
                enemy3_lapCountCheck = 540;
                break;
            }
        }
        switch (enemy4_lapCount){
            case 0:
            {
                enemy4_lapCountCheck = 0;
                break;
            }
            case 1:
            {
                enemy4_lapCountCheck = 135;
                break;
            }
            case 2:
            {
                enemy4_lapCountCheck = 270;
                break;
            }
            case 3:
            {
                enemy4_lapCountCheck = 405;
                break;
            }
            case 4:
            {
                enemy4_lapCountCheck = 540;
                break;
            }
        }
        switch (enemy5_lapCount){
            case 0:
            {
                enemy5_lapCountCheck = 0;
                break;
            }
            case 1:
            {
                enemy5_lapCountCheck = 135;
                break;
            }
            case 2:
            {
                enemy5_lapCountCheck = 270;
                break;
            }
            case 3:
            {
                enemy5_lapCountCheck = 405;
                break;
            }
            case 4:
            {
                enemy5_lapCountCheck = 540;
                break;
            }
        }
    }
    
    public virtual void displayLaps () {
        // The total lap figure is fixed at 2; with player_lapCount 1 the text reads 1/2.
        lapText = player_lapCount + "/" + 2;
    }
    
    /// <summary>
    /// The player's score is compared with the AI scores after an ascending sort, so element 4 is
    /// the leading AI car, and the player's rank is one plus the number of AI scores strictly above
    /// it. For example, with the player at 280 and AI scores 300, 275, 150, 140 and 10, only 300 is
    /// higher, so the text is 2/6.
    /// </summary>
    public virtual void displayPositions () {
        player_Postion = player_checkPoint + player_lapCountCheck;
        positionArray[0] = enemy1_checkPoint + enemy1_lapCountCheck;
        positionArray[1] = enemy2_checkPoint + enemy2_lapCountCheck;
        positionArray[2] = enemy3_checkPoint + enemy3_lapCountCheck;
        positionArray[3] = enemy4_checkPoint + enemy4_lapCountCheck;
        positionArray[4] = enemy5_checkPoint + enemy5_lapCountCheck;
        // Sorting drops which AI car each score came from, so only the player's rank is derived.
        positionArray.sort();
        int firstAIScore = (int) positionArray[4];
        int secondAIScore = (int) positionArray[3];
        int thirdAIScore = (int) positionArray[2];
        int fourthAIScore = (int) positionArray[1];
        int fifthAIScore = (int) positionArray[0];
        // A tie with an AI score ranks the player ahead of that car.
        if(player_Postion >= firstAIScore){
            positionText = "1/6";
        }
        if(player_Postion < firstAIScore && player_Postion >= secondAIScore){
            positionText = "2/6";
        }
        if(player_Postion < secondAIScore && player_Postion >= thirdAIScore){
            positionText = "3/6";
        }
        if(player_Postion < thirdAIScore && player_Postion >= fourthAIScore){
            positionText = "4/6";
        }
        if(player_Postion < fourthAIScore && player_Postion >= fifthAIScore){
            positionText = "5/6";
        }
        if(player_Postion < fifthAIScore){
            positionText = "6/6";
        }
    }
    
    public virtual void wrongWayIndication () {
        // A negative dot product means the car faces more than 90 degrees away from the
        // checkpoint's forward direction; player_checkPoint must be a valid index into
        // checkPointsArray.
        float dotProduct = Vector3.Dot(checkPointsArray[player_checkPoint].transform.forward, playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar") - 1].transform.forward);
        if(dotProduct < 0){
            wrongWayText = "Wrong Way";
        }
        else{
            wrongWayText = String.Empty;
        }
    }
    
    /// <summary>
    /// Drawing uses the 1024×768 layout: on a 2048×1536 screen both scale factors are 2, so a label
    /// at x 930 lands at 1860.
    /// </summary>
    public virtual void OnGUI () {
        scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
        // The previous GUI matrix is saved and restored at the end so other OnGUI code is not
        // drawn with this scale.
        Matrix4x4 backupMatrix = GUI.matrix;
        GUI.matrix = Matrix4x4.TRS( Vector3.zero, Quaternion.identity, scale );
        GUI.skin = skin;
        // Font sizes are written into the assigned skin every frame, so they also apply to
        // anything else using that skin.
        GUI.skin.button.fontSize = 30;
        GUI.skin.label.fontSize = 40;
        GUI.Label(new Rect(380, 160, 300, 50), wrongWayText, randomTextStyle);
        // While paused only the wrong-way text stays visible.
        if(PauseController_Script.paused == false){
            GUI.Label(new Rect(10, 116, 100, 50), positionText, randomTextStyle);
            GUI.Label(new Rect(930, 180, 100, 50), lapText, randomTextStyle);
        }
        GUI.matrix = backupMatrix;
    }
    
    public virtual void Main () {
    }
}
