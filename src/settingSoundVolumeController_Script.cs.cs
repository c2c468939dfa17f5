/*
 * Draws a settings screen with two volume bars, sound and FX, each widened or narrowed in 30-pixel
 * steps by plus and minus buttons. The widths are loaded from PlayerPrefs in Start and saved after
 * every press. Each press also sends messages to the StartUpSoundController_Script found in the
 * scene, to play a click and change the matching volume. The back button returns to the main menu
 * scene.
 */
using UnityEngine;
using System;

[System.Serializable]
public class settingSoundVolumeController_Script : MonoBehaviour {
    /// <summary>
    /// Reference layout size; OnGUI scales drawing from it to the screen.
    /// </summary>
    private float originalWidth;
    private float originalHeight;
    private Vector3 scale;
    public GUISkin skin;
    public StartUpSoundController_Script startUpSoundController;
    public Texture progressBarTexture;
    public Texture progressBarBGTexture;
    /// <summary>
    /// Bar fill widths in pixels, kept between 0 and 300 in 30-pixel steps, giving ten steps per
    /// bar.
    /// </summary>
    public int progressBarWidth_Sound;
    public int progressBarWidth_FX;
    public GUIStyle bgLayerStyle;
    public GUIStyle plusButtonStyle;
    public GUIStyle minusButtonStyle;
    public GUIStyle backButtonStyle;
    
    public settingSoundVolumeController_Script () {
        originalWidth = 1024.0f;
        originalHeight = 768.0f;
        progressBarWidth_Sound = 300;
        progressBarWidth_FX = 300;
    }
    
    public virtual void Start () {
        // A missing key falls back to the full 300 width.
        if(PlayerPrefs.HasKey("progressBarWidth_Sound")){
            progressBarWidth_Sound = PlayerPrefs.GetInt("progressBarWidth_Sound");
        }
        else{
            progressBarWidth_Sound = 300;
        }
        if(PlayerPrefs.HasKey("progressBarWidth_FX")){
            progressBarWidth_FX = PlayerPrefs.GetInt("progressBarWidth_FX");
        }
        else{
            progressBarWidth_FX = 300;
        }
        // The sound controller is looked up once here; every button press messages it.
        startUpSoundController = (StartUpSoundController_Script) FindObjectOfType(typeof(StartUpSoundController_Script));
    }
    
    public virtual void OnGUI () {
        scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
        Matrix4x4 backupMatrix = GUI.matrix;
        GUI.skin = skin;
        GUI.matrix = Matrix4x4.TRS( Vector3.zero, Quaternion.identity, scale );
        GUI.skin.label.fontSize = 30;
        // Full-layout box that draws the background style behind the controls.
        GUI.Box(new Rect(0, 0, originalWidth, originalHeight), String.Empty, bgLayerStyle);
        if(GUI.Button(new Rect(28, 585, 236, 108), String.Empty, backButtonStyle)){
            startUpSoundController.SendMessage("playButtonSound");
            Application.LoadLevel("mainMenuScene");
        }
        // Show Progress bar for sound
        GUI.DrawTexture(new Rect(362, 340, 300, 27), progressBarBGTexture);
        GUI.DrawTexture(new Rect(362, 340, progressBarWidth_Sound, 27), progressBarTexture);
        // Order per press: click sound, width change, save, then the volume message; the message
        // is sent even when the width is already at its limit.
        if(GUI.Button(new Rect(662, 325, 64, 57), String.Empty, plusButtonStyle)){
            startUpSoundController.SendMessage("playButtonSound");
            soundProgressInc();
            PlayerPrefs.SetInt("progressBarWidth_Sound", progressBarWidth_Sound);
            startUpSoundController.SendMessage("soundVolumeInc");
        }
        if(GUI.Button(new Rect(297, 325, 64, 57), String.Empty, minusButtonStyle)){
            startUpSoundController.SendMessage("playButtonSound");
            soundProgressDec();
            PlayerPrefs.SetInt("progressBarWidth_Sound", progressBarWidth_Sound);
            startUpSoundController.SendMessage("soundVolumeDec");
        }
        
        // Show Progress bar for FX Sound
        GUI.DrawTexture(new Rect(362, 465, 300, 27), progressBarBGTexture);
        GUI.DrawTexture(new Rect(362, 465, progressBarWidth_FX, 27), progressBarTexture);
        if(GUI.Button(new Rect(662, 450, 64, 57), String.Empty, plusButtonStyle)){
            startUpSoundController.SendMessage("playButtonSound");
            FXProgressInc();
            PlayerPrefs.SetInt("progressBarWidth_FX", progressBarWidth_FX);
            startUpSoundController.SendMessage("FXVolumeInc");
        }
        if(GUI.Button(new Rect(297, 450, 64, 57), String.Empty, minusButtonStyle)){
            startUpSoundController.SendMessage("playButtonSound");
            FXProgressDec();
            PlayerPrefs.SetInt("progressBarWidth_FX", progressBarWidth_FX);
            startUpSoundController.SendMessage("FXVolumeDec");
        }
        GUI.matrix = backupMatrix;
    }
    
    /// <summary>
    /// Adds 30 only below 300, so 270 becomes 300 and further presses leave it there.
    /// </summary>
    public virtual void soundProgressInc () {
        if(progressBarWidth_Sound < 300){
            progressBarWidth_Sound += 30;
        }
    }
    
    /// <summary>
    /// Subtracts 30 only above 0, so 30 becomes 0 and further presses leave it there.
    /// </summary>
    public virtual void soundProgressDec () {
        if(progressBarWidth_Sound > 0){
            progressBarWidth_Sound -= 30;
        }
    }
    
    public virtual void FXProgressInc () {
        if(progressBarWidth_FX < 300){
            progressBarWidth_FX += 30;
        }
    }
    
    public virtual void FXProgressDec () {
        if(progressBarWidth_FX > 0){
            progressBarWidth_FX -= 30;
        }
    }
    
    public virtual void Main () {
    }
}
