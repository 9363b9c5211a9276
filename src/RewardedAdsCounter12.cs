/*
 * Tracks finished rewarded video ads under its own saved key and unlocks a different car once
 * twelve have finished. ShowAd checks connectivity and then hands off to ShowAD, which plays the
 * ad with AdCallbackHandler as the result callback. Each Finished result increments "DisplayAds12"
 * and raises Check_Ads. While that flag is set, Update maps the saved count to an "n/12" label. At
 * twelve or more, it hides the purchase and reward controls, stores "UnLock_Car5", and schedules
 * T1 to close the panel.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class RewardedAdsCounter12 : MonoBehaviour
{
    public GameObject InternetAvaliability;
    public GameObject RewardPannel;
    public GameObject RewardPannelImage;
    public GameObject UnlockAllCars;
    public string unityID;
    public GameObject Text_;
    public GameObject Button;
    public GameObject Counter;
    public GameObject BuyCar2;
    public GameObject FreeCash;
    public Text Show_Watch_Ads;
    /// <summary>
    /// Check_Ads is set in Start and after each finished ad, and cleared in T1. Update does nothing
    /// while it is false.
    /// </summary>
    bool Check_Ads = false;

    void Start()
    {
        Check_Ads = true;
        
        Advertisement.Initialize(unityID);
    }
    public void ShowAd()
    {
        // When the device reports no reachability, only the notice object is activated and no ad
        // is shown.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            InternetAvaliability.SetActive(true);
        }
        else
        {
            ShowAD("rewardedVideo");  
        }
    }
    public void ShowAD(string zone = "rewardedVideo")
    {
        ShowOptions options = new ShowOptions();
        // The callback fires once per shown ad. Skipped and failed results only log, so they never
        // change the count.
        options.resultCallback = AdCallbackHandler;

        Advertisement.Show(zone, options);
    }
    void AdCallbackHandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                // GetInt returns 0 for an absent key, so three finished ads store 3 and Update
                // then shows "3/12".
                PlayerPrefs.SetInt("DisplayAds12", PlayerPrefs.GetInt("DisplayAds12") + 1);
                Check_Ads = true;
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Ad failed");
                break;
        }
    }
    void Update()
    {
        if (Check_Ads == true)
        {
            // A count of 0 matches none of the branches, so nothing is changed until the first ad
            // finishes.
            if (PlayerPrefs.GetInt("DisplayAds12") == 1)
            {
                FreeCash.SetActive(false);
                Show_Watch_Ads.text = "1/12";
            }
            else if (PlayerPrefs.GetInt("DisplayAds12") == 2)
            {
                FreeCash.SetActive(false);
                Show_Watch_Ads.text = "2/12";
            }
            else if (PlayerPrefs.GetInt("DisplayAds12") == 3)
            {
                FreeCash.SetActive(false);
                Show_Watch_Ads.text = "3/12";
            }
            else if (PlayerPrefs.GetInt("DisplayAds12") == 4)
            {
                FreeCash.SetActive(false);
                Show_Watch_Ads.text = "4/12";
            }
            else if (PlayerPrefs.GetInt("DisplayAds12") == 5)
            {
                FreeCash.SetActive(false);
                Show_Watch_Ads.text = "5/12";
            }
            else if (PlayerPrefs.GetInt("DisplayAds12") == 6)
            {
                FreeCash.SetActive(false);
                Show_Watch_Ads.text = "6/12";
            }
            else if (PlayerPrefs.GetInt("DisplayAds12") == 7)
            {
                FreeCash.SetActive(false);
                Show_Watch_Ads.text = "7/12";
            }
            else if (PlayerPrefs.GetInt("DisplayAds12") == 8)
            {
                FreeCash.SetActive(false);
                Show_Watch_Ads.text = "8/12";
            }
            else if (PlayerPrefs.GetInt("DisplayAds12") == 9)
            {
                FreeCash.SetActive(false);
                Show_Watch_Ads.text = "9/12";
            }
            else if (PlayerPrefs.GetInt("DisplayAds12") == 10)
            {
                FreeCash.SetActive(false);
                Show_Watch_Ads.text = "10/12";
            }
            else if (PlayerPrefs.GetInt("DisplayAds12") == 11)
            {
                FreeCash.SetActive(false);
                Show_Watch_Ads.text = "11/12";
            }
            
            else if (PlayerPrefs.GetInt("DisplayAds12") >= 12)
            {
                UnlockAllCars.SetActive(false);
                FreeCash.SetActive(false);
                PlayerPrefs.SetInt("UnLock_Car5", 1);
                Text_.SetActive(false);
                Button.SetActive(false);
                Counter.SetActive(false);
                RewardPannelImage.GetComponent<Image>().enabled = false;
                BuyCar2.SetActive(false);
                // The scale must be nonzero before Invoke, since its 0.1 second delay runs on
                // scaled time.
                Time.timeScale=1;
                Invoke("T1",0.1f);
            }
        }
    }    
    void T1()
    {
        Time.timeScale=1;
        UnlockAllCars.SetActive(false);
        // Deactivating this object halts Update. Because Start runs only once, re-enabling it
        // leaves Check_Ads false until another ad finishes.
        gameObject.SetActive(false);
        Check_Ads = false;
    }
}
