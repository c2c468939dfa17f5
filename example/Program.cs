/*
 * Runs the game's scripts on the stub engine classes: objects are built by hand, Start, Update and
 * OnGUI arrive as messages, clicks are screen points, and each screen's text and the loaded scene
 * are printed. The steps run in order (startup, settings, race, results) and share static state
 * such as PlayerPrefs, GUI's click and the music object made at startup. The race loop steps one
 * second per frame until a scene other than level1 is loaded.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part so the game runs here: builds each scene's objects with the game's
/// scripts, sends the engine's messages and clicks, and prints what each screen draws and which
/// scene is loaded.
/// </summary>
public static class Program {
    /// <summary>
    /// Scripts are added after the Transform that the GameObject constructor adds, and SendMessage
    /// calls components in that list order.
    /// </summary>
    static GameObject Make (string name, string tag, params Type[] scripts) {
        GameObject thing = new GameObject { name = name, tag = tag };
        foreach (Type script in scripts) {
            thing.AddComponent(script);
        }
        return thing;
    }

    static void Send (string message, params GameObject[] things) {
        foreach (GameObject thing in things) {
            thing.SendMessage(message);
        }
    }

    /// <summary>
    /// Clearing first leaves only this screen's Label and Box texts; null and empty ones are left
    /// out of the printed line.
    /// </summary>
    static void Show (string screen, params GameObject[] things) {
        GUI.drawn.Clear();
        Send("OnGUI", things);
        Console.WriteLine(screen + ": " + string.Join(" | ", GUI.drawn.Select(d => d.text).Where(t => !string.IsNullOrEmpty(t))));
    }

    /// <summary>
    /// Only a Button whose screen rect holds the point clears the click; if none does, it stays set
    /// for the next Show.
    /// </summary>
    static void Click (string button, float x, float y, params GameObject[] things) {
        GUI.click = (x, y);
        Show("click " + button, things);
    }

    public static void Main () {
        // 1. Startup: the object that plays the music starts and loads the main menu.
        GameObject startUp = Make("StartUpSound", "Untagged", typeof(StartUpSoundController_Script));
        StartUpSoundController_Script sound = (StartUpSoundController_Script) startUp.GetComponent("StartUpSoundController_Script");
        sound.bgMusic_MenuClip = new AudioClip { name = "menu music" };
        sound.bgMusic_GamePlayClip = new AudioClip { name = "race music" };
        Send("Start", startUp);
        Console.WriteLine("Startup: " + sound.bgMusic.clip.name + " playing: " + sound.bgMusic.isPlaying + "; scene " + Application.loadedLevelName);

        // 2. Settings screen: a few clicks on its +/- buttons, then Back.
        GameObject settings = Make("settings", "Untagged", typeof(settingSoundVolumeController_Script));
        settingSoundVolumeController_Script bars = (settingSoundVolumeController_Script) settings.GetComponent("settingSoundVolumeController_Script");
        Send("Start", settings);
        (string button, float x, float y)[] clicks = { ("music -", 300, 350), ("music -", 300, 350), ("FX -", 300, 480), ("FX +", 700, 480), ("FX +", 700, 480) };
        foreach ((string button, float x, float y) in clicks) {
            Click(button, x, y, settings);
            // Per the menu tests, each click moves a bar by 30 and its volume by 0.1 from a full
            // 300 and 1.0, so music prints 270 and 0.9, then 240 and 0.8, and FX goes 270, 300,
            // 300 on its three clicks.
            Console.WriteLine("  music bar " + bars.progressBarWidth_Sound + " volume " + sound.bgMusic.volume.ToString("0.0")
                + ", FX bar " + bars.progressBarWidth_FX + " volume " + StartUpSoundController_Script.buttonSound.volume.ToString("0.0"));
        }
        Click("Back", 100, 600, settings);
        Console.WriteLine("  scene " + Application.loadedLevelName);

        // 3. Race: the player chose the first car on level 1.
        PlayerPrefs.SetInt("SelectedPlayerCar", 1);
        PlayerPrefs.SetInt("LevelNumer", 1);
        // Loading a scene drops every object not marked by DontDestroyOnLoad, so the race is built
        // from what is made below plus what was kept.
        Application.LoadLevel("level1");
        // Both player cars start inactive; the race tests expect the controller's Start to turn on
        // only the selected one, here PlayerCar01.
        GameObject[] playerCars = { Make("PlayerCar01", "playerCar", typeof(Collider)), Make("PlayerCar02", "playerCar", typeof(Collider)) };
        foreach (GameObject car in playerCars) {
            car.SetActive(false);
        }
        string[] aiScripts = { "AI_Script1", "AI_Script", "AI_Script2", "AI_Script3", "AI_Script3" };
        // Index 2, for example, makes Enemy_AICar03 with tag enemyCar3 and AI_Script2, the class
        // found by that name in AI_Script's assembly.
        GameObject[] rivals = aiScripts.Select((script, i) => Make("Enemy_AICar0" + (i + 1), "enemyCar" + (i + 1), typeof(Collider), typeof(AI_Script).Assembly.GetType(script))).ToArray();
        // Made out of order; the sort test shows SortingGO_Script orders checkpoints by their
        // names read as numbers.
        foreach (string number in new[] { "2", "0", "1" }) {
            Make(number, "checkPoints");
        }
        GameObject finishLine = Make("finishLine", "Untagged", typeof(FinishLineController_Script));
        GameObject clock = Make("timer", "Untagged", typeof(Timer_Script));
        GameObject hud = Make("carsController", "Untagged", typeof(carsController_Script));
        ((carsController_Script) hud.GetComponent("carsController_Script")).playerCarArray = playerCars;
        GameObject ads = Make("intersiional", "Untagged", typeof(adsClass));
        GameObject wheelCollider = Make("wheelCollider", "Untagged", typeof(WheelCollider));
        WheelCollider collider = (WheelCollider) wheelCollider.GetComponent("WheelCollider");
        collider.suspensionDistance = 0.3f;
        collider.radius = 0.4f;
        collider.rpm = 300;
        wheelCollider.transform.position = new Vector3 { y = 0.6f };
        GameObject wheel = Make("wheel", "Untagged", typeof(WheelAlignment_Script));
        WheelAlignment_Script alignment = (WheelAlignment_Script) wheel.GetComponent("WheelAlignment_Script");
        alignment.CorrespondingCollider = collider;
        // Instantiate names each copy with "(Clone)" appended, which the frame loop looks for to
        // see skid marks.
        alignment.SlipPrefab = Make("skidMarks", "Untagged");
        Send("Start", finishLine, clock, hud, ads);

        // One frame a second; the cars cross the finish line on these frames.
        Time.deltaTime = 1;
        // Indexed by frame, with null meaning no crossing. Four countdown frames come first, so
        // race time is frame minus 4: rival one's third crossing on frame 11 gets 7, and the
        // player's third on frame 14 gets 10, which the last-lap test shows loads gameOverScene
        // and so ends the loop.
        GameObject[] crossing = new GameObject[20];
        crossing[5] = playerCars[0];
        crossing[6] = rivals[0];
        crossing[7] = rivals[0];
        crossing[8] = rivals[1];
        crossing[9] = rivals[1];
        crossing[10] = playerCars[0];
        crossing[11] = rivals[0];
        crossing[12] = rivals[2];
        crossing[14] = playerCars[0];
        for (int frame = 1; Application.loadedLevelName == "level1"; frame++) {
            // The player turns round on frame 12, and a wheel skids on frame 8.
            playerCars[0].transform.rotation = Quaternion.Euler(0, frame == 12 ? 180 : 0, 0);
            collider.groundHit.sidewaysSlip = frame == 8 ? 2.5f : 0;
            Send("Update", clock, hud, wheel);
            Show("frame " + frame, clock, hud);
            if (GameObject.Find("skidMarks(Clone)") && frame == 8) {
                Console.WriteLine("  skid marks at the wheel, which rests at height " + wheel.transform.position.y.ToString("0.0"));
            }
            if (frame == 13) {
                // Nothing in the game's scripts counts checkpoints yet: set the rivals' as the
                // track's triggers would, so their estimated times differ.
                carsController_Script.enemy2_checkPoint = 60;
                carsController_Script.enemy3_checkPoint = 40;
                carsController_Script.enemy4_checkPoint = 20;
            }
            if (crossing[frame]) {
                Console.WriteLine("  " + crossing[frame].name + " crosses the finish line");
                finishLine.SendMessage("OnTriggerEnter", crossing[frame].GetComponent("Collider"));
            }
        }
        Console.WriteLine("Interstitials shown: " + AdNetwork.interstitialsShown.Count + "; " + sound.bgMusic.clip.name + " playing; scene " + Application.loadedLevelName);

        // 4. Results screen: its table and banner, then the main-menu button.
        GameObject results = Make("gameOver", "Untagged", typeof(GameOverController_Script));
        Send("Start", results);
        Show("Results", results);
        Click("Main Menu", 800, 650, results);
        Console.WriteLine("  scene " + Application.loadedLevelName);
    }
}
