/*
 * Runs the garage by clicking GarageCode and its ad counters, then reads on/off states, quoted
 * texts and saved PlayerPrefs values. AssertShows checks that exactly one car is on, together with
 * its specification and paint panel, the buy button and ad offer that belong to it, and its price.
 * Coins come from won level-2 races, from values set directly, or from rewarded videos whose
 * outcome is scripted with ad skip and ad fail. Rewarded backdates the saved reward time, so the
 * free-coins cooldown can be tested without waiting.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GarageTests
{
    /// <summary>
    /// Indexed by car. Car 0 has no entry because AssertShows reads a price only for cars above 0.
    /// </summary>
    static readonly string[] Prices = { null, "5000", "8000", "12000", "15000" };

    /// <summary>
    /// game.Value gives an object's label ending in (on) or (off), or a text in quotes. Car 0 has
    /// no buy button, car 1 alone shows the five-ad offer and car 4 alone the twelve-ad offer.
    /// </summary>
    static void AssertShows(Game game, int car)
    {
        foreach (var part in new[] { "Cars", "Cars_Specification", "PaintPannels" })
            for (int i = 0; i < 5; i++)
                Assert.Equal(i == car, game.Value("GarageCode." + part + "." + i).EndsWith("(on)"));
        Assert.Equal(car > 0, game.Value("GarageCode.BuyButton").EndsWith("(on)"));
        Assert.Equal(car == 1, game.Value("GarageCode.RewardedAds").EndsWith("(on)"));
        Assert.Equal(car == 4, game.Value("GarageCode.RewardedAds12").EndsWith("(on)"));
        if (car > 0)
            Assert.Equal("\"" + Prices[car] + "\"", game.Value("GarageCode.Car_Coins"));
    }

    [Fact]
    public void BrowsingRoundBothWaysShowsEachCarWithItsPriceAndOffers()
    {
        // Car_Right goes 1, 2, 3, 4 and wraps to 0, and Car_Left goes 4 down to 0, so browsing
        // wraps both ways over five cars.
        var game = new Game().Garage();
        AssertShows(game, 0);
        foreach (var car in new[] { 1, 2, 3, 4, 0 })
            AssertShows(game.Then("click GarageCode.Car_Right"), car);
        foreach (var car in new[] { 4, 3, 2, 1, 0 })
            AssertShows(game.Then("click GarageCode.Car_Left"), car);
    }

    [Fact]
    public void CoinsWonInRacesBuyCar2AndItsBuyButtonStaysHidden()
    {
        // Six level-2 wins give 6000 coins, 1000 each. Car 1 costs 5000, so once CarPurchased
        // confirms the buy, 1000 coins remain and Car2_Check is 1.
        var game = Play.Start("wait 0.2");
        for (int race = 0; race < 6; race++)
            game.WinLevel2();
        Assert.Equal(6000, PlayerPrefs.GetInt("Coins"));
        game.Garage().Then("click GarageCode.Car_Right", "click GarageCode.Buy");
        Assert.Equal("PurchasedCarPannel (on)", game.Value("GarageCode.PurchasedCarPannel"));
        game.Then("click GarageCode.CarPurchased");
        Assert.Equal((1000, 1), (PlayerPrefs.GetInt("Coins"), PlayerPrefs.GetInt("Car2_Check")));
        Assert.Equal("PurchasedCarPannel (off)", game.Value("GarageCode.PurchasedCarPannel"));
        // Coming back to the bought car from either side keeps its buy button hidden.
        game.Then("click GarageCode.Car_Right", "click GarageCode.Car_Left");
        Assert.Equal("BuyButton (off)", game.Value("GarageCode.BuyButton"));
        game.Then("click GarageCode.Car_Left", "click GarageCode.Car_Right");
        Assert.Equal("BuyButton (off)", game.Value("GarageCode.BuyButton"));
    }

    [Fact]
    public void ShortOfCoinsTheBuyOffersFreeCashOnlineAndAlertsOffline()
    {
        // With no coins, Car_Left reaches car 4, priced 15000. Online, Buy opens FreeCash instead
        // of the purchase panel.
        var game = new Game().Garage().Then("click GarageCode.Car_Left", "click GarageCode.Buy");
        Assert.Equal("FreeCash (on)", game.Value("GarageCode.FreeCash"));
        Assert.Equal("PurchasedCarPannel (off)", game.Value("GarageCode.PurchasedCarPannel"));
        // Offline, Buy plays RedAlert on the buy button instead, and Car5_Check stays 0.
        game.Then("click GarageCode.FreeCash_Close", "offline", "click GarageCode.Buy");
        Assert.Equal("BuyButton plays animation RedAlert", Engine.Log.Last());
        Assert.Equal("FreeCash (off)", game.Value("GarageCode.FreeCash"));
        Assert.Equal(0, PlayerPrefs.GetInt("Car5_Check"));
    }

    [Fact]
    public void PaintPanelTabsAndColourLocks()
    {
        var game = new Game().Garage();
        // Coins are set to 900 so one 800 colour is affordable and a second one is not.
        PlayerPrefs.SetInt("Coins", 900);
        game.Then("click GarageCode.Paint");
        Assert.Equal(("Paint_Pannel (on)", "PaintPannels[0] (on)"), (game.Value("GarageCode.Paint_Pannel"), game.Value("GarageCode.PaintPannels.0")));
        // After another Paint click and Rims_Click, the rims panel is the one shown and both paint
        // panels are off.
        game.Then("click GarageCode.Paint", "click GarageCode.Rims_Click");
        Assert.Equal(("Paint_Pannel (off)", "Rims_Pannel (on)", "Paint_Pannel1 (off)"), (game.Value("GarageCode.Paint_Pannel"), game.Value("GarageCode.Rims_Pannel"), game.Value("GarageCode.Paint_Pannel1")));
        game.Then("click GarageCode.Car_Right", "click GarageCode.Car_Right", "click GarageCode.Paint");
        Assert.Equal(("Paint_Pannel (on)", "PaintPannels[2] (on)"), (game.Value("GarageCode.Paint_Pannel"), game.Value("GarageCode.PaintPannels.2")));
        // On car 2, Car3_Lock7 asks 800 through BuyColorPannel. Confirming spends it (900 to 100),
        // saves colour 7 as Car3_L1 and marks U_Car3_L7. Car3_PaintLocks index 4 then goes off
        // while index 5 stays on.
        game.Then("click GarageCode.Paint_Click", "click GarageCode.Car3_Lock7");
        Assert.Equal(("Rims_Pannel (off)", "Paint_Glow (on)"), (game.Value("GarageCode.Rims_Pannel"), game.Value("GarageCode.Paint_Glow")));
        Assert.Equal(("\"800\"", "BuyColorPannel (on)"), (game.Value("GarageCode.Cash_Prices"), game.Value("GarageCode.BuyColorPannel")));
        game.Then("click GarageCode.Check_Locks_Yes", "wait 0.02");
        Assert.Equal((100, 7, 1), (PlayerPrefs.GetInt("Coins"), PlayerPrefs.GetInt("Car3_L1"), PlayerPrefs.GetInt("U_Car3_L7")));
        Assert.Equal("Car3_PaintLocks[4] (off)", game.Value("GarageCode.Car3_PaintLocks.4"));
        Assert.Equal("Car3_PaintLocks[5] (on)", game.Value("GarageCode.Car3_PaintLocks.5"));

        // With only 100 coins, Lock8 opens FreeCash and stays locked. Closing FreeCash also closes
        // the buy dialog, Lock9 opens the dialog again and No closes it.
        game.Then("click GarageCode.Car3_Lock8", "click GarageCode.Check_Locks_Yes");
        Assert.Equal(("FreeCash (on)", 100, 0), (game.Value("GarageCode.FreeCash"), PlayerPrefs.GetInt("Coins"), PlayerPrefs.GetInt("U_Car3_L8")));
        game.Then("click GarageCode.FreeCash_Close");
        Assert.Equal("BuyColorPannel (off)", game.Value("GarageCode.BuyColorPannel"));
        game.Then("click GarageCode.Car3_Lock9");
        Assert.Equal("BuyColorPannel (on)", game.Value("GarageCode.BuyColorPannel"));
        game.Then("click GarageCode.Buy_ColorPannel_No");
        Assert.Equal("BuyColorPannel (off)", game.Value("GarageCode.BuyColorPannel"));

        // On car 1, Car2_Color11 saves 11 as Car2_L1. After Changecolor 4, carBody 1 reads black
        // and carBody 0 white.
        game.Then("click GarageCode.Car_Left", "click GarageCode.Paint", "click GarageCode.Car2_Color11", "click GarageCode.Changecolor 4");
        Assert.Equal(11, PlayerPrefs.GetInt("Car2_L1"));
        Assert.Equal("RGBA(0, 0, 0, 1)", game.Value("GarageCode.carBody.1.color"));
        Assert.Equal("RGBA(1, 1, 1, 1)", game.Value("GarageCode.carBody.0.color"));
    }

    [Fact]
    public void InfoPanelsOpenAndClose()
    {
        var game = new Game().Garage();
        // Three buttons share CommingSoonPannel, and each pair must open its panel and then close
        // it.
        foreach (var (open, close, panel) in new[] { ("UpGrades", "CloseCommingSoonPannel", "CommingSoonPannel"), ("Modification", "CloseCommingSoonPannel", "CommingSoonPannel"),
            ("Wheels", "CloseCommingSoonPannel", "CommingSoonPannel"), ("ErrorMessageShown", "ErrorMessageClose", "ErrorMessagePannel"), ("PurchaseCarFirstShown", "PurchaseCarFirstClose", "PurchaseCarFirst") })
        {
            game.Then("click GarageCode." + open);
            Assert.Equal(panel + " (on)", game.Value("GarageCode." + panel));
            game.Then("click GarageCode." + close);
            Assert.Equal(panel + " (off)", game.Value("GarageCode." + panel));
        }
        // Online, Free_Cash opens its panel. Offline, it shows InternetAvaliability instead, which
        // Internet_Avaliability closes.
        game.Then("click GarageCode.Free_Cash");
        Assert.Equal("FreeCash_Pannel (on)", game.Value("GarageCode.FreeCash_Pannel"));
        game.Then("offline", "click GarageCode.Free_Cash");
        Assert.Equal("InternetAvaliability (on)", game.Value("GarageCode.InternetAvaliability"));
        game.Then("click GarageCode.Internet_Avaliability");
        Assert.Equal("InternetAvaliability (off)", game.Value("GarageCode.InternetAvaliability"));
    }

    [Fact]
    public void BackReturnsToTheMenuAndNextTakesTheCarOnShow()
    {
        // Back_MainMenu loads the Loading scene within 0.02 s.
        var game = new Game().Garage().Then("click GarageCode.Back_MainMenu", "wait 0.02");
        Assert.Equal("scene Loading loaded", Engine.Log.Last(l => l.StartsWith("scene")));
        // After two Car_Left steps, Next saves 4 as Choose_Cars. Scene 1 then loads 0.1 s later
        // with Levels 1 and both CLevel and StartRace at 0.
        game.Garage().Then("click GarageCode.Car_Left", "click GarageCode.Car_Left", "click GarageCode.Next");
        Assert.Equal(4, PlayerPrefs.GetInt("Choose_Cars"));
        game.LoadsAfter("Scene 1", 0.1f);
        Assert.Equal((1, 0, 0), (PlayerPrefs.GetInt("Levels"), PlayerPrefs.GetInt("CLevel"), PlayerPrefs.GetInt("StartRace")));
    }

    [Fact]
    public void FiveFinishedAdsUnlockCar2()
    {
        // Skipped and failed ads add nothing, so DisplayAds stays 0. Offline, ShowAd opens
        // InternetAvaliability.
        var game = new Game().Garage().Then("click GarageCode.Car_Right", "wait 0.02", "ad skip", "click RewardedAdsCounter.ShowAd", "ad fail", "click RewardedAdsCounter.ShowAd", "wait 0.02");
        Assert.Equal(0, PlayerPrefs.GetInt("DisplayAds"));
        game.Then("offline", "click RewardedAdsCounter.ShowAd", "online");
        Assert.Equal("InternetAvaliability (on)", game.Value("GarageCode.InternetAvaliability"));
        // The first finished ad shows 1/5, and with no coins Buy still opens FreeCash.
        game.Then("click RewardedAdsCounter.ShowAd", "wait 0.05", "click GarageCode.Buy", "wait 0.05");
        Assert.Equal(("FreeCash (on)", "\"1/5\""), (game.Value("GarageCode.FreeCash"), game.Value("RewardedAdsCounter.Show_Watch_Ads")));
        for (int view = 2; view <= 4; view++)
        {
            game.Then("click RewardedAdsCounter.ShowAd", "wait 0.02");
            Assert.Equal("\"" + view + "/5\"", game.Value("RewardedAdsCounter.Show_Watch_Ads"));
        }
        int mark = Play.Mark();
        // The fifth finished view sets UnLock_Car2 and hides the offer, the buy button and
        // UnlockAllCars. Text_, Button and Counter are switched off within that step.
        game.Then("click RewardedAdsCounter.ShowAd", "wait 0.2");
        Assert.Equal(1, PlayerPrefs.GetInt("UnLock_Car2"));
        Assert.Equal(("RewardedAds (off)", "BuyButton (off)", "UnlockAllCars (off)"), (game.Value("GarageCode.RewardedAds"), game.Value("GarageCode.BuyButton"), game.Value("GarageCode.UnlockAllCars")));
        Assert.Subset(Play.Since(mark).ToHashSet(), new[] { "Text_ off", "Button off", "Counter off" }.ToHashSet());
        // On car 4, the twelve-ad counter is fully shown and does not read the five-ad count of
        // 4/5. Back on car 1, the unlocked car shows with no buy button or ad offer.
        game.Then("click GarageCode.Car_Left", "click GarageCode.Car_Left");
        Assert.Equal("RewardedAds12 (on)", game.Value("GarageCode.RewardedAds12"));
        Assert.Equal(("Button (on)", "Text_ (on)", "Counter (on)"), (game.Value("RewardedAdsCounter12.Button"), game.Value("RewardedAdsCounter12.Text_"), game.Value("RewardedAdsCounter12.Counter")));
        Assert.NotEqual("\"4/5\"", game.Value("RewardedAdsCounter12.Show_Watch_Ads"));
        game.Then("click GarageCode.Car_Right", "click GarageCode.Car_Right");
        Assert.Equal(("BuyButton (off)", "RewardedAds (off)"), (game.Value("GarageCode.BuyButton"), game.Value("GarageCode.RewardedAds")));
        Assert.Equal("Cars[1] (on)", game.Value("GarageCode.Cars.1"));
    }

    [Fact]
    public void TwelveFinishedAdsUnlockCar5()
    {
        var game = new Game().Garage().Then("click GarageCode.Car_Left", "wait 0.02");
        // Eleven finished views count 1/12 up to 11/12. A skipped twelfth leaves DisplayAds12 at
        // 11 and car 5 locked, and the next finished view unlocks it.
        for (int view = 1; view <= 11; view++)
        {
            game.Then("click RewardedAdsCounter12.ShowAd", "wait 0.02");
            Assert.Equal("\"" + view + "/12\"", game.Value("RewardedAdsCounter12.Show_Watch_Ads"));
        }
        game.Then("ad skip", "click RewardedAdsCounter12.ShowAd", "wait 0.02");
        Assert.Equal((11, 0), (PlayerPrefs.GetInt("DisplayAds12"), PlayerPrefs.GetInt("UnLock_Car5")));
        int mark = Play.Mark();
        game.Then("click RewardedAdsCounter12.ShowAd", "wait 0.2");
        Assert.Equal(1, PlayerPrefs.GetInt("UnLock_Car5"));
        Assert.Equal(("RewardedAds12 (off)", "BuyButton (off)"), (game.Value("GarageCode.RewardedAds12"), game.Value("GarageCode.BuyButton")));
        Assert.Subset(Play.Since(mark).ToHashSet(), new[] { "Text_ off", "Button off", "Counter off" }.ToHashSet());
        // Browsing away and back keeps car 4's buy button and ad offer hidden.
        game.Then("click GarageCode.Car_Left", "click GarageCode.Car_Right");
        Assert.Equal(("BuyButton (off)", "RewardedAds12 (off)"), (game.Value("GarageCode.BuyButton"), game.Value("GarageCode.RewardedAds12")));
    }

    /// <summary>
    /// Saves the current time minus ago under HE, the value the free-coins timer counts its 30 s
    /// cooldown from in these tests.
    /// </summary>
    static void Rewarded(TimeSpan ago) => PlayerPrefs.SetString("HE", Convert.ToString(DateTime.Now - ago));

    [Fact]
    public void FreeCoinsVideoPaysAndCoolsDownFor30Seconds()
    {
        // A finished free-coins video pays 250 and starts the cooldown timer. A click during the
        // cooldown neither pays nor reaches Unity Ads.
        var game = new Game().Garage().Then("click CreditVideoAdd.FiveStarButton", "wait 0.02");
        Assert.Equal(250, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("Timer (on)", game.Value("CreditVideoAdd.Timer"));
        // The saved time keeps whole seconds, so the label may already be a second on.
        Assert.Contains(game.Value("CreditVideoAdd.RTime"), new[] { "\"0:30\"", "\"0:29\"" });
        int mark = Play.Mark();
        game.Then("click CreditVideoAdd.FiveStarButton", "wait 0.02");
        Assert.Equal(250, PlayerPrefs.GetInt("Coins"));
        Assert.DoesNotContain(Play.Since(mark), l => l.StartsWith("Unity Ads"));
        // Backdated by 12 s the label reads 0:18, and backdated by 31 s it reads Free with spin
        // on. A skipped video then pays nothing.
        Rewarded(TimeSpan.FromSeconds(12));
        game.Then("wait 0.02");
        Assert.Contains(game.Value("CreditVideoAdd.RTime"), new[] { "\"0:18\"", "\"0:17\"" });
        Rewarded(TimeSpan.FromSeconds(31));
        game.Then("wait 0.02");
        Assert.Equal(("\"Free\"", "spin (on)"), (game.Value("CreditVideoAdd.RTime"), game.Value("CreditVideoAdd.spin")));
        game.Then("ad skip", "click CreditVideoAdd.FiveStarButton", "wait 0.02");
        Assert.Equal(250, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("Unity Ads rewardedVideo shown: Skipped", Engine.Log.Last(l => l.StartsWith("Unity Ads")));
    }

    [Fact]
    public void FreeCoinsFailOfflineAndStayFreeAMinuteAfterTheReward()
    {
        // Offline, the click logs Ad failed without any rewarded video line and pays nothing.
        var game = new Game().Garage().Then("offline", "click CreditVideoAdd.FiveStarButton", "wait 0.1");
        Assert.Equal("log: Ad failed", Engine.Log.Last());
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Unity Ads rewardedVideo"));
        Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
        // A reward 75 s ago leaves the label at Free once online, and the next click pays 250 at
        // once.
        Rewarded(TimeSpan.FromSeconds(75));
        game.Then("online", "wait 0.02");
        Assert.Equal("\"Free\"", game.Value("CreditVideoAdd.RTime"));
        game.Then("click CreditVideoAdd.FiveStarButton");
        Assert.Equal(250, PlayerPrefs.GetInt("Coins"));
    }
}
