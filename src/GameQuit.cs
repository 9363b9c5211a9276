/*
 * Drives the main menu: the coin display, volume slider, sound toggle, shop, web links, settings
 * and exit panels, and the move to the Garage scene. Saved prefs carry state between sessions:
 * Volume and Sound are read at Start and written back as they change. Update hides ad and shop UI
 * once remove_ads or Unlock_All is set. The settings and exit panels ask GambitAdsManager.Instance
 * to show its large banner and hide it again on close. Buttons that open web pages or the shop
 * show an offline notice instead when no network is reachable.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameQuit : MonoBehaviour
{
    public Text Check_Coins;
    public GameObject RemoveAdsGlow;
    public GameObject RemoveAds;
    public GameObject GameAds;
    public Slider myslider;

    public GameObject ExitPannel;

    public GameObject InternetAvaliability;
    public GameObject SettingPannel;
    public GameObject Loading_Pannel;

    public GameObject ShopPannel;

    public GameObject ShopButton;
    bool CheckAd;

    public GameObject Sound_ON_ICON;
    public GameObject Sound_OFF_ICON;

    /// <summary>
    /// Mirrors the Sound pref: 0 means sound on, and 1 means muted.
    /// </summary>
    int count = 0;

    /// <summary>
    /// One-shot flag, true from Start until an Update has applied the saved Sound pref to the icons
    /// and the AudioListener.
    /// </summary>
    bool Check_Sound = false;
    // Use this for initialization
    void Start()
    {
        // Stores a volume of 1 on first launch so the slider below has a saved value to read.
        if (!PlayerPrefs.HasKey("Volume"))
        {
            PlayerPrefs.SetFloat("Volume", 1f);
        }
        // Audio starts unpaused; the first frame applies the saved Sound pref, which the toggle's
        // count follows.
        AudioListener.pause = false;
        Check_Coins.text = PlayerPrefs.GetInt("Coins").ToString();
        myslider.value = PlayerPrefs.GetFloat("Volume");


        // A missing Sound pref reads as 0, which means sound on.
        count = PlayerPrefs.GetInt("Sound");
        Check_Sound = true;
        CheckAd = true;

    }
    public void Shop_Pannel()
    {
        // With no network, the offline notice appears instead of the shop.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            InternetAvaliability.SetActive(true);
        }
        else
        {
            ShopPannel.SetActive(true);
        }
    }
    public void Shop_Pannel_Close()
    {
        ShopPannel.SetActive(false);
    }
    /// <summary>
    /// Applies the slider to the global listener volume; Update saves the same value to prefs every
    /// frame.
    /// </summary>
    public void SliderValueChanged()
    {
        AudioListener.volume = myslider.value;
    }
    public void CloseInternet()
    {
        InternetAvaliability.SetActive(false);
    }

    /// <summary>
    /// Garage and Play both show the loading panel and load the Garage scene 0.1 s later, which
    /// gives the panel a chance to appear before the synchronous load blocks.
    /// </summary>
    public void Garage()
    {
        Loading_Pannel.SetActive(true);
        Invoke("LoadScene", 0.1f);

    }
    public void Play()
    {
        Loading_Pannel.SetActive(true);
        Invoke("LoadScene", 0.1f);
    }
    void LoadScene()
    {
        SceneManager.LoadScene("Garage");
    }
    /// <summary>
    /// Opens the store listing when a network is reachable; otherwise it shows the offline notice.
    /// </summary>
    public void RateUS()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            InternetAvaliability.SetActive(true);
        }
        else
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.suvdrive");
        }
    }

    public void MoreGames()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            InternetAvaliability.SetActive(true);
        }
        else
        {
            Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");

        }

    }

    public void Privacy()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            InternetAvaliability.SetActive(true);
        }
        else
        {
            Application.OpenURL("https://studio.example/privacy-policy/");

        }

    }
    /// <summary>
    /// Flips between on (count 0) and muted (count 1). Muting saves Sound=1, pauses the
    /// AudioListener and swaps the icons, and unmuting reverses all three.
    /// </summary>
    public void Sound_ON_OFF()
    {
        if (count == 0)
        {
            Sound_ON_ICON.SetActive(false);
            Sound_OFF_ICON.SetActive(true);
            PlayerPrefs.SetInt("Sound", 1);
            AudioListener.pause = true;
            count++;
        }
        else if (count == 1)
        {
            Sound_ON_ICON.SetActive(true);
            Sound_OFF_ICON.SetActive(false);
            PlayerPrefs.SetInt("Sound", 0);
            AudioListener.pause = false;
            count = 0;
        }
    }
    /// <summary>
    /// The large banner appears with the exit panel; Yes and NO hide it again.
    /// </summary>
    public void Exit()
    {
        GambitAdsManager.Instance.ShowLargeAdmobBanner();
        ExitPannel.SetActive(true);

    }
    public void Setting()
    {
        GambitAdsManager.Instance.ShowLargeAdmobBanner();
        SettingPannel.SetActive(true);

    }
    public void SettingBack()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        SettingPannel.SetActive(false);
    }
    public void Back_Internet()
    {
        InternetAvaliability.SetActive(false);
    }
    /// <summary>
    /// Restores normal time and hides the banner before quitting. Application.Quit has no effect in
    /// the editor.
    /// </summary>
    public void Yes()
    {
        Time.timeScale = 1f;
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        CheckAd = true;
        Application.Quit();
    }
    public void NO()
    {
        Time.timeScale = 1f;
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        CheckAd = true;
        ExitPannel.SetActive(false);
    }

    /// <summary>
    /// Runs every frame, so a change to remove_ads or Unlock_All during the session hides the
    /// related UI on the next frame.
    /// </summary>
    void Update()
    {
        if (PlayerPrefs.GetInt("remove_ads") == 1)
        {
            GameAds.SetActive(false);
            RemoveAdsGlow.SetActive(false);
            RemoveAds.SetActive(false);


        }
        if (PlayerPrefs.GetInt("Unlock_All") == 1)
        {
            ShopButton.SetActive(false);
            ShopPannel.SetActive(false);
        }

        PlayerPrefs.SetFloat("Volume", myslider.value);

        // On the first frame, the saved Sound value sets the icons and pause state. A value other
        // than 0 or 1 leaves Check_Sound true, so this check repeats every frame.
        if (Check_Sound)
        {

            if (PlayerPrefs.GetInt("Sound") == 1)
            {
                Sound_ON_ICON.SetActive(false);
                Sound_OFF_ICON.SetActive(true);
                AudioListener.pause = true;
                Check_Sound = false;
            }
            else if (PlayerPrefs.GetInt("Sound") == 0)
            {
                Sound_ON_ICON.SetActive(true);
                Sound_OFF_ICON.SetActive(false);
                AudioListener.pause = false;
                Check_Sound = false;
            }
        }

    }
}
