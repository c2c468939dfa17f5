/*
 * Drives the race results screen through a finished race and checks what it records and shows.
 * Finish seeds the static race timers and ranks them, and ResultsScreen builds and starts the
 * results controller. Each test then reads PlayerPrefs, the texts drawn in one GUI pass, and the
 * scene loaded after a button click. Enemy times are fixed at 10 to 50, so only the player's time
 * decides the rank.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ResultsTests : Scene {
    /// <summary>Race results as the finish line leaves them, the player at the given rank.</summary>
    static void Finish (int level, int rank) {
        PlayerPrefs.SetInt("LevelNumer", level);
        // Emptied so the ranking is built only from the times set below.
        Timer_Script.namesByTime.Clear();
        Timer_Script.enemy1_Timer = 10;
        Timer_Script.enemy2_Timer = 20;
        Timer_Script.enemy3_Timer = 30;
        Timer_Script.enemy4_Timer = 40;
        Timer_Script.enemy5_Timer = 50;
        // rank * 10 - 5 puts the player just ahead of the enemy at that rank: rank 3 gives 25,
        // after 10 and 20 and before 30.
        Timer_Script.player_Timer = rank * 10 - 5;
        Timer_Script.setPositionsAccordingToTime();
    }

    GameObject ResultsScreen () {
        GameObject results = Make("gameOver", typeof(GameOverController_Script));
        Send("Start", results);
        return results;
    }

    [Fact]
    public void ResultsScreenRanksPlayerUnlocksLevelAndLeaves () {
        StartUp();
        Finish(1, 3);
        Application.LoadLevel("gameOverScene");
        GameObject results = ResultsScreen();

        Assert.Equal(3, PlayerPrefs.GetInt("PlayerRank"));
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevel2"));
        // Index 1 is the unlock notice, the next six are times in finishing order, and the last
        // six are names in that same order, with the player shown as "You".
        string[] shown = Draw(results).ToArray();
        Assert.Equal("Level 2 Unlocked", shown[1]);
        Assert.Equal(new[] { "00:10:00", "00:20:00", "00:25:00", "00:30:00", "00:40:00", "00:50:00" }, shown.Skip(2).Take(6));
        Assert.Equal(new[] { "Dorvan", "Kelric", "You", "Talmor", "Bexley", "Ravik" }, shown.Skip(8));

        // Stopped first, so the isPlaying check below can only pass if the click itself started
        // the sound.
        StartUpSoundController_Script.buttonSound.Stop();
        // The button at (100, 650) leaves for the loading scene; it also empties the ranking and
        // sets the unlock-notice flag back to 0.
        Assert.Equal(13, Click(100, 650, results).Count);
        Assert.True(StartUpSoundController_Script.buttonSound.isPlaying);
        Assert.Empty(Timer_Script.namesByTime);
        Assert.Equal("loadingScene", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("displayUnlockedLevel2"));

        // Seeded again because the first click emptied namesByTime.
        Finish(1, 3);
        // Set so the test can see the button at (800, 650) clear it.
        MainMenuController_Script.isFromGamePlay = true;
        Click(800, 650, ResultsScreen());
        Assert.Equal("mainMenuScene", Application.loadedLevelName);
        Assert.False(MainMenuController_Script.isFromGamePlay);
    }

    [Fact]
    public void EachLevelNeedsAHigherRankToUnlockTheNext () {
        StartUp();
        (int level, int rank, string unlocks, int unlocked)[] cases = {
            (1, 4, "UnlockedLevel2", 0), (2, 2, "UnlockedLevel3", 1), (2, 3, "UnlockedLevel3", 0),
            (3, 1, "UnlockedLevel4", 1), (3, 2, "UnlockedLevel4", 0),
        };
        // Level 1 unlocks the next level at rank 3 but not 4, level 2 at rank 2 but not 3, and
        // level 3 only at rank 1.
        foreach ((int level, int rank, string unlocks, int unlocked) in cases) {
            // Cleared each round so an unlock flag from an earlier case can't make a later one
            // pass.
            PlayerPrefs.DeleteAll();
            Finish(level, rank);
            ResultsScreen();
            Assert.Equal((rank, unlocked), (PlayerPrefs.GetInt("PlayerRank"), PlayerPrefs.GetInt(unlocks)));
        }
    }
}
