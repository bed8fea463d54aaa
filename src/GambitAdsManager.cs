/*
 * Wraps Google Mobile Ads banners and interstitials plus Unity Ads video behind one instance that
 * persists across scenes. Awake keeps the first instance and destroys later copies, and Start
 * initialises both SDKs only when some network route is reported. The AdMob show and hide methods
 * first require PlayerPrefs remove_ads to be 0 and a successful initialisation. Banners are
 * created and loaded up front; their load callbacks set bannerOnce and bannerOnce2, so later Show
 * and Hide calls act only on banners that have loaded.
 */
using System;
using UnityEngine;
using UnityEngine.Monetization;
using GoogleMobileAds.Api;

public class GambitAdsManager : MonoBehaviour
{
    public static GambitAdsManager Instance;

    public string admob_AppID;
    public string admob_InterID;
    public string admob_BannerID;
    public string admob_LargeBannerID;

    public string unityID;

    bool isInternetAvailable;
    bool isAdsInitialized;
    /// <summary>
    /// Set by the small banner's load callback; until then, show and hide calls skip the small
    /// banner.
    /// </summary>
    bool bannerOnce;
    /// <summary>
    /// Same for the large banner; its callback also uses the false state to hide the banner on its
    /// first load.
    /// </summary>
    bool bannerOnce2;

    public BannerView smallBannerView;
    public BannerView largeBannerView;
    public InterstitialAd interstitial;

    public bool unityTestAds;

