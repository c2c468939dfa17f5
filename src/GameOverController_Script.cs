/*
 * Draws the results screen on a fixed 1024x768 layout scaled to the window, listing six finish
 * times and names in rank order from Timer_Script. On Start it finds the player's rank, unlocks
 * the next level in PlayerPrefs and seeds the per-level display flags. An unlock label shows while
 * both its display flag and its unlock flag are 1, and OnDestroy clears the display flag, so each
 * message appears on only one results screen. Both buttons clear namesByTime before loading
 * another scene.
 */
using UnityEngine;

[System.Serializable]
public class GameOverController_Script : MonoBehaviour
{
	float  originalWidth ;
	float  originalHeight ;
	Vector3  scale ;
	
	public GUISkin  skin ;
	
	GameObject[] destroyObjects;
	
	public StartUpSoundController_Script  startUpSoundController ;


	
	public GUIStyle  bgLayerStyle ;
	public GUIStyle  labelsSyle ;
	public GUIStyle  labelsSyle02 ;
	
	public GUIStyle  restartButtonSyle ;
	public GUIStyle  mainMenuButtonSyle ;
	
	/// <summary>
	/// Design resolution that every Rect in OnGUI is laid out in.
	/// </summary>
	public GameOverController_Script ()
	{
		originalWidth = 1024;
		originalHeight = 768;	
		
		
	}
	
	public virtual void  Start ()
		{
			// Rank and unlocks are settled before the display flags are seeded. A missing flag is
			// created as 1, and an existing one is left alone, so a flag already cleared to 0
			// stays 0.
			levelUnlockingManagment ();
			
			if (PlayerPrefs.HasKey ("displayUnlockedLevel2"))
				Debug.Log ("haskey");
			else
				PlayerPrefs.SetInt ("displayUnlockedLevel2", 1);
			if (PlayerPrefs.HasKey ("displayUnlockedLevel3"))
				Debug.Log ("haskey");
			else
				PlayerPrefs.SetInt ("displayUnlockedLevel3", 1);
			if (PlayerPrefs.HasKey ("displayUnlockedLevel4"))
				Debug.Log ("haskey");
			else
				PlayerPrefs.SetInt ("displayUnlockedLevel4", 1);
			
			
			
			startUpSoundController =  (StartUpSoundController_Script) FindObjectOfType(typeof(StartUpSoundController_Script));
		
		}
				 
		 
	public virtual void  Update ()
	{
			 
		
	}
	
