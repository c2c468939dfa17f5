/*
 * Counts laps for the player and five enemy cars as each tagged collider enters this trigger, and
 * records a finish time once a car crosses with its count already at 2. The player's finish also
 * ends the race through gameOver, which ranks the cars and loads the game-over scene.
 */
using UnityEngine;

[System.Serializable]
public class FinishLineController_Script : MonoBehaviour
{

	public StartUpSoundController_Script  startUpSoundController ;
	public GameObject showAds;
	
	
	public virtual void  Start ()
	{
		startUpSoundController =  (StartUpSoundController_Script) FindObjectOfType(typeof(StartUpSoundController_Script));
	}
		 
	public virtual void  OnTriggerEnter ( Collider  other  )
	{
		if (other.CompareTag("playerCar"))
		{
			
			// A crossing with the count below 2 only increments it, while a crossing at 2 copies
			// the running Timer_Script.timer as the finish time. Only the player's branch calls
			// gameOver, so the enemy branches just store times.
			if (carsController_Script.player_lapCount == 2)
			{
				
				Timer_Script.player_Timer = Timer_Script.timer;
				gameOver();
			}
			else
				carsController_Script.player_lapCount ++;
			
		}
		
		
		if (other.CompareTag("enemyCar1"))
		{
			
			if (carsController_Script.enemy1_lapCount == 2)
			{
				
				Timer_Script.enemy1_Timer = Timer_Script.timer;
				
			}
			else
				carsController_Script.enemy1_lapCount ++;
			
		}
		
		
		
		if (other.CompareTag("enemyCar2"))
		{
			
			
			
			if (carsController_Script.enemy2_lapCount == 2)
			{
				
				Timer_Script.enemy2_Timer = Timer_Script.timer;
				
			}
			else
				carsController_Script.enemy2_lapCount ++;
			
		}
		
		
		
		if (other.CompareTag("enemyCar3"))
		{
			
			if (carsController_Script.enemy3_lapCount == 2)
			{
				
				Timer_Script.enemy3_Timer = Timer_Script.timer;
				
			}
			else
				carsController_Script.enemy3_lapCount ++;
		}
		
		
		if (other.CompareTag("enemyCar4"))
		{
			
			if (carsController_Script.enemy4_lapCount == 2)
			{
				
				Timer_Script.enemy4_Timer = Timer_Script.timer;
				
			}
			else
				carsController_Script.enemy4_lapCount ++;
			
		}
		
		
		if (other.CompareTag("enemyCar5"))
		{
			
			if (carsController_Script.enemy5_lapCount == 2)
			{
				
				Timer_Script.enemy5_Timer = Timer_Script.timer;
				
			}
			else
				carsController_Script.enemy5_lapCount ++;
		}
	}
		 
	/// <summary>
	/// Timers are assigned and positions sorted before the scene change, because the game-over
	/// scene reads Timer_Script.timePositionArray and namesByTime. showAds is overwritten by the
	/// found object, so any value set in the inspector is not used.
	/// </summary>
	public virtual void gameOver ()
	{


		Timer_Script.assignTimersToEachCar();
		Timer_Script.setPositionsAccordingToTime();
		
		startUpSoundController.SendMessage("setMenuBGMusic");
		
		showAds = GameObject.Find("intersiional");
		
		showAds.SendMessage("ShowInterstitial");
		

		Application.LoadLevel("gameOverScene");
	}
}
