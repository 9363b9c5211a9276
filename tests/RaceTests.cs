/*
 * Exercises race level 2: the start countdown and release, the start panel, the race timer, the
 * start and finish triggers, the lose point and rival finishes, the lap switch, falling off and
 * nitro pickups. Most tests begin from Play.Race, on the frame the level's scripts start, and
 * count time from there; the finish and lose tests go through the level-select screen instead.
 * Triggers are fired with enter actions that name the object and the entering tag. A trigger that
 * has been switched off makes the host reply that it is off, and tests compare that reply
 * directly. The online and offline theory rows check the number of ads shown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
    /// <summary>
    /// Any name other than Gas yields the NOS control, and both come from the active GameStart.
    /// </summary>
    static RCC_UIController Pedal(string name) => (name == "Gas" ? Play.Active<GameStart>().Gas : Play.Active<GameStart>().NOS).GetComponent<RCC_UIController>();

    /// <summary>
    /// Counts exact matches over the whole log, not only since a mark.
    /// </summary>
    static int Count(string line) => Engine.Log.Count(l => l == line);

    [Fact]
    public void GameStartRunsTheCountdownAndReleasesTheRace()
    {
        var game = Play.Race();
        Assert.Contains("Start321 on", Engine.Log);
        game.Then("wait 0.1");
        // At 0.1 seconds the laps, the four rivals and the player are switched on, in this order.
        Assert.Equal(new[] { "Laps[0] on", "Laps[1] off", "Enemy on", "Enemy2 on", "Enemy3 on", "Enemy4 on", "Player on" }, Engine.Log.TakeLast(7));
        game.Then("wait 3.9");
        // At 4.0 seconds the level-start event is sent with level index 2.
        Assert.Equal("analytics level_start_V28 {level_index=2}", Engine.Log.Last());
        // The car is still kinematic at 5.49 seconds and is released by 5.52. At that point the
        // timer, map camera, controls, Next button and nitro effects are on, both pedals are held,
        // the four rivals are set to 120 to 150 in AICars order, and the countdown is hidden.
        game.Then("wait 1.49");
        Assert.True(Play.Active<GameStart>().Car.GetComponent<Rigidbody>().isKinematic);
        game.Then("wait 0.03");
        var start = Play.Active<GameStart>();
        Assert.False(start.Car.GetComponent<Rigidbody>().isKinematic);
        Assert.True(start.G_Time.activeSelf && start.MapCamera.activeSelf && start.Control.activeSelf && start.Next.activeSelf && start.NOS_Effect.All(e => e.activeSelf));
        Assert.True(Pedal("Gas").pressing && Pedal("NOS").pressing);
        Assert.Equal(new[] { 120f, 130f, 140f, 150f }, start.AICars.Select(car => car.GetComponent<RCC_CarControllerV3>().maxspeed));
        Assert.All(start.AICars, car => Assert.True(car.GetComponent<RCC_CarControllerV3>().enabled && car.GetComponent<RCC_AICarController>().enabled));
        Assert.False(start.Start321.activeSelf);
        // About 3.5 seconds after release the pedals let go, the boost script is enabled and the
        // effects go off; BoostEffect turns on half a second after that.
        game.Then("wait 3.5");
        Assert.False(Pedal("Gas").pressing || Pedal("NOS").pressing);
        Assert.True(start.NOS_Script.GetComponent<NOS_Boost>().enabled);
        Assert.DoesNotContain(start.NOS_Effect, e => e.activeSelf);
        Assert.False(Press_Gas_Brake.BoostEffect);
        game.Then("wait 0.5");
        Assert.True(Press_Gas_Brake.BoostEffect);
    }

    [Fact]
    public void ReleasingTheRaceBarEarlyKeepsTheGasAndTheBoostScriptOff()
    {
        // Clicking Out at 6 seconds, before the pedals let go, leaves CarBoost false, gas still
        // held, NOS released and the boost script disabled 3.1 seconds later.
        var game = Play.Race("wait 6", "click Press_Gas_Brake.Out", "wait 3.1");
        Assert.False(GameStart.CarBoost);
        Assert.True(Pedal("Gas").pressing);
        Assert.False(Pedal("NOS").pressing);
        Assert.False(Play.Active<GameStart>().NOS_Script.GetComponent<NOS_Boost>().enabled);
    }

    [Fact]
    public void StartPanelGivesWayToTheControlsAfterItsTime()
    {
        var game = Play.Race();
        // At start the panel and Next are on and the controls are off; 3 seconds in, a level-start
        // event is sent and the controls and timer replace the panel.
        var panel = Play.Active<StartPannel>();
        Assert.True(panel.Next.activeSelf && panel.Start_Pannel.activeSelf);
        Assert.False(panel.ControlButtons.activeSelf);
        game.Then("wait 3");
        Assert.Equal(new[] { "analytics level_start_V18 {level_index=2}", "ControlButtons on", "Time_Pannel on", "Start_Pannel off" }, Engine.Log.TakeLast(4));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void RaceTimeRunsOutIntoGameOverOnce(bool online)
    {
        // After 5.6 seconds, the next second logs exactly one timer reading.
        var game = Play.Race(online ? "online" : "offline", "wait 5.6");
        int mark = Play.Mark();
        game.Then("wait 1");
        Assert.Equal("DisplayTime text \"00:05\"", Play.Since(mark).Single());
        // The following 6.9 seconds log the six readings below, one per second. After them audio
        // is paused, the game-over screen shows, and the controls and track are hidden.
        game.Then("wait 6.9");
        Assert.Equal(new[] { "00:04", "00:03", "00:02", "00:01", "00:00", "00:-01" }, Play.Since(mark).Where(l => l.StartsWith("DisplayTime")).Skip(1).Select(l => l.Split('"')[1]));
        Assert.True(AudioListener.pause);
        var time = Play.Active<GameTime>();
        Assert.True(time.GameOver.activeSelf);
        Assert.False(time.ControlButtons.activeSelf || time.Track1.activeSelf || time.Track_Env.activeSelf);
        game.Then("wait 5");
        // Within 5 more seconds the online run logs two ad lines in total, counting video and
        // medium rectangle, and the offline run logs none.
        Assert.Equal(online ? 2 : 0, Play.Since(mark).Count(l => l == "Unity Ads video shown" || l == "AdMob medium rectangle shown"));
    }

    [Fact]
    public void FirstCarThroughTheStartArmsTheFinishOnce()
    {
        // Enemy3 reaches the start first and switches its trigger off, so the Player's entry is
        // refused.
        var game = Play.Race("wait 0.2", "enter StartPoint Enemy3");
        Assert.Equal("the trigger of StartPoint is off", game.Do("enter StartPoint Player"));
        // The finish appears between 0.98 and 1.02 seconds after the first entry and the start
        // hides; the finish line is still logged only once 3 seconds later.
        game.Then("wait 0.98");
        Assert.Equal("Finish_Point (off)", game.Value("StartPoint.Finish_Point"));
        game.Then("wait 0.04");
        Assert.Equal(new[] { "Finish_Point on", "Start_Point off" }, Engine.Log.TakeLast(2));
        game.Then("wait 3");
        Assert.Equal(1, Count("Finish_Point on"));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void PlayerAtTheFinishWinsTheScoreOnce(bool online)
    {
        // The Player passes StartPoint, and 1.1 seconds later an Enemy enters the finish, which
        // awards nothing: coins stay 0 and deathCount reads 1.
        var game = new Game().Level(2).Then("wait 6", "enter StartPoint Player", "wait 1.1", online ? "online" : "offline", "enter FinishPoint Enemy");
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("Coins"), PlayerPrefs.GetInt("deathCount")));
        var finish = Play.Active<FinishPoint>();
        Assert.Equal((true, false), (finish.AudioListener1.GetComponent<AudioListener>().enabled, finish.AudioListener2.GetComponent<AudioListener>().enabled));
        Assert.Equal(("True", "True"), (game.Value("StartPannel.ControlButtons.activeInHierarchy"), game.Value("GameStart.Control.activeInHierarchy")));
        // The Player's entry gives 1000 coins within a frame and switches off the collider, so a
        // second entry is refused. It also shows the win objects, swaps the listeners, and hides
        // the race camera and controls.
        game.Then("enter FinishPoint Player", "wait 0.02");
        Assert.Equal(1000, PlayerPrefs.GetInt("Coins"));
        Assert.False(finish.GetComponent<BoxCollider>().enabled);
        Assert.True(finish.Finish_Particle.activeSelf && finish.End_Camera.activeSelf && finish.YouWin.activeSelf);
        Assert.Equal((false, true), (finish.AudioListener1.GetComponent<AudioListener>().enabled, finish.AudioListener2.GetComponent<AudioListener>().enabled));
        Assert.Equal("RccCamera (off)", game.Value("GameStart.RccCamera"));
        Assert.Equal(("False", "False"), (game.Value("StartPannel.ControlButtons.activeInHierarchy"), game.Value("GameStart.Control.activeInHierarchy")));
        Assert.Equal("the trigger of FinishPoint is off", game.Do("enter FinishPoint Player"));
        // LevelComplete shows between 4.00 and 4.04 seconds after the Player's entry. At that
        // point the completion event carries deaths 1, audio is paused, and the car, track and win
        // banner are hidden.
        game.Then("wait 3.98");
        Assert.False(finish.LevelComplete.activeSelf);
        game.Then("wait 0.04");
        Assert.Contains("analytics level_complete_V28 {level_index=2, deaths=1}", Engine.Log);
        Assert.True(finish.LevelComplete.activeSelf && AudioListener.pause);
        Assert.False(finish.Prado.activeSelf || finish.Track1.activeSelf || finish.Track_Env.activeSelf || finish.YouWin.activeSelf);
        // 0.2 seconds later the online run has shown one video and the finish object is off.
        game.Then("wait 0.2");
        Assert.Equal(online ? 1 : 0, Count("Unity Ads video shown"));
        Assert.False(finish.gameObject.activeSelf);
        // Winning level 2 again through WinLevel2 adds another 1000 coins and brings deathCount to
        // 2.
        game.WinLevel2();
        Assert.Equal((2000, 2), (PlayerPrefs.GetInt("Coins"), PlayerPrefs.GetInt("deathCount")));
    }

    [Fact]
    public void PlayerAtTheLosePointLosesAndTimeStops()
    {
        // An Enemy at EnemyFinish arms the lose point before the Player enters it.
        var game = new Game().Level(2).Then("wait 6", "enter EnemyFinish Enemy", "enter LosePoint Player");
        var lose = Play.Active<LosePoint>();
        Assert.Equal(("True", "True"), (game.Value("StartPannel.ControlButtons.activeInHierarchy"), game.Value("GameStart.Control.activeInHierarchy")));
        // YouLose shows between 0.48 and 0.52 seconds later, with the map camera and controls off.
        game.Then("wait 0.48");
        Assert.False(lose.YouLose.activeSelf);
        game.Then("wait 0.04");
        Assert.True(lose.YouLose.activeSelf);
        Assert.False(lose.MapCamera.activeSelf);
        Assert.Equal(("False", "False"), (game.Value("StartPannel.ControlButtons.activeInHierarchy"), game.Value("GameStart.Control.activeInHierarchy")));
        // 3 seconds on, the game-over screen replaces YouLose and audio pauses; 0.2 seconds later
        // time is frozen at scale 0 and one video has been shown.
        game.Then("wait 3");
        Assert.True(lose.GameOver.activeSelf && AudioListener.pause);
        Assert.False(lose.YouLose.activeSelf || lose.Prado.activeSelf || lose.Track1.activeSelf || lose.Track_Env.activeSelf);
        game.Then("wait 0.2");
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, Count("Unity Ads video shown"));
    }

    [Theory]
    [InlineData("EnemyFinish", "Enemy", 0)]
    [InlineData("EnemyFinish2", "Enemy2", 1)]
    [InlineData("EnemyFinish3", "Enemy3", 1)]
    [InlineData("EnemyFinish4", "Enemy4", 0)]
    public void ARivalFirstAtItsFinishArmsTheLosePointAndStops(string script, string rival, int flag)
    {
        // In each row the Player passes the start, then enters the rival's finish script first,
        // which shows its Finsih_Point.
        var game = Play.Race("wait 5.6", "enter StartPoint Player", "wait 1.1", "enter " + script + " Player");
        Assert.Equal("Finish_Point (on)", game.Value(script + ".Finsih_Point"));
        // The rival's entry swaps that for Lose_Point. It sets DestroyEnemy.Enemy in rows with
        // flag 0 or DestroyEnemy2.Enemy in rows with flag 1, and both are false one frame later.
        game.Then("enter " + script + " " + rival);
        Assert.Equal(("Lose_Point (on)", "Finish_Point (off)"), (game.Value(script + ".Lose_Point"), game.Value(script + ".Finsih_Point")));
        Assert.Equal((flag == 0, flag == 1), (DestroyEnemy.Enemy, DestroyEnemy2.Enemy));
        game.Then("wait 0.02");
        Assert.False(DestroyEnemy.Enemy || DestroyEnemy2.Enemy);
        // The rival car keeps its AI on at first, but within 2 seconds its AI and car controllers
        // are disabled and its body is made kinematic.
        var car = Engine.Objects.First(o => o.tag == rival && o.activeInHierarchy);
        Assert.True(car.GetComponent<RCC_AICarController>().enabled);
        game.Then("wait 2");
        Assert.False(car.GetComponent<RCC_AICarController>().enabled || car.GetComponent<RCC_CarControllerV3>().enabled);
        Assert.True(car.GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void LapCompletedMovesToTheLastLapOnce()
    {
        var game = Play.Race();
        var lap = Play.Active<LapCompleted>();
        // Only the second lap marker is on at start.
        Assert.Equal(new[] { false, true, false }, lap.Laps.Select(l => l.activeSelf));
        // The CheckCollider2 objects show between 0.98 and 1.02 seconds after the Player's entry;
        // the third lap marker then takes over and the trigger goes off.
        game.Then("wait 0.2", "enter LapCompleted Player", "wait 0.98");
        Assert.False(lap.CheckCollider2[0].activeSelf);
        game.Then("wait 0.04");
        Assert.True(lap.CheckCollider2.All(c => c.activeSelf));
        Assert.Equal(new[] { false, false, true }, lap.Laps.Select(l => l.activeSelf));
        Assert.Equal("the trigger of LapCompleted is off", game.Do("enter LapCompleted Player"));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void FallingPlayerEndsTheGameTwoSecondsLaterWithOneAdOnline(bool online)
    {
        // The Player falls at 0.2 seconds and again a second later. Game over comes between 1.98
        // and 2.02 seconds after the first fall, so the second entry does not restart the delay.
        var game = Play.Race("wait 0.2", online ? "online" : "offline", "enter GameOverPlayerFall Player", "wait 1", "enter GameOverPlayerFall Player", "wait 0.98");
        var fall = Play.Active<GameOverPlayerFall>();
        Assert.False(fall.GameOver.activeSelf);
        game.Then("wait 0.04");
        Assert.True(fall.GameOver.activeSelf && AudioListener.pause);
        Assert.False(fall.Player_Car.activeSelf || fall.Enemy_Car.activeSelf);
        // 1.1 seconds after game over the online run has shown one video, and the offline run
        // none.
        game.Then("wait 1.1");
        Assert.Equal(online ? 1 : 0, Count("Unity Ads video shown"));
    }

    [Fact]
    public void NitroPickupsGoToRivalsAndSwapForThePlayer()
    {
        // At NOS_Enemy the Player's entry shows Nitro1, and a rival's entry hides it.
        var game = Play.Race("wait 0.2", "enter NOS_Enemy Player");
        Assert.Equal("Nitro1 (on)", game.Value("NOS_Enemy.Nitro1"));
        game.Then("enter NOS_Enemy Enemy4");
        Assert.Equal("Nitro1 (off)", game.Value("NOS_Enemy.Nitro1"));

        // In a fresh race, at NOS_Release a rival's entry shows Nitro1, and the Player's entry
        // swaps it for Nitro2.
        game = Play.Race("wait 0.2", "enter NOS_Release Enemy");
        Assert.Equal(("Nitro1 (on)", "Nitro2 (off)"), (game.Value("NOS_Release.Nitro1"), game.Value("NOS_Release.Nitro2")));
        game.Then("enter NOS_Release Player");
        Assert.Equal(("Nitro1 (off)", "Nitro2 (on)"), (game.Value("NOS_Release.Nitro1"), game.Value("NOS_Release.Nitro2")));
    }
}