    void Awake()
    {
        // Only the first instance survives scene loads; any later copy destroys its whole
        // GameObject.
        if (Instance != null)
        {
            Destroy(this.gameObject);
        }
        else
        {
            Instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }
    void Start()
    {
        bannerOnce = false;
        bannerOnce2 = false;

        // Without a connection nothing is requested here, and the first gated call retries through
        // CheckInitialization.
        if (IsInternetConnection())
        {
            InitializeAds();
        }
        else
        {
            isAdsInitialized = false;
        }

    }


    #region Ads Common Methods
    /// <summary>
    /// Returns true only when an earlier InitializeAds completed. Otherwise it starts a new attempt
    /// and returns false even if that attempt succeeds, so the caller's ad can only show on a later
    /// call.
    /// </summary>
    public bool CheckInitialization()
    {
        if (isAdsInitialized)
        {
            isAdsInitialized = true;
            return isAdsInitialized;
        }
        else
        {
            isAdsInitialized = false;
            InitializeAds();
            return false;
        }
    }
    /// <summary>
    /// Counts any reachability other than NotReachable as connected and caches the result in
    /// isInternetAvailable.
    /// </summary>
    public bool IsInternetConnection()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable ||
            Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
            Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            isInternetAvailable = true;
        }
        else
        {
            isInternetAvailable = false;
        }
        return isInternetAvailable;
    }
    /// <summary>
    /// Requests all three AdMob units right after initialising. If any step throws, the rest are
    /// skipped and isAdsInitialized stays false, so CheckInitialization tries again later.
    /// </summary>
    public void InitializeAds()
    {
        try
        {
            InitUnityAds();
            MobileAds.Initialize(admob_AppID);
            RequestBanner();
            RequestLargeBanner();
           RequestInterstitial();
            isAdsInitialized = true;

        }
        catch (Exception e)
        {

        }
    }
    #endregion



    #region Banner Ads
    //Admob Banner Methods
    private AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder().Build();
    }
    void RequestBanner()
    {
        // A nonzero remove_ads value skips creating the banner.
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            try
            {
                if (this.smallBannerView != null)
                {
                    this.smallBannerView.Destroy();
                }
                if (this.smallBannerView == null)
                {

                    // Standard banner size anchored top right; HandleAdLoaded marks it ready once
                    // loading finishes.
                    this.smallBannerView = new BannerView(this.admob_BannerID, AdSize.Banner, AdPosition.TopRight);
                    this.smallBannerView.OnAdLoaded += HandleAdLoaded;
                    this.smallBannerView.LoadAd(this.CreateAdRequest());
                }
            }
            catch (Exception e)
            {

            }

        }

    }
    void RequestLargeBanner()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            try
            {
                if (this.largeBannerView != null)
                {
                    this.largeBannerView.Destroy();
                }
                if (this.largeBannerView == null)
                {
                    this.largeBannerView = new BannerView(this.admob_LargeBannerID, AdSize.MediumRectangle, AdPosition.BottomLeft);
                    this.largeBannerView.OnAdLoaded += HandleLargeBannerAdLoaded;
                    this.largeBannerView.LoadAd(this.CreateAdRequest());
                    // Kept hidden so it appears only after ShowLargeAdmobBanner; the first load
                    // callback hides it again as well.
                    this.largeBannerView.Hide();
                }
            }
            catch (Exception e)
            {

            }
        }


    }
    public void ShowSmallAdmobBanner()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            if (IsInternetConnection() && CheckInitialization())
            {
                try
                {

                    // Does nothing until the load callback has fired.
                    if (bannerOnce)
                    {
                        this.smallBannerView.Show();
                    }
                }
                catch (Exception e)
                {

                }
            }

        }
    }
    public void HideSmallAdmobBanner()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            try
            {
                if (bannerOnce == true && CheckInitialization())
                {
                    this.smallBannerView.Hide();
                }
            }
            catch (Exception e)
            {

            }
        }
    }
    public void ShowLargeAdmobBanner()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            if (IsInternetConnection() && CheckInitialization())
            {
                try
                {
                    if (bannerOnce2)
                    {
                        this.largeBannerView.Show();
                    }
                }
                catch (Exception e)
                {

                }
            }
        }
    }
    public void HideLargeAdmobBanner()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            try
            {
                if (bannerOnce2 == true && CheckInitialization())
                {
                    this.largeBannerView.Hide();
                }
            }
            catch (Exception e)
            {

            }
        }
    }
    public void DestroySmallBanner()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            try
            {
                if (CheckInitialization())
                    smallBannerView.Destroy();
            }
            catch (Exception e)
            {

            }
        }
    }
    public void DestroyLargeBanner()
    {
    }
    #endregion

    #region Interstitial Ads
    void RequestInterstitial()
    {

        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            try
            {
                // Create an interstitial.


                interstitial = new InterstitialAd(admob_InterID);
                this.interstitial.LoadAd(this.CreateAdRequest());



            }
            catch (Exception e)
            {


            }
        }

    }
    /// <summary>
    /// When use Admob Interstital
    /// </summary>
    public void ShowInterstitial()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            if (IsInternetConnection() && CheckInitialization())
                try
                {


                    // A fresh interstitial is requested right after showing, replacing the shown
                    // object, so the next call has one loading.
                    if (interstitial.IsLoaded())
                    {

                        interstitial.Show();
                        RequestInterstitial();

                    }


                }
                catch (Exception e)
                {


                }



        }
    }
    public void ShowInterstitial2()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            if (IsInternetConnection() && CheckInitialization())
                try
                {


                    if (interstitial.IsLoaded())

                    {


                        interstitial.Show();
                        // Adds 25 to P after the ad is shown (for example, 40 becomes 65); nothing
                        // is added when no interstitial is loaded.
                        PlayerPrefs.SetInt("P", PlayerPrefs.GetInt("P") + 25);
                        RequestInterstitial();

                    }


                }
                catch (Exception e)
                {


                }



        }
    }

    public void Show_Interstitial()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            if (IsInternetConnection() && CheckInitialization())
                try
                {


                    if (interstitial.IsLoaded())

                    {

                        // Grants 25 Diamond before showing (for example, 100 becomes 125), and
                        // only when an interstitial is loaded.
                        PlayerPrefs.SetInt("Diamond", PlayerPrefs.GetInt("Diamond") + 25);
                        interstitial.Show();
                        RequestInterstitial();
                    }


                }
                catch (Exception e)
                {


                }


        }
    }

    #endregion

    #region Address event Methods
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        bannerOnce = true;


    }
    /// <summary>
    /// On the first load bannerOnce2 is still false, so the banner is hidden; later loads leave its
    /// visibility alone.
    /// </summary>
    public void HandleLargeBannerAdLoaded(object sender, EventArgs args)
    {

        if (!bannerOnce2)
        {
            largeBannerView.Hide();
        }
        bannerOnce2 = true;

    }


    #region Unity Video ADS 
    //Unity Video ADS

    // Initialize the SDK
    public void InitUnityAds()
    {


        // unityTestAds is passed as the Unity Ads test-mode flag.
        Monetization.Initialize(unityID, unityTestAds);


    }
    public void ShowUnityVideo()
    {

        try
        {



            // Shows the video placement only when Unity Ads reports it ready; the cast check skips
            // content that is not a ShowAdPlacementContent.
            if (Monetization.IsReady("video"))
            {
                ShowAdPlacementContent ad = Monetization.GetPlacementContent("video") as ShowAdPlacementContent;
                if (ad != null)
                {
                    ad.Show();

                }
            }


        }
        catch (Exception e)
        {

        }

    }

    #endregion

    /// <summary>
    /// Prefers the Unity video and falls back to the AdMob interstitial. It checks neither
    /// connection nor initialisation itself, although ShowInterstitial does.
    /// </summary>
    public void UnityAdmob()
    {
        try
        {
            if (Monetization.IsReady("video"))
            {
                ShowAdPlacementContent ad = Monetization.GetPlacementContent("video") as ShowAdPlacementContent;
                if (ad != null)
                {
                    ad.Show();

                }
            }
            else if (interstitial.IsLoaded())
            {
                ShowInterstitial();
            }


        }
        catch (Exception e)
        {

        }


    }
    /// <summary>
    /// Reverse priority: AdMob interstitial first, then the Unity video, and only with a connection
    /// and completed initialisation.
    /// </summary>
    public void AdmobUnity()
    {
        if (IsInternetConnection() && CheckInitialization())
        {
            if (interstitial != null && interstitial.IsLoaded())
            {
                ShowInterstitial();
            }
            else
            {
                ShowUnityVideo();
            }
        }

    }

    #endregion
}