	public virtual void  OnGUI ()
		{
			
			// Float ratio of screen size to design size. On a 2048x1536 screen, scale is (2,2,1),
			// so the restart button at (50,627) is drawn at (100,1254) with size 500x200.
			scale.x = Screen.width / originalWidth;
			scale.y = Screen.height / originalHeight;
			scale.z = 1;
			
			// The previous matrix is saved here and restored at the end of OnGUI, so GUI drawn
			// afterwards is not scaled.
			Matrix4x4  svMat = GUI.matrix;
			GUI.skin = skin;
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
			
			
			GUI.skin.label.fontSize = 30;
			
			GUI.Box (new Rect (0, 0, (originalWidth), (originalHeight)), string.Empty, bgLayerStyle);
			
			
			if(GUI.Button(new Rect(50,627,250,100),string.Empty,restartButtonSyle))
			{
				startUpSoundController.SendMessage("playButtonSound");
				
				Timer_Script.namesByTime.Clear();
			    Application.LoadLevel("loadingScene");
				
				// Runs OnDestroy directly to clear the display flags of shown unlocks. Unity calls
				// it again when the object is destroyed, and that second run changes nothing.
				OnDestroy();
			}
			
			
			if(GUI.Button(new Rect(720,627,250,100),string.Empty,mainMenuButtonSyle))
				{		
				startUpSoundController.SendMessage("playButtonSound");
				MainMenuController_Script.isFromGamePlay = false;
				Timer_Script.namesByTime.Clear();
				Application.LoadLevel("mainMenuScene");
				OnDestroy();
				}
				
				// For example, finishing level 1 in 3rd place sets UnlockedLevel2 to 1, so "Level
				// 2 Unlocked" shows until OnDestroy clears displayUnlockedLevel2.
				if (PlayerPrefs.GetInt("displayUnlockedLevel2") == 1 && PlayerPrefs.GetInt("UnlockedLevel2") == 1)
					 GUI.Label (new Rect (110, 580, 400, 400), "Level 2 Unlocked", labelsSyle);
					
				if (PlayerPrefs.GetInt("displayUnlockedLevel3") == 1 && PlayerPrefs.GetInt("UnlockedLevel3") == 1)
					 GUI.Label (new Rect (110, 580, 400, 400), "Level 3 Unlocked", labelsSyle);
					
				if (PlayerPrefs.GetInt("displayUnlockedLevel4") == 1 && PlayerPrefs.GetInt("UnlockedLevel4") == 1)
					 GUI.Label (new Rect (110, 580, 400, 400), "Level 4 Unlocked", labelsSyle);
					
				
				// Row i uses entry i of timePositionArray. The same value is formatted as the time
				// and used as the namesByTime key for the name. Rows are 45 units apart.
				GUI.Label (new Rect (760, 275, 400, 400), Timer_Script.setTimeFormatforDisplay (((float) Timer_Script.timePositionArray[0])), labelsSyle);
				GUI.Label (new Rect (760, 320, 200, 200), Timer_Script.setTimeFormatforDisplay (((float) Timer_Script.timePositionArray[1])), labelsSyle);
				GUI.Label (new Rect (760, 365, 200, 200), Timer_Script.setTimeFormatforDisplay (((float) Timer_Script.timePositionArray[2])), labelsSyle);
				GUI.Label (new Rect (760, 410, 200, 200), Timer_Script.setTimeFormatforDisplay (((float) Timer_Script.timePositionArray[3])), labelsSyle);
				GUI.Label (new Rect (760, 455, 200, 200), Timer_Script.setTimeFormatforDisplay (((float) Timer_Script.timePositionArray[4])), labelsSyle);
				GUI.Label (new Rect (760, 500, 200, 200), Timer_Script.setTimeFormatforDisplay (((float) Timer_Script.timePositionArray[5])), labelsSyle);
				
				GUI.Label (new Rect (430, 265, 400, 400), Timer_Script.namesByTime[Timer_Script.timePositionArray[0]]?.ToString(), labelsSyle02);
				GUI.Label (new Rect (430, 310, 200, 200), Timer_Script.namesByTime[Timer_Script.timePositionArray[1]]?.ToString(), labelsSyle02);
				GUI.Label (new Rect (430, 355, 200, 200), Timer_Script.namesByTime[Timer_Script.timePositionArray[2]]?.ToString(), labelsSyle02);
				GUI.Label (new Rect (430, 400, 200, 200), Timer_Script.namesByTime[Timer_Script.timePositionArray[3]]?.ToString(), labelsSyle02);
				GUI.Label (new Rect (430, 445, 200, 200), Timer_Script.namesByTime[Timer_Script.timePositionArray[4]]?.ToString(), labelsSyle02);
				GUI.Label (new Rect (430, 490, 200, 200), Timer_Script.namesByTime[Timer_Script.timePositionArray[5]]?.ToString(), labelsSyle02);
				
				GUI.matrix = svMat;
				 
				 
		}
		 
	/// <summary>
	/// PlayerRank is one-based, taken from the row whose name is "You". With no such row, the
	/// stored rank from before is kept.
	/// </summary>
	public virtual void levelUnlockingManagment ()
		{
			for (int x = 0; x < 6; x++)
			if (string.Equals("You", Timer_Script.namesByTime[Timer_Script.timePositionArray[x]].ToString()))
					PlayerPrefs.SetInt("PlayerRank",(x + 1));
			
			
			// Lower rank numbers are better. Level 1 unlocks level 2 for ranks 1 to 3, level 2
			// unlocks level 3 for ranks 1 and 2, and level 3 unlocks level 4 only for rank 1. This
			// method only ever sets unlock flags to 1.
			if ((PlayerPrefs.GetInt("LevelNumer") == 1) && (PlayerPrefs.GetInt("PlayerRank") < 4))
				PlayerPrefs.SetInt("UnlockedLevel2", 1);
			
			if ((PlayerPrefs.GetInt("LevelNumer") == 2) && (PlayerPrefs.GetInt("PlayerRank") < 3))
				PlayerPrefs.SetInt("UnlockedLevel3", 1);
			
			if ((PlayerPrefs.GetInt("LevelNumer") == 3) && (PlayerPrefs.GetInt("PlayerRank") < 2))
				PlayerPrefs.SetInt("UnlockedLevel4", 1);
		}
		 
	/// <summary>
	/// A display flag is cleared only once its level is unlocked. A flag for a locked level stays
	/// 1, so its label can still show when that level is later unlocked.
	/// </summary>
	public virtual void OnDestroy ()
	{
			if (PlayerPrefs.GetInt("displayUnlockedLevel2") == 1
			&& PlayerPrefs.GetInt("UnlockedLevel2") == 1)
				PlayerPrefs.SetInt("displayUnlockedLevel2", 0);
			
			if (PlayerPrefs.GetInt("displayUnlockedLevel3") == 1
			&& PlayerPrefs.GetInt("UnlockedLevel3") == 1)
				PlayerPrefs.SetInt("displayUnlockedLevel3", 0);
			
			if (PlayerPrefs.GetInt("displayUnlockedLevel4") == 1
			&& PlayerPrefs.GetInt("UnlockedLevel4") == 1)
				PlayerPrefs.SetInt("displayUnlockedLevel4", 0);
	}	
}
