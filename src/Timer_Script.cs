/*
 * Runs a pre-race countdown from 4 seconds, then a race timer, and draws both with the
 * immediate-mode GUI scaled from a 1024x768 layout. State is mostly static, so other scripts read
 * and set the race flag and the finish times of the player and five opponents.
 * assignTimersToEachCar fills in any opponent time still at zero from the player's time.
 * setPositionsAccordingToTime then pairs every time with a display name in namesByTime and sorts
 * the times, so names can be looked up in finishing order.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

[Serializable]
public class Timer_Script : MonoBehaviour {

	
	
	float originalWidth = 1024.0f; // define here the original resolution
	float originalHeight = 768.0f; // you can modify them to fit your needs
	Vector3 scale;
	
	public GUISkin skin;
	
	public static int displayMinutes; //format the time to this one
	public static int displaySeconds;
	public static int displayFractionSeconds;
	public static string timerText;
	public static float timer;
	
	/// <summary>
	/// Keyed by finish time, so each time finds its driver's name once timePositionArray is sorted.
	/// </summary>
	public static Hashtable namesByTime = new Hashtable();
	 
	public static UnityScript.Lang.Array timePositionArray = new UnityScript.Lang.Array();
	
	public string countDownText;
	public float countDown;
	
	
	
	
	public static float player_Timer;
	public static float enemy1_Timer;
	public static float enemy2_Timer;
	public static float enemy3_Timer;
	public static float enemy4_Timer;
	public static float enemy5_Timer;

	public GUIStyle timerStyle;
    public static bool startRace;
	
	

	
	/// <summary>
	/// Time.timeScale is set to 1 because both clocks advance by Time.deltaTime, which stops at a
	/// time scale of zero.
	/// </summary>
	public virtual void Start () {
		namesByTime.Clear();
		timer = 0;
		countDown = 4;
		Time.timeScale = 1;
        startRace = false;
	}
	
	/// <summary>
	/// Only one clock runs at a time: the countdown until OnGUI sets startRace, then the race
	/// timer.
	/// </summary>
	public virtual void Update () {
        if (startRace){
            timer += Time.deltaTime;
        }
        else{
            countDown -= Time.deltaTime;
        }
	}
	
	
	void OnGUI() {
        
        
		// A 2048x1536 screen gives a scale of 2 on both axes, so every fixed Rect below is
		// doubled.
		scale.x = Screen.width/originalWidth;  
		scale.y = Screen.height/originalHeight;
		scale.z = 1;  
		// The saved matrix is put back at the end so that later GUI drawing is not scaled.
		Matrix4x4 svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard  
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);  // draw your GUI controls here:
		
		GUI.skin = skin;
		GUI.skin.button.fontSize = 30;
		GUI.skin.label.fontSize = 40;
		
		
		
		// This writes the shared static field that setTimeFormatforDisplay also overwrites. For
		// example, a countDown of 3.4 gives 3, shown as "03".
		displaySeconds = (int)(countDown % 60);
        if(!PlayerCar_Script.disableControls){
            if (countDown >= 1)
            {
                countDownText = String.Format("{0:00}",displaySeconds);
                GUI.Label(new Rect(480 , 160 , 150, 300), countDownText, this.timerStyle);
            }
            else
            {

                // "GO" stays on screen for the first second of race time.
                if (timer < 1) //only show GO when player hasnt even started yet
                {

                    countDownText = "GO";
                    GUI.Label(new Rect(480 , 160 , 150, 300), countDownText, this.timerStyle);

                }

                // This is the only place the race starts, so the countdown must drop below 1 while
                // controls are enabled.
                startRace = true;


            }



            if (startRace){
                GUI.Label(new Rect(815 , 116 , 300, 300), setTimeFormatforDisplay(timer), this.timerStyle); //add time text
            }
            else{
                GUI.Label(new Rect(815 , 116 , 300, 300), "00:00:00", this.timerStyle);
            }
        }
		// restore matrix before returning  
		GUI.matrix = svMat; // restore matrix
	}
	
    public static void  assignTimersToEachCar (){

		// A zero time means not yet assigned. For example, with a player time of 90 and a
		// checkpoint of 70, the time becomes 90 + 30 = 120.
		if (enemy1_Timer == 0){
			enemy1_Timer = player_Timer + (100 - carsController_Script.enemy1_checkPoint);
		}
		if (enemy2_Timer == 0){
			enemy2_Timer = player_Timer + (100 - carsController_Script.enemy2_checkPoint);
		}
		if (enemy3_Timer == 0){
			enemy3_Timer = player_Timer + (100 - carsController_Script.enemy3_checkPoint);
		}
		if (enemy4_Timer == 0){
			enemy4_Timer = player_Timer + (100 - carsController_Script.enemy4_checkPoint);
		}
		if (enemy5_Timer == 0){
			enemy5_Timer = player_Timer + (100 - carsController_Script.enemy5_checkPoint);
		}
	}
	
    public static void setPositionsAccordingToTime (){

		
		timePositionArray[0] = player_Timer;
		timePositionArray[1] = enemy1_Timer;
		timePositionArray[2] = enemy2_Timer;
		timePositionArray[3] = enemy3_Timer;
		timePositionArray[4] = enemy4_Timer;
		timePositionArray[5] = enemy5_Timer;

		// Each key is removed before Add, because Add throws on a key that already exists. If two
		// cars share a time, the later name replaces the earlier one.
		namesByTime.Remove(timePositionArray[0]);
		namesByTime.Add(timePositionArray[0],"You");
	
		namesByTime.Remove(timePositionArray[1]);
		namesByTime.Add(timePositionArray[1],"Dorvan");
		
		namesByTime.Remove(timePositionArray[2]);
		namesByTime.Add(timePositionArray[2],"Kelric");
		
		namesByTime.Remove(timePositionArray[3]);
		namesByTime.Add(timePositionArray[3],"Talmor");
		
		namesByTime.Remove(timePositionArray[4]);
		namesByTime.Add(timePositionArray[4],"Bexley");
		
		namesByTime.Remove(timePositionArray[5]);
		namesByTime.Add(timePositionArray[5],"Ravik");
		
		// The sort orders the times, and each time still maps to its name in namesByTime.
		timePositionArray.sort();
		
	}
	
	public static string setTimeFormatforDisplay (float timeInSeconds) {

		// The cast comes before the division. For example, 75.456 gives 1 minute, 15 seconds and
		// 45 hundredths, shown as "01:15:45".
		displayMinutes = (int)timeInSeconds / 60;
		displaySeconds = (int)timeInSeconds % 60;
		displayFractionSeconds = (int)((timeInSeconds * 100) % 100);

		timerText = String.Format("{0:00}:{1:00}:{2:00}",displayMinutes, displaySeconds, displayFractionSeconds);
		return timerText;
		
	}
	
}
