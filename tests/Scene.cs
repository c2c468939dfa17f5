/*
 * Gives each test the same starting world and the engine calls it needs. The constructor resets
 * the loaded level, PlayerPrefs and the scripts' static fields, and fixes the frame time and
 * screen size. The helpers build objects and send them engine messages. A test usually calls Make,
 * then Send with Awake or Start, then Draw or Click to read what was drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part for each test: a fresh scene, PlayerPrefs and the scripts' static
/// fields reset, objects built with their scripts, and the engine's messages sent to them.
/// </summary>
public abstract class Scene {
    /// <summary>
    /// xUnit builds a new instance for every test, so this runs before each one; since it resets
    /// shared static state, parallel test runs are switched off above.
    /// </summary>
    protected Scene () {
        PlayerPrefs.DeleteAll();
        Application.LoadLevel("test");
        // Any start-up sound object still found after the level load is switched off, repeating
        // until the search finds none.
        while (UnityEngine.Object.FindObjectOfType(typeof(StartUpSoundController_Script)) is Component kept) {
            kept.gameObject.SetActive(false);
        }
        Timer_Script.timer = Timer_Script.player_Timer = Timer_Script.enemy1_Timer = Timer_Script.enemy2_Timer = 0;
        Timer_Script.enemy3_Timer = Timer_Script.enemy4_Timer = Timer_Script.enemy5_Timer = 0;
        Timer_Script.namesByTime.Clear();
        PlayerCar_Script.disableControls = PauseController_Script.paused = MainMenuController_Script.isFromGamePlay = false;
        // Nulled so a track test sees only the start waypoint it builds itself.
        WayPoint.start = null;
        WayPoint2.start = null;
        AdNetwork.interstitialsShown.Clear();
        // A fixed 0.02 s frame makes per-frame motion repeatable; for example, a wheel test's
        // expected turn angle is based on this step.
        Time.deltaTime = 0.02f;
        Screen.width = 1024;
        Screen.height = 768;
        // No pending click, so a plain Draw presses no button.
        GUI.click = null;
    }

    protected static GameObject Make (string name, params Type[] scripts) {
        GameObject thing = new GameObject { name = name };
        foreach (Type script in scripts) {
            thing.AddComponent(script);
        }
        return thing;
    }

    protected static T Script<T> (GameObject thing) where T : Component {
        // Looked up by the type's name string rather than by the type.
        return (T) thing.GetComponent(typeof(T).Name);
    }

    protected static void Send (string message, params GameObject[] things) {
        foreach (GameObject thing in things) {
            thing.SendMessage(message);
        }
    }

    /// <summary>One GUI pass; answers the texts that Label and Box drew.</summary>
    protected static List<string> Draw (params GameObject[] things) {
        GUI.drawn.Clear();
        Send("OnGUI", things);
        // Texts come back in the order they were drawn, which is why tests can check them by
        // index.
        return GUI.drawn.Select(d => d.text).ToList();
    }

    protected static List<string> Click (float x, float y, params GameObject[] things) {
        // Records the press position for the GUI pass that Draw runs next.
        GUI.click = (x, y);
        return Draw(things);
    }

    protected static StartUpSoundController_Script StartUp () {
        GameObject startUp = Make("StartUpSound", typeof(StartUpSoundController_Script));
        StartUpSoundController_Script sound = Script<StartUpSoundController_Script>(startUp);
        // Both clips are filled in before Start runs, since Start is sent right after.
        sound.bgMusic_MenuClip = new AudioClip { name = "menu" };
        sound.bgMusic_GamePlayClip = new AudioClip { name = "race" };
        Send("Start", startUp);
        return sound;
    }
}
