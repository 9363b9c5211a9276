/*
 * Persistent singleton that wraps AdMob banners and interstitials plus Unity Ads videos for the
 * rest of the game. Awake keeps the first instance across scene loads and destroys later copies,
 * and Start initializes both networks when a connection is reachable. Show and hide calls first
 * check the remove_ads pref and initialization, and CheckInitialization retries InitializeAds
 * whenever an earlier attempt did not finish. Banners are shown or hidden only after their load
 * callbacks have set bannerOnce or bannerOnce2. Each interstitial that is shown is replaced right
 * away by a new request. Many SDK calls sit in try blocks with empty catches, so a failure is
 * dropped silently.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;


public class GambitAdsManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake; callers such as GameQuit reach the manager through this field.
    /// </summary>
    public static GambitAdsManager Instance;

    //-------------------------------------Admob Ids------------------------
    public string admob_AppID;

    public string admob_InterID;

    public string admob_BannerID;

    public string admob_LargeBannerID;
    
    //------------------------------------Unity Ids-------------------------
    public string unityID;


    //-----------------------------------local bools------------------------
    bool isInternetAvailable;

    /// <summary>
    /// True only after InitializeAds has run every step without an exception; CheckInitialization
    /// reads it to decide whether to retry.
    /// </summary>
    bool isAdsInitialized;

    /// <summary>
    /// Set by HandleAdLoaded once the small banner has loaded; the small banner's Show and Hide do
    /// nothing until then. Start resets it to false.
    /// </summary>
    bool bannerOnce;

    /// <summary>
    /// The large banner's counterpart to bannerOnce, set by HandleLargeBannerAdLoaded and checked
    /// before the large banner is shown or hidden.
    /// </summary>
    bool bannerOnce2;

    
    //-----------------------------------banners---------------------
    public BannerView smallBannerView;

    public BannerView largeBannerView;





    //----------------------------------interstitials.---------------
    public InterstitialAd interstitial;





    //-----------------------------------Unity test variable----------------
    public bool unityTestAds;
    /// <summary>
    /// The first instance registers itself and survives scene loads. Any later instance destroys
    /// its own GameObject, so Instance keeps pointing at the original.
    /// </summary>
    void Awake()
    {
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
    /// <summary>
    /// The flags are reset before any load callback can arrive. With no connection, ads stay
    /// uninitialized, and the next show or hide call that reaches CheckInitialization attempts
    /// initialization.
    /// </summary>
    void Start()
    {
        bannerOnce = false;
        bannerOnce2 = false;
        if (IsInternetConnection())
        {
            InitializeAds();

        }
        else
        {
            isAdsInitialized = false;
        }
    }
    /// <summary>
    /// Returns true when ads are initialized. Otherwise it calls InitializeAds as a retry but still
    /// returns false, so the caller skips this show or hide and only a later call can succeed.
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
    /// Maps Unity's reachability state to a bool: NotReachable gives false, and carrier data or a
    /// local network give true. The result is also cached in isInternetAvailable.
    /// </summary>
    public bool IsInternetConnection()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            isInternetAvailable = false;
        }
        else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            isInternetAvailable = true;
        }
        else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            isInternetAvailable = true;
        }

        return isInternetAvailable;
    }

    //--------------------------------------------------------ADMOB ADS--------------------------------------------------
    //Initializing both unity and admob ads
    public void InitializeAds()
    {
        // Unity Ads starts first, then AdMob initializes and the banner and interstitial requests
        // go out. If any step throws, the rest are skipped and isAdsInitialized is not set, so a
        // later CheckInitialization repeats the whole sequence, including steps that had already
        // run.
        try
        {
            InitUnityAds();

            MobileAds.Initialize(admob_AppID);
            RequestBanner();
            RequestLargeBanner();

            RequestInterstitial();

            isAdsInitialized = true;
        }
        catch (Exception)
        {
        }
    }

    //Create ad requests
    AdRequest CreateAdRequest()
    {
        // Each AdMob load uses a fresh request with the builder's default options.
        return new AdRequest.Builder().Build();

    }
    private void RequestBanner()
    {
        // Any non-zero remove_ads value skips banner creation entirely.
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            try
            {
                if (smallBannerView != null)
                {
                    smallBannerView.Destroy();
                }
                if (smallBannerView == null)
                {
                    // Standard-size banner anchored at the top. Its OnAdLoaded handler sets
                    // bannerOnce, which gates every later Show and Hide of this banner.
                    smallBannerView = new BannerView(admob_BannerID, AdSize.Banner, AdPosition.Top);
                    smallBannerView.OnAdLoaded += HandleAdLoaded;
                    smallBannerView.LoadAd(this.CreateAdRequest());
                }
            }
            catch (Exception)
            {
            }
        }

    }
    private void RequestLargeBanner()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            try
            {
                if (largeBannerView != null)
                {
                    largeBannerView.Destroy();
                }
                if (largeBannerView == null)
                {
                    // Medium rectangle at the bottom left. It is hidden straight after the load
                    // request, and its first load callback hides it again, so it stays off screen
                    // until ShowLargeAdmobBanner is called.
                    largeBannerView = new BannerView(admob_LargeBannerID, AdSize.MediumRectangle, AdPosition.BottomLeft);
                    largeBannerView.OnAdLoaded += HandleLargeBannerAdLoaded;
                    largeBannerView.LoadAd(this.CreateAdRequest());
                    largeBannerView.Hide();
                }
            }
            catch (Exception)
            {
            }
        }

    }
    /// <summary>
    /// Shows the banner only when ads are allowed, a network is reachable, ads are initialized and
    /// the banner has loaded. On a call where CheckInitialization only retried initialization,
    /// nothing is shown.
    /// </summary>
    public void ShowSmallAdmobBanner()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            if (IsInternetConnection())
            {
                if (CheckInitialization())
                {
                    try
                    {
                        if (bannerOnce)
                        {
                            smallBannerView.Show();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
    /// <summary>
    /// Has no reachability check, so the banner can be hidden while offline. bannerOnce is checked
    /// before CheckInitialization, so before the banner loads this never triggers an initialization
    /// retry.
    /// </summary>
    public void HideSmallAdmobBanner()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            try
            {
                if (bannerOnce)
                {
                    if (CheckInitialization())
                    {
                        smallBannerView.Hide();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
    /// <summary>
    /// Uses the same gates as the small banner, with bannerOnce2. GameQuit calls it when the exit
    /// or settings panel opens.
    /// </summary>
    public void ShowLargeAdmobBanner()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            if (IsInternetConnection())
            {
                if (CheckInitialization())
                {
                    try
                    {
                        if (bannerOnce2)
                        {
                            largeBannerView.Show();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
    /// <summary>
    /// Like HideSmallAdmobBanner, it works offline and checks bannerOnce2 before initialization.
    /// </summary>
    public void HideLargeAdmobBanner()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            try
            {
                if (bannerOnce2)
                {
                    if (CheckInitialization())
                    {
                        largeBannerView.Hide();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
    /// <summary>
    /// Not gated by remove_ads or bannerOnce; smallBannerView still holds the destroyed banner
    /// afterwards.
    /// </summary>
    public void DestroySmallBanner()
    {
        try
        {
            if (CheckInitialization())
            {
                smallBannerView.Destroy();
            }
        }
        catch (Exception)
        {
        }
    }
    public void DestroyLargeBanner()
    {
    }
    //-------------------------Admob interstitials.---------------------------

    private void RequestInterstitial()
    {
        // Replaces the interstitial field with a new ad and starts loading it. It runs during
        // InitializeAds and again after each show, so the next ad is loading before it is needed.
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            try
            {
                interstitial = new InterstitialAd(admob_InterID);
                AdRequest request = new AdRequest.Builder().Build();
                interstitial.LoadAd(request);
            }
            catch (Exception)
            {
            }
        }


    }

    /// <summary>
    /// An ad that has not loaded yet makes the call do nothing, and no new request is made in that
    /// case.
    /// </summary>
    public void ShowInterstitial()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            if (IsInternetConnection())
            {
                if (CheckInitialization())
                {
                    try
                    {
                        if (interstitial.IsLoaded())
                        {
                            interstitial.Show();
                            RequestInterstitial();

                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
    /// <summary>
    /// Works like ShowInterstitial but first adds 100 to the saved Coins, so 250 becomes 350. The
    /// coins are added when the ad is shown, not when it finishes, and none are added if the ad has
    /// not loaded or ads are removed.
    /// </summary>
    public void ShowInterstitial_Cash()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            if (IsInternetConnection())
            {
                if (CheckInitialization())
                {
                    try
                    {
                        if (interstitial.IsLoaded())
                        {
                            PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")+100);
                            interstitial.Show();
                            RequestInterstitial();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }

    //------------------------------Handling callback events.------------------
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        // Runs on every small-banner load; once true it stays true for the manager's lifetime.
        bannerOnce = true;
    }
    public void HandleLargeBannerAdLoaded(object sender, EventArgs args)
    {
        // Only the first load hides the large banner; later loads leave its visibility as
        // ShowLargeAdmobBanner or HideLargeAdmobBanner set it.
        if (!bannerOnce2)
        {
            largeBannerView.Hide();
        }
        bannerOnce2 = true;

    }
    //--------------------------------Unity Ads-------------------------------
    //.......Unity initialize
    public void InitUnityAds()
    {
        // unityTestAds is passed as the test-mode flag.
        UnityEngine.Advertisements.Advertisement.Initialize(unityID, unityTestAds);
    }
    public void ShowUnityVideo()
    {
        try
        {


            // Shows the default placement only when it is ready; this method does not check
            // remove_ads itself.
            if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
            }

        }
        catch (Exception)
        {
        }
    }

    //------------Unity to admob chain
    public void UnityAdmob()
    {
        // Prefers a ready Unity Ads video and falls back to the AdMob interstitial. With remove_ads
        // set it shows neither; the fallback also applies the connectivity checks.
        try
        {
            if (PlayerPrefs.GetInt("remove_ads") == 0 && UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
            }
            else if (interstitial.IsLoaded())
            {
                ShowInterstitial();
            }

        }
        catch (Exception)
        {
        }

    }
    /// <summary>
    /// Opposite order: AdMob interstitial first, Unity video otherwise. Runs only without
    /// remove_ads, online and initialized, and has no try block of its own.
    /// </summary>
    public void AdmobUnity()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 0 && IsInternetConnection())
        {
            if (CheckInitialization())
            {
                if (interstitial.IsLoaded())
                {
                    ShowInterstitial();
                }
                else
                {
                    // If the interstitial has not loaded, a ready Unity video is shown instead; if
                    // neither is ready, nothing appears.
                    ShowUnityVideo();
                }
            }
        }
    }
}
