/*
 * Covers the main menu: the boot step, the single ads manager, coins and volume, the sound toggle,
 * the online-only links and shop, the settings and exit panels, the scene switches and the
 * cross-promotion buttons. Each test starts a fresh Game and plays clicks, waits and connectivity
 * changes. It then checks PlayerPrefs, AudioListener state, object states read with show, and the
 * ordered log. Preferences set before the first wait are seen by the scene scripts as they start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Waits past the 0.1-second boot load before any action runs.
    /// </summary>
    static Game Menu(params string[] actions) => Play.Start("wait 0.2").Then(actions);

    [Fact]
    public void BootResetsProgressAndOpensScene1AfterATenthOfASecond()
    {
        var game = new Game();
        // CLevel is set to 4 before the first frame so the boot can be seen clearing it to 0.
        PlayerPrefs.SetInt("CLevel", 4);
        game.LoadsAfter("Scene 1", 0.1f);
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("CLevel"), PlayerPrefs.GetInt("Main")));
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("Levels"), PlayerPrefs.GetInt("Restart1")));
        Assert.Equal(60, Application.targetFrameRate);
    }

    [Fact]
    public void AdsStartOnceAndASecondAdsManagerDestroysItself()
    {
        // Going to the garage and back passes through the Loading scene and then Scene 1 again.
        var game = Menu("click GameQuit.Garage", "wait 0.2");
        var first = GambitAdsManager.Instance;
        game.Then("click GarageCode.Back_MainMenu", "wait 0.3");
        Assert.Contains("scene Loading loaded", Engine.Log.Skip(1));
        Assert.Equal("scene Scene 1 loaded", Engine.Log.Last(l => l.StartsWith("scene")));
        // Across both menu visits AdMob is initialised once and one object holds the ads manager;
        // the kept instance is the first one, and Unity's bool conversion being true shows it was
        // not destroyed.
        Assert.Single(Engine.Log, "AdMob initialised");
        Assert.Single(Engine.Objects, o => o.GetComponent<GambitAdsManager>() != null);
        Assert.Same(first, GambitAdsManager.Instance);
        Assert.True(GambitAdsManager.Instance);
    }

    [Fact]
    public void CoinsAndVolumeFollowTheSavedStateAndTheSlider()
    {
        var game = new Game();
        // Coins is set before the first frame and is written to the Check_Coins text.
        PlayerPrefs.SetInt("Coins", 250);
        game.Then("wait 0.2");
        Assert.Contains("Check_Coins text \"250\"", Engine.Log);
        // With no volume set in this run, the saved volume and the slider both read 1.
        Assert.Equal(1f, PlayerPrefs.GetFloat("Volume"));
        Assert.Equal("1", game.Value("GameQuit.myslider.value"));
        // One frame after the slider moves to 0.4, both the listener volume and the saved value
        // follow it.
        game.Then("slide GameQuit.myslider 0.4", "wait 0.02");
        Assert.Equal(0.4f, AudioListener.volume);
        Assert.Equal(0.4f, PlayerPrefs.GetFloat("Volume"));

        // A second run with 0.3 saved applies it to the listener at start.
        game = new Game();
        PlayerPrefs.SetFloat("Volume", 0.3f);
        game.Then("wait 0.2");
        Assert.Equal((0.3f, 0.3f), (AudioListener.volume, PlayerPrefs.GetFloat("Volume")));
    }

    [Fact]
    public void SoundToggleSwapsIconsSavesAndPausesAudio()
    {
        var game = Menu();
        Assert.Equal("Sound_ON_ICON (on)", game.Value("GameQuit.Sound_ON_ICON"));
        // Sound 1 means muted, with audio paused and the off icon shown; the second click returns
        // it to 0.
        game.Then("click GameQuit.Sound_ON_OFF");
        Assert.Equal((1, true), (PlayerPrefs.GetInt("Sound"), AudioListener.pause));
        Assert.Equal(("Sound_ON_ICON (off)", "Sound_OFF_ICON (on)"), (game.Value("GameQuit.Sound_ON_ICON"), game.Value("GameQuit.Sound_OFF_ICON")));
        game.Then("click GameQuit.Sound_ON_OFF");
        Assert.Equal((0, false), (PlayerPrefs.GetInt("Sound"), AudioListener.pause));
        Assert.Equal("Sound_ON_ICON (on)", game.Value("GameQuit.Sound_ON_ICON"));
        Assert.Equal("Sound_OFF_ICON (off)", game.Value("GameQuit.Sound_OFF_ICON"));
    }

    [Fact]
    public void LinksOpenOnlineAndShowTheNoticeOffline()
    {
        // Online, each of the three buttons opens its own link, in click order.
        var game = Menu("click GameQuit.RateUS", "click GameQuit.MoreGames", "click GameQuit.Privacy");
        var links = new[] { "https://play.google.com/store/apps/details?id=com.example.suvdrive", "https://play.google.com/store/apps/dev?id=0000000000000000000", "https://studio.example/privacy-policy/" };
        Assert.Equal(links.Select(link => "open URL " + link), Engine.Log.Where(l => l.StartsWith("open URL")));
        // Offline, each button shows the notice instead, and CloseInternet and Back_Internet each
        // hide it; this gives the on, off, on, off, on sequence checked below, with no link opened
        // while offline.
        game.Then("offline", "click GameQuit.RateUS");
        Assert.Equal("InternetAvaliability (on)", game.Value("GameQuit.InternetAvaliability"));
        game.Then("click GameQuit.CloseInternet", "click GameQuit.MoreGames");
        Assert.Equal("InternetAvaliability (on)", game.Value("GameQuit.InternetAvaliability"));
        game.Then("click GameQuit.Back_Internet", "click GameQuit.Privacy");
        Assert.Equal(3, Engine.Log.Count(l => l.StartsWith("open URL")));
        Assert.Equal(new[] { "on", "off", "on", "off", "on" }, Engine.Log.Where(l => l.StartsWith("InternetAvaliability")).Select(l => l.Split(' ')[1]));
    }

    [Fact]
    public void ShopOpensOnlineOnlyAndCloses()
    {
        // Offline the shop stays closed and the notice shows; once online, the same button opens
        // it.
        var game = Menu("offline", "click GameQuit.Shop_Pannel");
        Assert.Equal("ShopPannel (off)", game.Value("GameQuit.ShopPannel"));
        Assert.Equal("InternetAvaliability (on)", game.Value("GameQuit.InternetAvaliability"));
        game.Then("online", "click GameQuit.Shop_Pannel");
        Assert.Equal("ShopPannel (on)", game.Value("GameQuit.ShopPannel"));
        game.Then("click GameQuit.Shop_Pannel_Close");
        Assert.Equal("ShopPannel (off)", game.Value("GameQuit.ShopPannel"));
    }

    [Fact]
    public void SettingsShowAndHideTheLargeBanner()
    {
        var game = Menu();
        int mark = Play.Mark();
        // The medium rectangle is shown before the settings panel goes on and hidden before it
        // goes off.
        game.Then("click GameQuit.Setting", "click GameQuit.SettingBack");
        Assert.Equal(new[] { "AdMob medium rectangle shown", "SettingPannel on", "AdMob medium rectangle hidden", "SettingPannel off" }, Play.Since(mark));
    }

    [Fact]
    public void ExitPromptClosesOnNoAndQuitsOnYes()
    {
        var game = Menu("click GameQuit.Exit");
        Assert.Equal("ExitPannel (on)", game.Value("GameQuit.ExitPannel"));
        // The rectangle line is logged just before ExitPannel on.
        Assert.Equal("AdMob medium rectangle shown", Engine.Log[^2]);
        int mark = Play.Mark();
        game.Then("click GameQuit.NO");
        Assert.Equal(new[] { "AdMob medium rectangle hidden", "ExitPannel off" }, Play.Since(mark));
        Assert.False(game.Over);
        mark = Play.Mark();
        // On Yes the rectangle is hidden and the application quits without an ExitPannel off line,
        // and the run is over.
        game.Then("click GameQuit.Exit", "click GameQuit.Yes");
        Assert.Equal(new[] { "AdMob medium rectangle shown", "ExitPannel on", "AdMob medium rectangle hidden", "application quit" }, Play.Since(mark));
        Assert.True(game.Over);
    }

    [Theory]
    [InlineData("Garage")]
    [InlineData("Play")]
    public void GarageAndPlayOpenTheGarageATenthOfASecondLater(string button)
    {
        // Both buttons log Loading_Pannel on and load Garage 0.1 seconds later.
        var game = Menu("click GameQuit." + button);
        Assert.Equal("Loading_Pannel on", Engine.Log.Last());
        game.LoadsAfter("Garage", 0.1f);
    }

    [Fact]
    public void BoughtRemoveAdsAndUnlockAllHideTheirButtons()
    {
        var game = Menu();
        // Both purchase flags are set mid-run, and one frame after the shop button is clicked all
        // five objects are off, the shop panel included.
        PlayerPrefs.SetInt("remove_ads", 1);
        PlayerPrefs.SetInt("Unlock_All", 1);
        game.Then("click GameQuit.Shop_Pannel", "wait 0.02");
        foreach (var button in new[] { "GameAds", "RemoveAdsGlow", "RemoveAds", "ShopButton", "ShopPannel" })
            Assert.EndsWith("(off)", game.Value("GameQuit." + button));
        Assert.Contains("ShopPannel off", Engine.Log);
    }

    [Fact]
    public void CrossPromotionOffersTheAppByWhetherItIsInstalled()
    {
        var game = Menu();
        // With the promoted app not installed, Play is shown; its button opens the store page
        // online, and offline it shows the notice and opens nothing.
        Assert.Equal(("Play (on)", "Try (off)"), (game.Value("Ads.Play"), game.Value("Ads.Try")));
        game.Then("click Ads.Play_Button");
        Assert.Equal("open URL https://play.google.com/store/apps/details?id=com.example.partnergame", Engine.Log.Last());
        game.Then("offline", "click Ads.Play_Button");
        Assert.Equal("InternetAvaliability (on)", game.Value("Ads.InternetAvaliability"));
        Assert.Single(Engine.Log, l => l.StartsWith("open URL"));
        // After the app is installed and a frame passes, Try replaces Play and StartPackage
        // launches it.
        game.Then("install com.example.partnergame", "wait 0.02", "click Ads.StartPackage com.example.partnergame");
        Assert.Equal(("Play (off)", "Try (on)"), (game.Value("Ads.Play"), game.Value("Ads.Try")));
        Assert.Equal("launch app com.example.partnergame", Engine.Log.Last());
    }

    [Fact]
    public void ClickSoundPlaysForThreeTenthsOfASecond()
    {
        // The garage's click button turns Sound on; it is still on at 0.28 seconds and off by
        // 0.32.
        var game = Menu("click GameQuit.Garage", "wait 0.2", "click ClickSound.Click");
        Assert.Equal("Sound on", Engine.Log.Last());
        game.Then("wait 0.28");
        Assert.Equal("Sound (on)", game.Value("ClickSound.Sound"));
        game.Then("wait 0.04");
        Assert.Equal("Sound (off)", game.Value("ClickSound.Sound"));
    }
}
