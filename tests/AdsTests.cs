/*
 * Exercises the ad manager and the cross-promotion banner through the engine stubs. Each scenario
 * starts from Engine.Reset, builds the component and advances frames, then checks three things:
 * the console lines that Log captures, PlayerPrefs values and Engine.Errors. The manager scenarios
 * cover online and offline starts, keeping one manager across a scene load, a remove_ads purchase
 * and the fallback from video to interstitial. The banner scenarios follow the five-second
 * rotation, the skipping of installed apps and the hiding of every panel when offline.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class AdsTests
{
    /// <summary>
    /// Package ids of the three promoted apps; StartBanner can mark any of them installed, and the
    /// expected OpenURL lines are built from them.
    /// </summary>
    const string CarDesign = "com.talmetro.car.design.mechanic.shop.apps";
    const string Racing = "com.talmetro.racing.ferocity.apps";
    const string Cargo = "com.lf.Cargo.Trailer.Transporter.free.apps";

    /// <summary>
    /// The ad unit ids are short markers, so the captured lines ("Banner load small", "Ad shown:
    /// interstitial inter") show which id each call used; unityID is non-empty unless a test passes
    /// one.
    /// </summary>
    static GambitAdsManager NewManager(string unityID = "1234567")
    {
        var ads = new GameObject("GambitAdsManager").AddComponent<GambitAdsManager>();
        ads.admob_AppID = "app";
        ads.admob_BannerID = "small";
        ads.admob_LargeBannerID = "large";
        ads.admob_InterID = "inter";
        ads.unityID = unityID;
        return ads;
    }

    /// <summary>
    /// Instance is cleared before the component is made, so the new manager does not meet a
    /// previous one as the first copy. Reachability is set before NewManager, so the manager
    /// already sees it in the following Engine.Frame.
    /// </summary>
    static GambitAdsManager StartManager(bool online, string unityID = "1234567")
    {
        Engine.Reset();
        GambitAdsManager.Instance = null;
        // Only the offline case writes reachability; the online case takes whatever value
        // Engine.Reset leaves.
        if (!online) Application.internetReachability = NetworkReachability.NotReachable;
        var ads = NewManager(unityID);
        Engine.Frame();
        return ads;
    }

    /// <summary>
    /// Console.Out, where the stub Debug writes, is swapped only while act runs and restored even
    /// if act throws. The text is split into trimmed, non-empty lines, so whole lines can be
    /// compared and a trailing carriage return does not matter.
    /// </summary>
    static string[] Log(Action act)
    {
        var old = Console.Out;
        var sw = new StringWriter();
        Console.SetOut(sw);
        try { act(); } finally { Console.SetOut(old); }
        return sw.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToArray();
    }

    [Fact]
    public void AdsManagerStartsOnlineAndShowsBannersInterstitialsAndVideo()
    {
        GambitAdsManager ads = null;
        // StartManager runs inside Log, so the lines from the first frame's start-up are captured
        // as well.
        var start = Log(() => ads = StartManager(true));
        Assert.Contains("Monetization initialised 1234567", start);
        Assert.Contains("MobileAds initialised app", start);
        Assert.Contains("Banner load small", start);
        Assert.Contains("Banner load large", start);
        // The large banner is loaded and hidden at start, so it appears only after
        // ShowLargeAdmobBanner.
        Assert.Contains("Banner hide large", start);
        Assert.True(ads.interstitial.IsLoaded());
        Assert.Same(ads, GambitAdsManager.Instance);

        var shown = Log(() =>
        {
            ads.ShowSmallAdmobBanner();
            ads.ShowLargeAdmobBanner();
            ads.HideLargeAdmobBanner();
            ads.HideSmallAdmobBanner();
            ads.ShowInterstitial();
            ads.ShowInterstitial2();
            ads.Show_Interstitial();
            ads.UnityAdmob();
            ads.AdmobUnity();
        });
        // Show_Interstitial and ShowInterstitial2 give the same interstitial line as
        // ShowInterstitial, UnityAdmob gives the video and AdmobUnity the interstitial.
        Assert.Equal(new[] { "Banner show small", "Banner show large", "Banner hide large", "Banner hide small",
            "Ad shown: interstitial inter", "Ad shown: interstitial inter", "Ad shown: interstitial inter",
            "Ad shown: video", "Ad shown: interstitial inter" }, shown);
        // Both counters end at 25 after this sequence; with remove_ads set the same calls leave
        // them at 0.
        Assert.Equal(25, PlayerPrefs.GetInt("P"));
        Assert.Equal(25, PlayerPrefs.GetInt("Diamond"));
        Assert.True(ads.interstitial.IsLoaded());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AdsManagerIsKeptAcrossASceneLoadAndASecondOneDestroysItself()
    {
        var first = StartManager(true);
        GambitAdsManager second = null;
        // The scene builder is registered before LoadLevel, so Engine.Run creates a second manager
        // while Instance still holds the first.
        Engine.Scenes["Menu"] = () => second = NewManager();
        Application.LoadLevel("Menu");
        var log = Log(() => Engine.Run(0.1f));

        // Assert.True and Assert.False on the components use the engine object's bool conversion,
        // which is false once an object is destroyed.
        Assert.True(first);
        Assert.True(first.gameObject.activeInHierarchy);
        Assert.Same(first, GambitAdsManager.Instance);
        Assert.NotNull(second);
        Assert.False(second);
        // No initialisation or banner lines: the kept manager does not start again after the load,
        // and the second one is gone before it starts anything.
        Assert.DoesNotContain(log, l => l.Contains("initialised") || l.StartsWith("Banner"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void OfflineAtStartLeavesEverythingUninitialisedAndShowsNothing()
    {
        GambitAdsManager ads = null;
        // Every call is made offline, and Engine.Run(1) gives time for any delayed work; an empty
        // log means nothing was initialised or shown.
        var log = Log(() =>
        {
            ads = StartManager(false);
            ads.ShowSmallAdmobBanner();
            ads.ShowLargeAdmobBanner();
            ads.ShowInterstitial();
            ads.Show_Interstitial();
            ads.UnityAdmob();
            Engine.Run(1);
        });

        Assert.Empty(log);
        Assert.Null(ads.smallBannerView);
        Assert.Null(ads.largeBannerView);
        Assert.Null(ads.interstitial);
        Assert.Equal(0, PlayerPrefs.GetInt("Diamond"));

        // Back online, the first request initialises the ads and the next one shows.
        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        log = Log(() => ads.ShowInterstitial());
        Assert.Contains("MobileAds initialised app", log);
        // The call that initialises shows nothing, so the ad shown by the next call must come from
        // that initialisation.
        Assert.DoesNotContain(log, l => l.StartsWith("Ad shown"));
        Assert.Equal(new[] { "Ad shown: interstitial inter" }, Log(() => ads.ShowInterstitial()));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void RemoveAdsStopsBannersAndInterstitials()
    {
        // Bought before the start: nothing is requested.
        Engine.Reset();
        GambitAdsManager.Instance = null;
        // The purchase is stored before the first frame, so start-up already sees it and creates
        // no banner or interstitial.
        PlayerPrefs.SetInt("remove_ads", 1);
        var ads = NewManager();
        var log = Log(() =>
        {
            Engine.Frame();
            ads.ShowSmallAdmobBanner();
            ads.ShowInterstitial();
        });
        Assert.DoesNotContain(log, l => l.StartsWith("Banner") || l.StartsWith("Ad shown"));
        Assert.Null(ads.smallBannerView);
        Assert.Null(ads.interstitial);

        // Bought after the ads loaded: nothing more is shown.
        ads = StartManager(true);
        // Set after StartManager has loaded the interstitial, so the ad stays loaded but none of
        // the show calls display anything or add rewards.
        PlayerPrefs.SetInt("remove_ads", 1);
        log = Log(() =>
        {
            ads.ShowSmallAdmobBanner();
            ads.ShowLargeAdmobBanner();
            ads.ShowInterstitial();
            ads.ShowInterstitial2();
            ads.Show_Interstitial();
        });
        Assert.Empty(log);
        Assert.True(ads.interstitial.IsLoaded());
        Assert.Equal(0, PlayerPrefs.GetInt("P"));
        Assert.Equal(0, PlayerPrefs.GetInt("Diamond"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void InterstitialIsShownOnceThenRequestedAgain()
    {
        var ads = StartManager(true);
        // The first interstitial is kept so the checks below can see it used up and replaced by a
        // new, loaded object.
        var first = ads.interstitial;
        var log = Log(() => ads.ShowInterstitial());
        Assert.Equal(new[] { "Ad shown: interstitial inter" }, log);
        Assert.False(first.IsLoaded());
        Assert.NotSame(first, ads.interstitial);
        Assert.True(ads.interstitial.IsLoaded());

        // Offline the next one is kept for later, then shown once back online.
        Application.internetReachability = NetworkReachability.NotReachable;
        Assert.Empty(Log(() => ads.ShowInterstitial()));
        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        Assert.Equal(new[] { "Ad shown: interstitial inter" }, Log(() => ads.ShowInterstitial()));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void UnityAdmobFallsBackToTheInterstitialWhenTheVideoIsNotReady()
    {
        GambitAdsManager ads = null;
        // With an empty unityID the start-up line would read "Monetization initialised " with a
        // trailing space; its absence shows the video service never started, so UnityAdmob must
        // fall back to the interstitial.
        var start = Log(() => ads = StartManager(true, unityID: ""));
        Assert.DoesNotContain("Monetization initialised ", start);

        var log = Log(() => ads.UnityAdmob());
        Assert.Equal(new[] { "Ad shown: interstitial inter" }, log);
        Assert.True(ads.interstitial.IsLoaded());
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// StreamVideo.Check is cleared so the tests can see the banner set it. The listed packages go
    /// into Engine.InstalledApps, which the stub's getLaunchIntentForPackage reads to report an app
    /// as installed.
    /// </summary>
    static ADSBanner StartBanner(params string[] installed)
    {
        Engine.Reset();
        StreamVideo.Check = false;
        Engine.InstalledApps.UnionWith(installed);
        return Engine.Wire(new GameObject("ADSBanner").AddComponent<ADSBanner>());
    }

    /// <summary>
    /// Steps whole frames until Time.time is at or past the target, so each check lands on the
    /// first frame beyond it.
    /// </summary>
    static void RunTo(float time)
    {
        while (Time.time < time) Engine.Frame();
    }

    /// <summary>
    /// Returns 0 if no panel is active, or the 1-based index of the single active one. For example,
    /// only ADS3 on gives on = {2} and a result of 3. It also fails if more than one panel is on or
    /// if any ADS object and its _B partner differ.
    /// </summary>
    static int Shown(ADSBanner b)
    {
        var pairs = new[] { (b.ADS1, b.ADS1_B), (b.ADS2, b.ADS2_B), (b.ADS3, b.ADS3_B) };
        var on = Enumerable.Range(0, 3).Where(i => pairs[i].Item1.activeSelf).ToArray();
        Assert.All(pairs, p => Assert.Equal(p.Item1.activeSelf, p.Item2.activeSelf));
        return on.Length == 0 ? 0 : Assert.Single(on) + 1;
    }

    [Fact]
    public void CrossPromotionRotatesEvery5SecondsAndOpensStorePages()
    {
        var banner = StartBanner();
        Engine.Frame();
        Assert.Equal(1, Shown(banner));
        Assert.True(StreamVideo.Check);

        // For i = 1 panel 1 must show at 4.9 s and panel 2 at 5.1 s; the loop continues to i = 4,
        // where panel 1 at 19.9 s gives way to panel 2 at 20.1 s.
        int[] order = { 1, 2, 3, 1, 2 };
        for (int i = 1; i < order.Length; i++)
        {
            RunTo(5 * i - 0.1f);
            Assert.Equal(order[i - 1], Shown(banner));
            RunTo(5 * i + 0.1f);
            Assert.Equal(order[i], Shown(banner));
        }

        // Game time: paused, the promotion stays.
        Time.timeScale = 0;
        // Ten seconds at timeScale 0 must not move the rotation, so panel 2 from 20.1 s is still
        // the one shown.
        Engine.Run(10);
        Assert.Equal(2, Shown(banner));
        Time.timeScale = 1;

        // Only the third store link carries a referrer parameter.
        var log = Log(() => { banner.CarWash(); banner.RacingFerocity(); banner.CarParking(); });
        Assert.Equal(new[] {
            "OpenURL https://play.google.com/store/apps/details?id=" + CarDesign,
            "OpenURL https://play.google.com/store/apps/details?id=" + Racing,
            "OpenURL https://play.google.com/store/apps/details?id=" + Cargo + "&referrer=utm_source=ralsarel" }, log);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void CrossPromotionSkipsInstalledApps()
    {
        // With the second app installed, panel 2 is skipped and the rotation runs 1, 3, 1.
        var banner = StartBanner(Racing);
        Engine.Frame();
        Assert.Equal(1, Shown(banner));
        RunTo(5.1f);
        Assert.Equal(3, Shown(banner));
        RunTo(10.1f);
        Assert.Equal(1, Shown(banner));

        // With the first app installed, the first panel shown is 2.
        banner = StartBanner(CarDesign);
        Engine.Frame();
        Assert.Equal(2, Shown(banner));

        // With all three installed, no panel ever shows and StreamVideo.Check is never set, even
        // after 12 s.
        banner = StartBanner(CarDesign, Racing, Cargo);
        Engine.Run(12);
        Assert.Equal(0, Shown(banner));
        Assert.False(StreamVideo.Check);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void CrossPromotionHidesAllOffline()
    {
        // Offline before the first frame, nothing is shown from the start.
        var banner = StartBanner();
        Application.internetReachability = NetworkReachability.NotReachable;
        Engine.Frame();
        Assert.Equal(0, Shown(banner));

        banner = StartBanner();
        Engine.Run(4);
        Assert.Equal(1, Shown(banner));
        // Going offline at 4 s hides panel 1 at the switch near 5 s, and no panel returns by 15.1
        // s.
        Application.internetReachability = NetworkReachability.NotReachable;
        RunTo(5.1f);
        Assert.Equal(0, Shown(banner));
        RunTo(15.1f);
        Assert.Equal(0, Shown(banner));
        Assert.Empty(Engine.Errors);
    }
}
