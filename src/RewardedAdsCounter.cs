/*
 * Counts finished rewarded video ads in a saved preference and, once five have finished, unlocks a
 * car and closes its panel. ShowAd checks the network before ShowAD asks the ad service to play.
 * The result callback raises the saved count and sets Check_Ads. That flag lets Update either
 * refresh the progress label or, at five or more, run the unlock and schedule T1.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class RewardedAdsCounter : MonoBehaviour
{
    public GameObject InternetAvaliability;
    public GameObject UnlockAllCars;
    public GameObject RewardPannel;
    public GameObject RewardPannelImage;
    public string unityID;
    public GameObject Text_;
    public GameObject Button;
    public GameObject Counter;
    public GameObject BuyCar2;
    public GameObject FreeCash;
    public Text Show_Watch_Ads;
    /// <summary>
    /// Check_Ads gates Update. It starts true in Start so the saved count shows at once, is set
    /// again after each finished ad, and is cleared by T1.
    /// </summary>
    bool Check_Ads = false;

    void Start()
    {
        Check_Ads = true;
        
        Advertisement.Initialize(unityID);
    }
    public void ShowAd()
    {
        // With no network, only the notice object is shown and no ad is requested.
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
        // The callback runs when the ad ends, and only a Finished result advances progress.
        options.resultCallback = AdCallbackHandler;

        Advertisement.Show(zone, options);
    }
    void AdCallbackHandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                // GetInt yields 0 for a missing key, so the first finished ad stores 1 and the
                // label reads "1/5".
                PlayerPrefs.SetInt("DisplayAds", PlayerPrefs.GetInt("DisplayAds") + 1);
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
            // A count of 0 matches no branch, so the label and FreeCash stay as they are.
            if (PlayerPrefs.GetInt("DisplayAds") == 1)
            {
                FreeCash.SetActive(false);
                Show_Watch_Ads.text = "1/5";
            }
            else if (PlayerPrefs.GetInt("DisplayAds") == 2)
            {
                FreeCash.SetActive(false);
                Show_Watch_Ads.text = "2/5";
            }
            else if (PlayerPrefs.GetInt("DisplayAds") == 3)
            {
                FreeCash.SetActive(false);
                Show_Watch_Ads.text = "3/5";
            }
            else if (PlayerPrefs.GetInt("DisplayAds") == 4)
            {
                FreeCash.SetActive(false);
                Show_Watch_Ads.text = "4/5";
            }
            else if (PlayerPrefs.GetInt("DisplayAds") >= 5)
            {
                UnlockAllCars.SetActive(false);
                FreeCash.SetActive(false);
                PlayerPrefs.SetInt("UnLock_Car2", 1);

                Text_.SetActive(false);
                Button.SetActive(false);
                Counter.SetActive(false);
                BuyCar2.SetActive(false);
                // The time scale is restored before Invoke because Invoke's delay counts scaled
                // time and would not elapse at a scale of zero.
                Time.timeScale = 1;
                RewardPannelImage.GetComponent<Image>().enabled = false;
                Invoke("T1",0.1f);
            }
        }
    }    
    void T1()
    {
        UnlockAllCars.SetActive(false);
        // Disabling this object stops Update. Start does not run again on re-enable, so Check_Ads
        // stays false until another ad finishes.
        gameObject.SetActive(false);
        Time.timeScale = 1;
        Check_Ads = false;
    }
}
