/*
 * xUnit tests of the startup music object and the settings screen on the stub engine, using the
 * StartUp, Make, Script, Send and Click helpers that Scene supplies. Each test builds its objects,
 * sends Start, clicks by screen point and then checks bars, volumes, saved PlayerPrefs values and
 * the loaded scene. Engine state is static, so Screen size, the GUI click and saved values set in
 * one step are read by later ones.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene {
    [Fact]
    public void GameStartPlaysMenuMusicWithSavedVolumesAndKeepsItAcrossScenes () {
        // Saving 0.5 before startup shows that startup reads the saved music volume, while the
        // unsaved FX volume keeps its default of 1.
        PlayerPrefs.SetFloat("soundVolume", 0.5f);
        StartUpSoundController_Script sound = StartUp();

        Assert.Equal("mainMenuScene", Application.loadedLevelName);
        Assert.True(sound.bgMusic.loop && sound.bgMusic.isPlaying);
        Assert.Equal("menu", sound.bgMusic.clip.name);
        Assert.Equal(0.5f, sound.bgMusic.volume);
        Assert.Equal(1f, StartUpSoundController_Script.buttonSound.volume);
        // A scene load must not drop the music object, so it stays findable by name.
        Application.LoadLevel("loadingScene");
        Assert.NotNull(GameObject.Find("StartUpSound"));

        sound.setGamePlayBGMusic();
        Assert.Equal("race", sound.bgMusic.clip.name);
        sound.setMenuBGMusic();
        Assert.Equal("menu", sound.bgMusic.clip.name);
        Assert.True(sound.bgMusic.isPlaying);
    }

    [Fact]
    public void SettingsButtonsMoveBarsAndVolumesOnAScaledScreen () {
        StartUpSoundController_Script sound = StartUp();
        AudioSource fx = StartUpSoundController_Script.buttonSound;
        GameObject settings = Make("settings", typeof(settingSoundVolumeController_Script));
        settingSoundVolumeController_Script screen = Script<settingSoundVolumeController_Script>(settings);
        Send("Start", settings);
        // The screen doubles only after Start and every click point doubles with it, so these
        // points hit only if the buttons are placed from the size read when drawing.
        Screen.width = 2048;
        Screen.height = 1536;

        Click(2 * 300, 2 * 350, settings);
        Assert.True(fx.isPlaying);
        Assert.Equal(270, PlayerPrefs.GetInt("progressBarWidth_Sound"));
        // One minus step from full takes the bar from 300 to 270 and the volume from 1.0 to 0.9,
        // compared to four decimals.
        Assert.Equal(0.9f, PlayerPrefs.GetFloat("soundVolume"), 4);
        Click(2 * 700, 2 * 350, settings);
        Assert.Equal(300, screen.progressBarWidth_Sound);
        Assert.Equal(1f, sound.bgMusic.volume, 4);

        Click(2 * 300, 2 * 480, settings);
        Assert.Equal(270, PlayerPrefs.GetInt("progressBarWidth_FX"));
        Assert.Equal(0.9f, PlayerPrefs.GetFloat("FXVolume"), 4);
        Click(2 * 700, 2 * 480, settings);
        Assert.Equal(300, screen.progressBarWidth_FX);
        Assert.Equal(1f, fx.volume, 4);

        Click(2 * 100, 2 * 600, settings);
        Assert.Equal("mainMenuScene", Application.loadedLevelName);
    }

    [Fact]
    public void SettingsBarsAndVolumesStopAtEmptyAndFull () {
        StartUpSoundController_Script sound = StartUp();
        GameObject settings = Make("settings", typeof(settingSoundVolumeController_Script));
        settingSoundVolumeController_Script screen = Script<settingSoundVolumeController_Script>(settings);
        Send("Start", settings);

        Click(700, 350, settings);
        Assert.Equal(300, screen.progressBarWidth_Sound);
        Assert.Equal(1f, sound.bgMusic.volume);
        // Eleven minus clicks, one more than the ten steps of 30 from 300, check that bar and
        // volume stop at 0.
        for (int i = 0; i < 11; i++) {
            Click(300, 350, settings);
        }
        Assert.Equal(0, PlayerPrefs.GetInt("progressBarWidth_Sound"));
        Assert.Equal(0f, sound.bgMusic.volume, 4);
    }
}
