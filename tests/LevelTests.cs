/*
 * Drives the level-select menu, level locks, restart buttons and car choice through scripted
 * clicks and waits, then checks saved PlayerPrefs, object states, log lines and scene loads. Each
 * test builds a fresh Game, either past boot with Menu or through the helpers that reach the
 * garage or a started level. The assertions depend on the exact order and timing of the actions
 * played. Log slices taken between Play.Mark and Play.Since pin down the lines that a single click
 * writes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Waits 0.2 seconds first so that the boot's switch to Scene 1, which happens at 0.1 seconds,
    /// is done before any of the given actions run.
    /// </summary>
    static Game Menu(params string[] actions) => Play.Start("wait 0.2").Then(actions);

    /// <summary>
    /// Index 0 holds the show value of L1 and index 9 that of L10, each ending in (on) or (off), so
    /// one expected sequence can describe all ten roots.
    /// </summary>
    static string[] Roots(Game game) => Enumerable.Range(1, 10).Select(n => game.Value("SelectLevel.L" + n)).ToArray();

    /// <summary>
    /// Throws when no SelectLevel is active, so callers must be on a screen that has one.
    /// </summary>
    static (bool, bool) Listeners()
    {
        var menu = Play.Active<SelectLevel>();
        return (menu.AudioListener1.GetComponent<AudioListener>().enabled, menu.AudioListener2.GetComponent<AudioListener>().enabled);
    }

    [Fact]
    public void PickingALevelSavesItAndFlashesItsGlow()
    {
        var game = Menu();
        // Set to 1 beforehand so the assertion below can show that picking a level resets it to 0.
        PlayerPrefs.SetInt("Restart1", 1);
        int mark = Play.Mark();
        game.Then("click SelectLevel.Level3");
        // Level3 maps to glow index 2, and the glow at index 0 is switched off before the new one
        // goes on.
        Assert.Equal(new[] { "StartRaceDummy off", "play clip Click", "error: Invoke: SelectLevel.Le3 is not a method, so it is not called", "Glow[0] off", "Glow[2] on", "StartRaceButton on" }, Play.Since(mark));
        Assert.Equal((3, 0), (PlayerPrefs.GetInt("StartRace"), PlayerPrefs.GetInt("Restart1")));
        // The glow is still on at 0.09 seconds but every glow is off at 0.11, so the flash lasts
        // about a tenth of a second.
        game.Then("wait 0.09");
        Assert.Equal("Glow[2] (on)", game.Value("SelectLevel.Glow.2"));
        game.Then("wait 0.02");
        Assert.All(Enumerable.Range(0, 10), i => Assert.EndsWith("(off)", game.Value("SelectLevel.Glow." + i)));
        // A second later the last log line is still that switch-off, so nothing is logged after
        // it.
        game.Then("wait 1");
        Assert.Equal("Glow[2] off", Engine.Log.Last());

        // With sound toggled off, the next click writes no click clip, no dummy or button line,
        // and no switch-off line, because Glow[2] has already gone off.
        game.Then("click GameQuit.Sound_ON_OFF");
        mark = Play.Mark();
        game.Then("click SelectLevel.Level10");
        Assert.Equal(new[] { "error: Invoke: SelectLevel.Le10 is not a method, so it is not called", "Glow[9] on" }, Play.Since(mark));
        Assert.Equal(10, PlayerPrefs.GetInt("StartRace"));
    }

    [Fact]
    public void StartRaceShowsOnlyThePickedLevel()
    {
        // Waits 2 seconds before picking level 4, and the picked level shows Pannel.
        var game = Menu("wait 2", "click SelectLevel.Level4");
        Assert.Equal("Pannel (on)", game.Value("SelectLevel.Pannel"));
        game.Then("click SelectLevel.StartRace");
        Assert.Equal("LoadingPannel on", Engine.Log.Last());
        // The interstitial comes between 0.49 and 0.51 seconds after StartRace.
        game.Then("wait 0.49");
        Assert.DoesNotContain("AdMob interstitial shown", Engine.Log);
        game.Then("wait 0.02");
        Assert.Equal("AdMob interstitial shown", Engine.Log.Last());
        // At 1.49 seconds L4 is still off; by 1.51 CLevel is 4, only L4 of the ten roots is on,
        // the first listener has replaced the second, and both panels are hidden.
        game.Then("wait 0.98");
        Assert.Equal("L4 (off)", game.Value("SelectLevel.L4"));
        game.Then("wait 0.02");
        Assert.Equal(4, PlayerPrefs.GetInt("CLevel"));
        Assert.Equal(Enumerable.Range(1, 10).Select(n => "L" + n + (n == 4 ? " (on)" : " (off)")), Roots(game));
        Assert.Equal((true, false), Listeners());
        Assert.Equal(("Pannel (off)", "LoadingPannel (off)"), (game.Value("SelectLevel.Pannel"), game.Value("SelectLevel.LoadingPannel")));
        // Player is switched on within the next 0.2 seconds.
        game.Then("wait 0.2");
        Assert.Contains("Player on", Engine.Log);
    }

    [Fact]
    public void StartRaceWithNoLevelPickedOnlyShowsTheLoadingPanel()
    {
        // With no level clicked, after 2 seconds only the loading panel is on, no root is shown
        // and CLevel stays 0.
        var game = Menu("click SelectLevel.StartRace", "wait 2");
        Assert.Equal("LoadingPannel (on)", game.Value("SelectLevel.LoadingPannel"));
        Assert.All(Roots(game), root => Assert.EndsWith("(off)", root));
        Assert.Equal(0, PlayerPrefs.GetInt("CLevel"));
    }

    [Fact]
    public void BackClearsTheLevelAndOpensTheGarageASecondLater()
    {
        // Garage, then its Next button, then level 2 picked and started, which leaves CLevel and
        // StartRace at 2 and Levels at 1.
        var game = new Game().Garage().Then("click GarageCode.Next").Level(2);
        Assert.Equal((2, 2, 1), (PlayerPrefs.GetInt("CLevel"), PlayerPrefs.GetInt("StartRace"), PlayerPrefs.GetInt("Levels")));
        // Back sets the static Check_Levels flag and zeroes all three prefs at once, while Garage
        // loads only after 1 second: not at 0.98, but by 1.02.
        game.Then("click SelectLevel.Back");
        Assert.True(ButtonsCode.Check_Levels);
        Assert.Equal((0, 0, 0), (PlayerPrefs.GetInt("CLevel"), PlayerPrefs.GetInt("StartRace"), PlayerPrefs.GetInt("Levels")));
        game.LoadsAfter("Garage", 1f);
    }

    [Fact]
    public void LevelLockCountIsRebuiltOnEveryLoad()
    {
        var game = new Game();
        // Lock2, Lock5 and a Count_Challenges of 7 are set before the first frame, yet the count
        // shown is 2, so it is counted from the Lock flags and not read from Count_Challenges.
        PlayerPrefs.SetInt("Lock2", 1);
        PlayerPrefs.SetInt("Lock5", 1);
        PlayerPrefs.SetInt("Count_Challenges", 7);
        game.Then("wait 0.2");
        Assert.Equal(("\"2\"", "0.326"), (game.Value("LevelsLockCode.CountChallenges"), game.Value("LevelsLockCode.ScrollBar.value")));
        Assert.Equal(("Glow[2] (on)", "Lock2 (off)", "Lock3 (on)"), (game.Value("LevelsLockCode.Glow.2"), game.Value("LevelsLockCode.Lock2"), game.Value("LevelsLockCode.Lock3")));
        // After both flags are cleared and the scene is reloaded through NextCode.N10, the count,
        // the scroll bar and the lit glow all drop to zero; in both loads the lit glow's index
        // equals the count.
        PlayerPrefs.SetInt("Lock2", 0);
        PlayerPrefs.SetInt("Lock5", 0);
        game.Then("click NextCode.N10", "wait 0.2");
        Assert.Equal(("\"0\"", "0"), (game.Value("LevelsLockCode.CountChallenges"), game.Value("LevelsLockCode.ScrollBar.value")));
        Assert.Equal("Glow[0] (on)", game.Value("LevelsLockCode.Glow.0"));
    }

    [Fact]
    public void BoughtUnlockAllLevelsHidesItsButtonsAndKeepsTheCount()
    {
        var game = new Game();
        PlayerPrefs.SetInt("Lock2", 1);
        game.Then("wait 0.2");
        // The purchase flag is set mid-run, and 0.2 seconds later both unlock buttons are hidden
        // while the count stays at the one set Lock flag.
        PlayerPrefs.SetInt("UnLock_AllLevels", 1);
        game.Then("wait 0.2");
        Assert.False(Play.On("Unlock_AllLevels") || Play.On("Unlock_AllLevelsGlow"));
        Assert.Equal("\"1\"", game.Value("LevelsLockCode.CountChallenges"));
    }

    [Fact]
    public void ReachingPlayerPref1UnlocksTheNextLevel()
    {
        // Level 3 is started and given 1.7 seconds to show its root; an Enemy entering PlayerPref1
        // leaves Lock4 unset, and only the Player sets it.
        var game = Menu("click SelectLevel.Level3", "click SelectLevel.StartRace", "wait 1.7", "enter PlayerPref1 Enemy");
        Assert.Equal(0, PlayerPrefs.GetInt("Lock4"));
        game.Then("enter PlayerPref1 Player");
        Assert.Equal(1, PlayerPrefs.GetInt("Lock4"));
        // After a reload through NextCode.N3 the count reads 1 and Lock4 is hidden.
        game.Then("click NextCode.N3", "wait 0.2");
        Assert.Equal("\"1\"", game.Value("LevelsLockCode.CountChallenges"));
        Assert.Equal("Lock4 (off)", game.Value("LevelsLockCode.Lock4"));
    }

    [Fact]
    public void NextButtonsReloadAndRestartCodeShowsTheNextLevel()
    {
        // Leaves Main and Levels at 1 and audio paused by the sound toggle.
        var game = new Game().Garage().Then("click GarageCode.Next", "wait 0.2", "click GameQuit.Sound_ON_OFF");
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("Main"), PlayerPrefs.GetInt("Levels")));
        // Time is frozen first so the click can be shown to restore timeScale 1 and unpause audio.
        Time.timeScale = 0;
        game.Then("click NextCode.N4");
        Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
        // N4 clears Main and Levels and saves CLevel 5, hides the medium rectangle, shows Loading
        // and reloads Scene 1 after 0.1 seconds; there only L5 is on, and the listeners are the
        // reverse of the StartRace path.
        Assert.Equal((0, 0, 5), (PlayerPrefs.GetInt("Main"), PlayerPrefs.GetInt("Levels"), PlayerPrefs.GetInt("CLevel")));
        Assert.Equal(new[] { "AdMob medium rectangle hidden", "Loading on" }, Engine.Log.TakeLast(2));
        game.LoadsAfter("Scene 1", 0.1f);
        Assert.Equal(Enumerable.Range(1, 10).Select(n => "L" + n + (n == 5 ? " (on)" : " (off)")), Roots(game));
        Assert.Equal((false, true), Listeners());
        // N10 leads to CLevel 1 and shows RestartCode's Lev1, and picking level 6 afterwards
        // replaces it with L6 alone.
        game.Then("click NextCode.N10", "wait 0.2");
        Assert.Equal((1, "L1 (on)"), (PlayerPrefs.GetInt("CLevel"), game.Value("RestartCode.Lev1")));
        game.Then("wait 2", "click SelectLevel.Level6", "click SelectLevel.StartRace", "wait 1.6");
        Assert.Equal(Enumerable.Range(1, 10).Select(n => "L" + n + (n == 6 ? " (on)" : " (off)")), Roots(game));
    }

    [Theory]
    [InlineData(3, 180f)]
    [InlineData(0, 150f)]
    public void CheckCarSetsTheChosenCarsTopSpeed(int left, float maxspeed)
    {
        // Three Car_Left presses then Next select Cars[2] with a top speed of 180; going back to
        // the main menu without Next leaves no car on and the Prado at 150.
        var game = new Game().Garage();
        if (left > 0)
            game.Then(Enumerable.Repeat("click GarageCode.Car_Left", left).Append("click GarageCode.Next").ToArray());
        else
            game.Then("click GarageCode.Back_MainMenu");
        game.Then("wait 0.2", "click SelectLevel.Level1", "click SelectLevel.StartRace", "wait 1.6");
        var checkCar = Play.Active<CheckCar>();
        Assert.Equal(maxspeed, checkCar.Prado.GetComponent<RCC_CarControllerV3>().maxspeed);
        Assert.Equal(left > 0, checkCar.Cars[2].activeSelf);
        Assert.DoesNotContain(checkCar.Cars, car => car != checkCar.Cars[2] && car.activeSelf);
    }
}
