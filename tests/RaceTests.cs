/*
 * xUnit tests of one race on the stub engine. BuildRace lays out cars, rivals, checkpoints, clock,
 * HUD and finish line as a level would and sends Start. The tests then cross cars by sending
 * OnTriggerEnter to the finish line, step frames with Update and read what the clock and HUD draw.
 * Race state is static on Timer_Script and carsController_Script, so the tests set the timer or a
 * checkpoint count directly to reach a case.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : Scene {
    GameObject[] playerCars;
    AI_Script[] rivals;
    GameObject clock;
    GameObject hud;
    GameObject finishLine;

    /// <summary>A race scene as the level holds it, with the player's second car chosen.</summary>
    void BuildRace () {
        // With car 2 chosen, only PlayerCar02 should be active after Start, as the HUD test
        // checks.
        PlayerPrefs.SetInt("SelectedPlayerCar", 2);
        playerCars = new[] { Make("PlayerCar01"), Make("PlayerCar02") };
        foreach (GameObject car in playerCars) {
            car.SetActive(false);
            car.tag = "playerCar";
        }
        string[] aiScripts = { "AI_Script1", "AI_Script", "AI_Script2", "AI_Script3", "AI_Script3" };
        rivals = aiScripts.Select((script, i) => {
            GameObject car = Make("Enemy_AICar0" + (i + 1), typeof(Collider), typeof(AI_Script).Assembly.GetType(script));
            car.tag = "enemyCar" + (i + 1);
            return (AI_Script) car.GetComponent(script);
        }).ToArray();
        foreach (string number in new[] { "2", "0", "1" }) {
            Make(number).tag = "checkPoints";
        }
        clock = Make("timer", typeof(Timer_Script));
        hud = Make("carsController", typeof(carsController_Script));
        Script<carsController_Script>(hud).playerCarArray = playerCars;
        finishLine = Make("finishLine", typeof(FinishLineController_Script));
        Send("Start", clock, hud, finishLine);
    }

    void Cross (GameObject car, int times) {
        // Player cars are made without a Collider, so one is added once and then sent on every
        // crossing.
        Collider collider = (Collider) (car.GetComponent("Collider") ?? car.AddComponent(typeof(Collider)));
        for (int i = 0; i < times; i++) {
            finishLine.SendMessage("OnTriggerEnter", collider);
        }
    }

    [Fact]
    public void CountdownThenRaceClock () {
        GameObject timer = Make("timer", typeof(Timer_Script));
        Send("Start", timer);
        Time.deltaTime = 1;
        // With one-second frames, the clock shows 03, 02, 01 and GO while race time stays at zero,
        // and the fifth frame reads 00:01:00.
        string[] shown = Enumerable.Range(0, 5).Select(_ => { Send("Update", timer); return string.Join(" ", Draw(timer)); }).ToArray();

        Assert.Equal(new[] { "03 00:00:00", "02 00:00:00", "01 00:00:00", "GO 00:00:00", "00:01:00" }, shown);
        // 75.256 seconds shows as 01 minute, 15 seconds and 25 hundredths: 25.6 hundredths are cut
        // to 25, not rounded.
        Assert.Equal("01:15:25", Timer_Script.setTimeFormatforDisplay(75.256f));
        PlayerCar_Script.disableControls = true;
        Assert.Empty(Draw(timer));
    }

    [Fact]
    public void RaceHudShowsPositionLapsAndWrongWay () {
        BuildRace();
        Assert.True(GameObject.Find("PlayerCar02") && !GameObject.Find("PlayerCar01"));
        Assert.All(rivals, rival => Assert.Same(playerCars[1], rival.playerCar));

        // After rival one crosses twice and the player once, the HUD expects no wrong-way text,
        // position 2 of 6 and lap 1 of 2.
        Cross(rivals[0].gameObject, 2);
        Cross(playerCars[1], 1);
        Send("Update", hud);
        Assert.Equal(new[] { "", "2/6", "1/2" }, Draw(hud));

        // With one checkpoint counted, the player's second crossing gives lap 2 of 2 and first
        // place.
        carsController_Script.player_checkPoint = 1;
        Cross(playerCars[1], 1);
        Send("Update", hud);
        Assert.Equal(new[] { "", "1/6", "2/2" }, Draw(hud));

        playerCars[1].transform.rotation = Quaternion.Euler(0, 180, 0);
        Send("Update", hud);
        Assert.Equal("Wrong Way", Draw(hud)[0]);
        // While paused, only the wrong-way text is drawn.
        PauseController_Script.paused = true;
        Assert.Equal(new[] { "Wrong Way" }, Draw(hud));
    }

    [Fact]
    public void RivalsThirdCrossingRecordsItsTime () {
        BuildRace();
        Cross(rivals[2].gameObject, 2);
        Timer_Script.timer = 42;
        // The third crossing records the timer as rival three's time, while its lap count stays 2
        // and the player's time stays 0.
        Cross(rivals[2].gameObject, 1);

        Assert.Equal(42f, Timer_Script.enemy3_Timer);
        Assert.Equal(2, carsController_Script.enemy3_lapCount);
        Assert.Equal(0f, Timer_Script.player_Timer);
    }

    [Fact]
    public void PlayersLastLapEndsTheRace () {
        StartUpSoundController_Script sound = StartUp();
        sound.setGamePlayBGMusic();
        BuildRace();
        GameObject ads = Make("intersiional", typeof(adsClass));
        Send("Start", ads);
        Time.deltaTime = 1;
        Cross(rivals[0].gameObject, 2);
        Cross(playerCars[1], 2);
        carsController_Script.enemy2_checkPoint = 70;
        // Four countdown frames come first, so frame 10 is race time 6 and frame 14 is 10: rival
        // one's third crossing gets 6, and the player's, after the loop, gets 10.
        for (int frame = 1; frame <= 14; frame++) {
            Send("Update", clock);
            Draw(clock);
            if (frame == 10) {
                Cross(rivals[0].gameObject, 1);
            }
        }
        Cross(playerCars[1], 1);

        Assert.Equal(10f, Timer_Script.player_Timer);
        Assert.Equal(new float[] { 6, 10, 40, 110, 110, 110 }, Enumerable.Range(0, 6).Select(i => (float) Timer_Script.timePositionArray[i]));
        // Names are looked up by time, so the three rivals tied at 110 can give only one name.
        Assert.Equal(new[] { "Dorvan", "You", "Kelric", "Ravik" }, new float[] { 6, 10, 40, 110 }.Select(t => Timer_Script.namesByTime[t]));
        Assert.Equal("menu", sound.bgMusic.clip.name);
        Assert.Equal(new[] { "ca-app-pub-0000000000000000/0000000000" }, AdNetwork.interstitialsShown);
        Assert.Equal("gameOverScene", Application.loadedLevelName);
    }

    [Fact]
    public void CheckpointsSortByNumericName () {
        GameObject[] points = new[] { "10", "2", "1" }.Select(n => Make(n)).ToArray();
        // String order would give 1, 10, 2; numeric order gives 1, 2, 10.
        Assert.Equal(new[] { "1", "2", "10" }, SortingGO_Script.SortArray(points).Select(p => p.name));
    }
}
