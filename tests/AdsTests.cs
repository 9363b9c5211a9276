/*
 * Checks how GambitAdsManager reacts to start-up timing, to the connection going on and off, and
 * to the remove_ads setting. Each test starts a game, replays scripted clicks, waits and
 * offline/online switches, and compares the engine log lines each batch adds. Batches are chained
 * on one game, so a state left by an earlier batch (offline, a destroyed banner, paid coins)
 * carries into the next one.
 */
using UnityEngine;
using Xunit;

public class AdsTests
{
    /// <summary>
    /// Marks the log before the actions and reads from that mark afterward, so an assertion sees
    /// only the lines this batch produced and none from start-up or earlier batches.
    /// </summary>
    static string[] After(Game game, params string[] actions)
    {
        int mark = Play.Mark();
        game.Then(actions);
        return Play.Since(mark);
    }

    [Fact]
    public void StartedOnlineAdsInitialiseOnceWithBannersAndAnInterstitial()
    {
        var game = Play.Start("wait 0.05");
        // The whole log is compared in order, so any extra, missing or reordered start-up line
        // fails this test, including the repeated medium-rectangle hide.
        Assert.Equal(new[] { "scene Loading loaded", "Unity Ads initialised", "AdMob initialised", "AdMob banner shown", "AdMob medium rectangle shown", "AdMob medium rectangle hidden", "AdMob medium rectangle hidden" }, Engine.Log);
        Assert.True(GambitAdsManager.Instance.interstitial.IsLoaded());
        Assert.True(GambitAdsManager.Instance.CheckInitialization());
    }

    [Fact]
    public void BannersShowAndHideOnlineAndTheSmallOneCanBeDestroyed()
    {
        var game = Play.Start("wait 0.2");
        Assert.Equal(new[] { "AdMob banner shown", "AdMob banner hidden", "AdMob medium rectangle shown", "AdMob medium rectangle hidden" },
            After(game, "click GambitAdsManager.ShowSmallAdmobBanner", "click GambitAdsManager.HideSmallAdmobBanner", "click GambitAdsManager.ShowLargeAdmobBanner", "click GambitAdsManager.HideLargeAdmobBanner"));
        // Offline, neither show logs anything, yet hiding the small banner still logs a line.
        Assert.Equal(new[] { "AdMob banner hidden" }, After(game, "offline", "click GambitAdsManager.ShowSmallAdmobBanner", "click GambitAdsManager.ShowLargeAdmobBanner", "click GambitAdsManager.HideSmallAdmobBanner"));
        // After the small banner is destroyed, these three steps log a single hide line and no
        // show line.
        Assert.Equal(new[] { "AdMob banner hidden" }, After(game, "online", "click GambitAdsManager.DestroySmallBanner", "click GambitAdsManager.ShowSmallAdmobBanner"));
    }

    [Fact]
    public void InterstitialsShowWhenLoadedAndTheCashOnePaysFirst()
    {
        var game = Play.Start("wait 0.2");
        Assert.Equal(new[] { "AdMob interstitial shown" }, After(game, "click GambitAdsManager.ShowInterstitial"));
        Assert.True(GambitAdsManager.Instance.interstitial.IsLoaded());
        // Offline, neither interstitial logs a line and the cash variant pays nothing. Back
        // online, the same call shows the ad and the balance goes from 0 to 100.
        Assert.Empty(After(game, "offline", "click GambitAdsManager.ShowInterstitial", "click GambitAdsManager.ShowInterstitial_Cash"));
        Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(new[] { "AdMob interstitial shown" }, After(game, "online", "click GambitAdsManager.ShowInterstitial_Cash"));
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void ChainsPreferTheirFirstAdAndFallBackToTheOther()
    {
        var game = Play.Start("wait 0.2");
        // While both networks are ready, UnityAdmob is expected to show the Unity video and
        // AdmobUnity the AdMob interstitial. Offline, neither chain logs a line.
        Assert.Equal(new[] { "Unity Ads video shown" }, After(game, "click GambitAdsManager.UnityAdmob"));
        Assert.Equal(new[] { "AdMob interstitial shown" }, After(game, "click GambitAdsManager.AdmobUnity"));
        Assert.Empty(After(game, "offline", "click GambitAdsManager.AdmobUnity", "click GambitAdsManager.UnityAdmob"));
    }

    [Fact]
    public void StartedOfflineTheFirstCallOnlineInitialisesAndALaterOneShows()
    {
        var game = Play.Start("offline", "wait 0.2");
        Assert.DoesNotContain(Engine.Log, l => l.Contains("initialised"));
        // After an offline start, neither a click made offline nor the first online UnityAdmob
        // logs a line. The first online ShowInterstitial initialises AdMob without showing
        // anything, and only the next click shows the ad.
        Assert.Empty(After(game, "click GambitAdsManager.ShowInterstitial", "online", "click GambitAdsManager.UnityAdmob"));
        var first = After(game, "click GambitAdsManager.ShowInterstitial");
        Assert.Contains("AdMob initialised", first);
        Assert.DoesNotContain("AdMob interstitial shown", first);
        Assert.Equal(new[] { "AdMob interstitial shown" }, After(game, "click GambitAdsManager.ShowInterstitial"));
    }

    [Fact]
    public void RemovedAdsShowNoAd()
    {
        var game = new Game();
        PlayerPrefs.SetInt("remove_ads", 1);
        game.Then("wait 0.2");
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("AdMob banner") || l.StartsWith("AdMob medium"));
        Assert.Null(GambitAdsManager.Instance.interstitial);
        var everyShow = new[] { "click GambitAdsManager.ShowSmallAdmobBanner", "click GambitAdsManager.ShowLargeAdmobBanner",
            "click GambitAdsManager.ShowInterstitial", "click GambitAdsManager.ShowInterstitial_Cash", "click GambitAdsManager.UnityAdmob", "click GambitAdsManager.AdmobUnity" };
        Assert.Empty(After(game, everyShow));
        Assert.Equal(0, PlayerPrefs.GetInt("Coins"));

        // Here remove_ads is set only after a normal start, so the show calls must read the flag
        // when they are called and not just at start-up.
        game = Play.Start("wait 0.2");
        PlayerPrefs.SetInt("remove_ads", 1);
        Assert.Empty(After(game, everyShow));
        Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
    }
}
