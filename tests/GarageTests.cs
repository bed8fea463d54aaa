/*
 * xUnit tests that drive the garage-scene scripts on the Engine simulator. Each test starts with
 * Engine.Reset, builds components through Engine.Wire and steps them with Engine.Frame, then reads
 * the results back from GameObject active flags, PlayerPrefs, static check flags and captured
 * console output. Helpers set up the garage as its scene opens, use reflection to read which
 * numbered objects are showing, and backdate the saved ad timestamps. PlayerPrefs, Console.Out and
 * the static flags are shared between calls, so each test first sets whatever values it later
 * asserts on.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GarageTests
{
    /// <summary>
    /// Swaps Console.Out for a StringWriter while act runs and returns everything written, which is
    /// how tests see ad and analytics messages. The finally restores the old writer even when act
    /// throws, so later output does not land in this buffer.
    /// </summary>
    static string Log(Action act)
    {
        var writer = new StringWriter();
        TextWriter old = Console.Out;
        Console.SetOut(writer);
        try { act(); } finally { Console.SetOut(old); }
        return writer.ToString();
    }

    // The numbers 1..5 whose object prefix+N is active, e.g. "2".
    static string On(object script, string prefix) => string.Concat(Enumerable.Range(1, 5)
        .Where(i => (script.GetType().GetField(prefix + i)?.GetValue(script) as GameObject)?.activeSelf == true));

    /// <summary>
    /// For bus n, each of the S, Car, R, P and L families must have only its object n active among
    /// 1..5, so On returns exactly "n". For example, AssertBus(g, 3) needs S3, Car3, R3, P3 and L3
    /// on and every other number off. For bus 1 no LOK object may show, because LOK1 is absent or
    /// inactive; On skips a missing field through the null-conditional.
    /// </summary>
    static void AssertBus(GarageCode g, int n)
    {
        foreach (string prefix in new[] { "S", "Car", "R", "P", "L" }) Assert.Equal(n.ToString(), On(g, prefix));
        Assert.Equal(n == 1 ? "" : n.ToString(), On(g, "LOK"));
    }

    // The garage as the scene opens it: bus 1 shown, the others hidden.
    static GarageCode Garage()
    {
        // Wire returns the component it was given, so the garage can be built and assigned in one
        // expression.
        GarageCode g = Engine.Wire(new GameObject("Garage").AddComponent<GarageCode>());
        // Hides numbers 2..5 of every family, including LOK, so only bus 1's set stays on. This
        // reflection read has no null check, so each of these fields must exist.
        foreach (string prefix in new[] { "S", "Car", "R", "P", "L", "LOK" })
            for (int i = 2; i <= 5; i++) ((GameObject)g.GetType().GetField(prefix + i).GetValue(g)).SetActive(false);
        // Hides the driver, cash and offline panels, which leaves Buses as the only panel up.
        g.DriverName.SetActive(false);
        g.Cash.SetActive(false);
        g.InternetAvaliability.SetActive(false);
        return g;
    }

    /// <summary>
    /// Concatenates the Car1..Car5 ints; "10000" means only Car1 is 1. This reading assumes each
    /// value is a single digit.
    /// </summary>
    static string Cars() => string.Concat(Enumerable.Range(1, 5).Select(i => PlayerPrefs.GetInt("Car" + i)));

    /// <summary>
    /// Writes both cooldown timestamps, HE for the rewarded video and HE1 for the static ad, as if
    /// each cooldown began the given number of seconds ago.
    /// </summary>
    static void SavedSecondsAgo(int seconds)
    {
        PlayerPrefs.SetString("HE", Convert.ToString(DateTime.Now.AddSeconds(-seconds)));
        PlayerPrefs.SetString("HE1", Convert.ToString(DateTime.Now.AddSeconds(-seconds)));
    }

    [Fact]
    public void G1_GarageBrowsesTheBusesAndItsPanels()
    {
        Engine.Reset();
        GarageCode g = Garage();
        // One frame runs before the first check so the components' per-frame code has run once.
        Engine.Frame();
        AssertBus(g, 1);

        // Each RightN is the button on bus N and moves to bus N+1; each LeftN moves back to bus
        // N-1.
        g.Right1(); AssertBus(g, 2);
        g.Right2(); AssertBus(g, 3);
        g.Right3(); AssertBus(g, 4);
        g.Right4(); AssertBus(g, 5);
        g.Left5(); AssertBus(g, 4);
        g.Left4(); AssertBus(g, 3);
        g.Left3(); AssertBus(g, 2);
        g.Left2(); AssertBus(g, 1);
        Engine.Frame();

        // While online, FreeCash swaps the Buses panel for Cash, and Close swaps them back.
        g.FreeCash();
        Assert.True(g.Cash.activeSelf);
        Assert.False(g.Buses.activeSelf);
        g.Close();
        Assert.True(g.Buses.activeSelf);
        Assert.False(g.Cash.activeSelf);

        g.Driver();
        Assert.True(g.DriverName.activeSelf);
        Assert.False(g.Buses.activeSelf);

        // Garage_Check starts true and Main_Check false, so Back must visibly flip both.
        GarageCheck.Garage_Check = true;
        MainMenuCheck.Main_Check = false;
        g.Back();
        // Back sets Main to 1 and writes 0 to Restart1, Garage and FMode.
        Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { "Main", "Restart1", "Garage", "FMode" }.Select(k => PlayerPrefs.GetInt(k)));
        Assert.True(MainMenuCheck.Main_Check);
        Assert.False(GarageCheck.Garage_Check || SelectModeCheck.Mode_Check || FreeModeCheck.FreeMode_Check);
        // Engine.Errors must stay empty, so none of the calls above reported an error.
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void GarageRingWrapsFromBusFiveToOneAndBack()
    {
        Engine.Reset();
        GarageCode g = Garage();
        Engine.Frame();

        // The ring wraps: Left1 on bus 1 shows bus 5, and Right5 returns to bus 1.
        g.Left1();
        AssertBus(g, 5);
        g.Right5();
        AssertBus(g, 1);
        g.Left1();
        AssertBus(g, 5);
    }

    [Fact]
    public void FreeCashOfflineShowsTheNoticeUntilClosed()
    {
        Engine.Reset();
        GarageCode g = Garage();
        Engine.Frame();
        // Reachability changes only after the first frame, so FreeCash is what sees the offline
        // state.
        Application.internetReachability = NetworkReachability.NotReachable;

        // Offline, FreeCash opens the InternetAvaliability notice instead of Cash and still hides
        // Buses; InternetClose restores Buses.
        g.FreeCash();
        Assert.True(g.InternetAvaliability.activeSelf);
        Assert.False(g.Buses.activeSelf);
        Assert.False(g.Cash.activeSelf);

        g.InternetClose();
        Assert.True(g.Buses.activeSelf);
        Assert.False(g.InternetAvaliability.activeSelf);
    }

    [Fact]
    public void G2_BuyingABusTakesItsPriceAndHidesItsBuyAndLock()
    {
        Engine.Reset();
        var shop = Engine.Wire(new GameObject("Shop").AddComponent<PlayerPrefPurchaseCarCode>());
        shop.NotEnoughCredit.SetActive(false);
        // With 1200 credits, bus 2 at 999 leaves 1200 - 999 = 201.
        PlayerPrefs.SetInt("P", 1200);
        Engine.Frame();

        shop.PurchaseCar2();
        Engine.Frame();

        Assert.Equal(201, PlayerPrefs.GetInt("P"));
        Assert.Equal(1, PlayerPrefs.GetInt("PURCar2"));
        Assert.False(shop.Buy2.activeSelf);
        Assert.False(shop.L2.activeSelf);
        // Bus 3 is still unbought, so its own Buy button and lock stay on.
        Assert.True(shop.Buy3.activeSelf && shop.L3.activeSelf);
        Assert.True(shop.Buses.activeSelf);
        Assert.False(shop.NotEnoughCredit.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void EachBusSellsAtExactlyItsPriceAndNotOneLess()
    {
        Engine.Reset();
        var shop = Engine.Wire(new GameObject("Shop").AddComponent<PlayerPrefPurchaseCarCode>());
        // Bus prices are 999, 1499, 1999 and 2499 for buses 2 to 5.
        foreach ((int n, int price) in new[] { (2, 999), (3, 1499), (4, 1999), (5, 2499) })
        {
            // Binds the PurchaseCarN method by name, so one loop body covers all four buses.
            var buy = (Action)Delegate.CreateDelegate(typeof(Action), shop, "PurchaseCar" + n);
            // One credit short: the balance is unchanged, no PURCar key is written, and the Buses
            // panel gives way to NotEnoughCredit.
            PlayerPrefs.SetInt("P", price - 1);
            buy();
            Assert.Equal(price - 1, PlayerPrefs.GetInt("P"));
            Assert.False(PlayerPrefs.HasKey("PURCar" + n));
            Assert.False(shop.Buses.activeSelf);
            Assert.True(shop.NotEnoughCredit.activeSelf);

            // The panels are restored by hand so the second attempt starts from the same screen as
            // the first.
            shop.Buses.SetActive(true);
            shop.NotEnoughCredit.SetActive(false);
            // The exact price is enough and leaves a balance of 0.
            PlayerPrefs.SetInt("P", price);
            buy();
            Assert.Equal(0, PlayerPrefs.GetInt("P"));
            Assert.Equal(1, PlayerPrefs.GetInt("PURCar" + n));
            Assert.True(shop.Buses.activeSelf);
            Assert.False(shop.NotEnoughCredit.activeSelf);
        }
    }

    [Fact]
    public void ABoughtBusKeepsItsBuyAndLockHiddenOnLaterFramesAndLoads()
    {
        Engine.Reset();
        GarageCode g = Garage();
        var shop = new GameObject("Shop").AddComponent<PlayerPrefPurchaseCarCode>();
        // The shop shares the garage's lock objects, so ring moves and purchase state act on the
        // same L2..L5.
        shop.L2 = g.L2; shop.L3 = g.L3; shop.L4 = g.L4; shop.L5 = g.L5;
        Engine.Wire(shop);
        PlayerPrefs.SetInt("P", 1000);
        Engine.Frame();
        shop.PurchaseCar2();
        Engine.Frame();

        g.Right1();                    // the ring shows bus 2 and its lock again
        Assert.True(g.L2.activeSelf);
        // After another frame L2 is hidden again, so a bought bus keeps its lock off after each
        // frame, not only at the moment of purchase.
        Engine.Frame();
        Assert.False(g.L2.activeSelf);
        Assert.False(shop.Buy2.activeSelf);
        // Bus 3 was not bought, so after moving to it both its lock and its Buy button show.
        g.Right2();
        Engine.Frame();
        Assert.True(g.L3.activeSelf && shop.Buy3.activeSelf);

        PlayerPrefPurchaseCarCode reloaded = null;
        // Engine.Scenes maps a scene name to a builder that runs on load; this one captures the
        // fresh shop that LoadLevel creates.
        Engine.Scenes["Garage"] = () => reloaded = Engine.Wire(new GameObject("Shop").AddComponent<PlayerPrefPurchaseCarCode>());
        Application.LoadLevel("Garage");
        Engine.Frame();
        Engine.Frame();
        // The reloaded shop reads PURCar2 from PlayerPrefs, so bus 2 shows neither Buy nor lock,
        // while bus 5 keeps both.
        Assert.False(reloaded.Buy2.activeSelf || reloaded.L2.activeSelf);
        Assert.True(reloaded.Buy5.activeSelf && reloaded.L5.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void G3_SelectingABusSavesItAndArmsTheChecks()
    {
        Engine.Reset();
        var shop = Engine.Wire(new GameObject("Shop").AddComponent<PlayerPrefPurchaseCarCode>());
        var garage = Engine.Wire(new GameObject("GarageCheck").AddComponent<GarageCheck>());
        var mode = Engine.Wire(new GameObject("ModeCheck").AddComponent<SelectModeCheck>());
        // With the Garage pref at 1, GarageCheck shows its panel on the first frame.
        PlayerPrefs.SetInt("Garage", 1);
        Engine.Frame();
        Assert.True(garage.GaragePannel.activeSelf);
        // Restart, Main_Check and FreeMode_Check are set beforehand so the changes Select1 makes
        // can be seen.
        PlayerPrefs.SetInt("Restart", 1);
        MainMenuCheck.Main_Check = true;
        FreeModeCheck.FreeMode_Check = true;

        // Select1 sets Car1 to 1 and Car2..Car5 to 0, keeps Restart at 1, sets Restart1 to 1,
        // clears the menu keys and arms the garage and mode checks.
        shop.Select1();
        Assert.Equal("10000", Cars());
        Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
        Assert.Equal(1, PlayerPrefs.GetInt("Restart1"));
        Assert.All(new[] { "Main", "Garage", "FMode", "SMode", "Level" }, k => Assert.Equal(0, PlayerPrefs.GetInt(k)));
        Assert.False(MainMenuCheck.Main_Check || FreeModeCheck.FreeMode_Check);
        Assert.True(GarageCheck.Garage_Check && SelectModeCheck.Mode_Check);
        // On the next frame the armed checks hide both the garage and the select-mode panels.
        Engine.Frame();
        Assert.False(garage.GaragePannel.activeSelf);
        Assert.False(mode.SModePannel.activeSelf);

        // Select4 moves the single 1 to Car4 and also writes 0 to Restart.
        shop.Select4();
        Assert.Equal("00010", Cars());
        Assert.Equal(0, PlayerPrefs.GetInt("Restart"));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// Builds the driver screen on top of Garage(). One panel object is shared by DriverPannel,
    /// GetandSetText and DriverNameAddition, and DriverPannel also gets the garage's Buses and
    /// DriverName. Only the text component goes through Wire, and the shared panel starts hidden.
    /// </summary>
    static (GarageCode, DriverPannel, GetandSetText, DriverNameAddition) DriverScreen()
    {
        GarageCode g = Garage();
        var panel = new GameObject("DriverNamePannel");
        var pannel = new GameObject("DriverPannel").AddComponent<DriverPannel>();
        pannel.Buses = g.Buses; pannel.DriverName = g.DriverName; pannel.Driver_Pannel = panel;
        var text = new GameObject("Text").AddComponent<GetandSetText>();
        text.DriverNamePannel = panel;
        var plus = new GameObject("Plus").AddComponent<DriverNameAddition>();
        plus.DriverPannel = panel;
        Engine.Wire(text);
        panel.SetActive(false);
        return (g, pannel, text, plus);
    }

    [Fact]
    public void G4_EnteringADriverNameSavesItAndShowsTheBuses()
    {
        Engine.Reset();
        // DriverPannel.check is static, so it is set to false before each driver test.
        DriverPannel.check = false;
        // A saved name together with D1 = 1 makes this a returning driver: the first frame shows
        // the name and keeps Buses up.
        PlayerPrefs.SetString("ShowName", "Ann");
        PlayerPrefs.SetInt("D1", 1);
        var (g, pannel, text, plus) = DriverScreen();
        Engine.Frame();
        Assert.Equal("Ann", text.ShowName.text);
        Assert.True(g.Buses.activeSelf);

        // Driver then Plus opens the name panel; Enter with "Bob" closes it and saves the name,
        // which shows after the next frame.
        g.Driver();
        plus.Plus();
        Assert.True(text.DriverNamePannel.activeSelf);
        text.DriverName.text = "Bob";
        text.Enter();
        Assert.False(text.DriverNamePannel.activeSelf);
        Engine.Frame();

        Assert.Equal("Bob", PlayerPrefs.GetString("ShowName"));
        Assert.Equal("Bob", text.ShowName.text);
        Assert.True(g.Buses.activeSelf);
        Assert.False(g.DriverName.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ANewDriverStartsAtTheNamePanelAndMayEnterAnEmptyName()
    {
        Engine.Reset();
        // With no ShowName and no D1, the first frame opens the name panel and hides Buses.
        DriverPannel.check = false;
        var (g, pannel, text, plus) = DriverScreen();
        Engine.Frame();
        Assert.Equal("", text.ShowName.text);
        Assert.True(pannel.Driver_Pannel.activeSelf);
        Assert.False(g.Buses.activeSelf);

        // Enter with an empty field still writes the ShowName key, sets D1 to 1 and returns to
        // Buses.
        text.Enter();
        Engine.Frame();
        Assert.True(PlayerPrefs.HasKey("ShowName"));
        Assert.Equal("", text.ShowName.text);
        Assert.Equal(1, PlayerPrefs.GetInt("D1"));
        Assert.False(pannel.Driver_Pannel.activeSelf);
        Assert.True(g.Buses.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void G5_TheCreditsShowTheSavedBalance()
    {
        Engine.Reset();
        // TScoreScript copies P into GFullScore each frame: "0" while the key is missing, "1200"
        // on the frame after it is set.
        var score = Engine.Wire(new GameObject("Score").AddComponent<TScoreScript>());
        Engine.Frame();
        Assert.Equal("0", score.GFullScore.text);
        PlayerPrefs.SetInt("P", 1200);
        Engine.Frame();
        Assert.Equal("1200", score.GFullScore.text);
    }

    /// <summary>
    /// Builds the rewarded-video button with unityID "unity" and hides its timer and not-available
    /// notice.
    /// </summary>
    static CreditVideoAdd Video()
    {
        var video = Engine.Wire(new GameObject("Video").AddComponent<CreditVideoAdd>());
        video.unityID = "unity";
        video.Timer.SetActive(false);
        video.AdNotAvaliable.SetActive(false);
        return video;
    }

    [Fact]
    public void G6_ARewardedVideoPaysFiftyAndStartsTheCooldown()
    {
        Engine.Reset();
        CreditVideoAdd video = Video();
        // A paid video adds 50, so 100 becomes 150.
        PlayerPrefs.SetInt("P", 100);
        Engine.Frame();

        string log = Log(() => { video.FiveStarButton(); Engine.Frame(); });
        Assert.Equal(150, PlayerPrefs.GetInt("P"));
        Assert.Contains("Analytics Unity_Video_Ad", log);
        Assert.Contains("Ad shown: rewardedVideo", log);
        Assert.True(PlayerPrefs.HasKey("HE"));
        Assert.True(video.Timer.activeSelf);
        Assert.False(video.AdNotAvaliable.activeSelf);
        // The cooldown is 10 seconds, so the display reads 0:10, or 0:9 if a second boundary
        // passed during the frame.
        Assert.Contains(video.RTime.text, new[] { "0:10", "0:9" });
        Assert.False(video.spin.activeSelf);

        video.FiveStarButton();        // locked while the cooldown runs
        Assert.Equal(150, PlayerPrefs.GetInt("P"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AFailedVideoShowsNotAvailable()
    {
        Engine.Reset();
        CreditVideoAdd video = Video();
        Engine.Frame();
        // Going offline after the first frame makes the next tap fail.
        Application.internetReachability = NetworkReachability.NotReachable;

        // A failed ad pays nothing, saves no HE timestamp, starts no timer and shows
        // AdNotAvaliable.
        string log = Log(() => { video.FiveStarButton(); Engine.Frame(); });
        Assert.True(video.AdNotAvaliable.activeSelf);
        Assert.Contains("Ad failed", log);
        Assert.DoesNotContain("Ad shown", log);
        Assert.False(PlayerPrefs.HasKey("HE"));
        Assert.False(video.Timer.activeSelf);

        // Back online, the button takes the next tap.
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        // The failed tap started no cooldown, so once online the very next tap shows an ad.
        Assert.Contains("Ad shown: rewardedVideo", Log(() => video.FiveStarButton()));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void CooldownsCountDownUnderTenSecondsThenShowFree()
    {
        Engine.Reset();
        CreditVideoAdd video = Video();
        // The static-ad button runs its own cooldown from HE1, which SavedSecondsAgo backdates
        // along with HE.
        var still = Engine.Wire(new GameObject("Static").AddComponent<CreditStaticAd>());
        Engine.Frame();

        // Three seconds into the 10-second cooldown: 10 - 3 = 7, so "0:7", or "0:6" if a second
        // boundary passes.
        SavedSecondsAgo(3);
        Engine.Frame();
        Assert.Contains(video.RTime.text, new[] { "0:7", "0:6" });
        Assert.Contains(still.RTime.text, new[] { "0:7", "0:6" });
        Assert.False(video.spin.activeSelf || still.spin.activeSelf);
        // A tap during the cooldown pays nothing, so P stays at its unset 0.
        video.FiveStarButton();
        Assert.Equal(0, PlayerPrefs.GetInt("P"));

        // Both 15 and 65 seconds are past the cooldown, so each button reads "Free" and shows its
        // spin object.
        foreach (int seconds in new[] { 15, 65 })
        {
            SavedSecondsAgo(seconds);
            Engine.Frame();
            Assert.Equal("Free", video.RTime.text);
            Assert.Equal("Free", still.RTime.text);
            Assert.True(video.spin.activeSelf && still.spin.activeSelf);
        }
        // Once the cooldown is over the tap pays again: 0 + 50.
        video.FiveStarButton();
        Assert.Equal(50, PlayerPrefs.GetInt("P"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void G7_AnInterstitialForCreditsPaysTwentyFiveAndStartsItsTimer()
    {
        Engine.Reset();
        // Instance is static, so it is cleared before this test makes its own manager.
        GambitAdsManager.Instance = null;
        var ads = new GameObject("Ads").AddComponent<GambitAdsManager>();
        // The interstitial unit id appears in the "Ad shown" log line.
        ads.admob_InterID = "inter";
        var still = Engine.Wire(new GameObject("Static").AddComponent<CreditStaticAd>());
        still.Timer.SetActive(false);
        // An interstitial pays 25, so 10 becomes 35.
        PlayerPrefs.SetInt("P", 10);
        Engine.Frame();

        string log = Log(() => { still.StaticAd_Button(); Engine.Frame(); });
        Assert.Equal(35, PlayerPrefs.GetInt("P"));
        Assert.Contains("Ad shown: interstitial inter", log);
        Assert.True(PlayerPrefs.HasKey("HE1"));
        Assert.True(still.Timer.activeSelf);
        Assert.Contains(still.RTime.text, new[] { "0:10", "0:9" });
        Assert.False(still.spin.activeSelf);
        Assert.Empty(Engine.Errors);
    }
}
