using System;
using UnityEngine;

[Serializable]
public class StartUpSoundController_Script : MonoBehaviour {

    public AudioClip bgMusic_MenuClip; //actual music goes in this variable
    public AudioClip bgMusic_GamePlayClip; //actual music goes in this variable
    public AudioClip buttonSound_Clip; //actual music goes in this variable
	public AudioSource bgMusic; //reference to game object with sound. This is a component in the startUp menu game object
	
	public static AudioSource buttonSound;
	
	
	
	public virtual void Start () {


			 // The sources are added at run time, so any AudioSource set on bgMusic in the
			 // inspector is replaced here.
			 bgMusic = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
	         bgMusic.loop = true;
			 bgMusic.clip = bgMusic_MenuClip;
			 bgMusic.volume = 1;
	         bgMusic.Play();
			
			 // buttonSound is static so other scripts can play effects without a reference; if
			 // several of these objects start, the last one owns it.
			 buttonSound = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
			 buttonSound.clip = buttonSound_Clip;
			 buttonSound.volume = 1;
			 
	         // This keeps the object and its looping music alive across scene loads, and it must
	         // run before loadMainMenu switches the scene.
	         DontDestroyOnLoad(gameObject); 	//Make sure the startup menu is not destroyed when the loading screen comes on 
											//Make sure to attach the StartUpSound game object with the Startup Locator script
											//otherwise, the gameplay music will crap out partway into the game

			
			if(PlayerPrefs.HasKey("soundVolume")){ 
	 			// Saved volumes override the 1 set above, and 1 is the default when nothing has
	 			// been saved yet.
	 			bgMusic.volume = PlayerPrefs.GetFloat("soundVolume");
			}
			else{
				bgMusic.volume = 1;
			}
			
			if(PlayerPrefs.HasKey("FXVolume")){ 
	 			buttonSound.volume = PlayerPrefs.GetFloat("FXVolume");
			}
			else{
				buttonSound.volume = 1;
			}
			

	         loadMainMenu();		//when the game starts up, we want to load the main menu scene.
	}

	
	public virtual void loadMainMenu(){
		//load the actual main menu scene. this will change depending on which level you made your main menu
		Application.LoadLevel ("mainMenuScene");
	}
	
	
	
	public virtual void setGamePlayBGMusic(){

		 // Swapping the clip restarts playback at the start of the new track, which keeps looping
		 // as set in Start.
		 bgMusic.Stop();
		 bgMusic.clip = bgMusic_GamePlayClip;
		 bgMusic.Play();
	}
	
	public virtual void setMenuBGMusic(){

		 bgMusic.Stop();
		 bgMusic.clip = bgMusic_MenuClip;
		 bgMusic.Play();
	}
	
	public virtual void soundVolumeInc(){

		// The check uses the volume before the 0.1 step, and the value saved is read back from the
		// source after the change.
		if (bgMusic.volume < 1){
			bgMusic.volume += 0.1f;
			PlayerPrefs.SetFloat("soundVolume", bgMusic.volume);
		}
	}

	public virtual void soundVolumeDec(){

		if (bgMusic.volume > 0){
			bgMusic.volume -= 0.1f;
			PlayerPrefs.SetFloat("soundVolume", bgMusic.volume);
		}

	}
	
	public virtual void FXVolumeInc(){

		if (buttonSound.volume < 1){
			buttonSound.volume += 0.1f;
			PlayerPrefs.SetFloat("FXVolume", buttonSound.volume);
		}
	}

	public virtual void FXVolumeDec(){

		if (buttonSound.volume > 0){
			buttonSound.volume -= 0.1f;
			PlayerPrefs.SetFloat("FXVolume", buttonSound.volume);
		}
	}

	public virtual void playButtonSound(){
		
		// PlayOneShot lets quick clicks overlap at this source's volume without replacing its
		// clip.
		buttonSound.PlayOneShot(buttonSound_Clip);
	}
}
