/*
 * Level-select handlers: each public N method, wired to a button, resumes time and audio, hides
 * the large banner ad, records the chosen level in PlayerPrefs under CLevel, shows the Loading
 * overlay and, 0.1 seconds later through Invoke, has T1 load the scene named Scene 1. The methods
 * differ only in the CLevel value they store and in the order of the same setup calls, and that
 * order does not change the result. RestartCode reads CLevel to decide which of its ten level
 * objects to show.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class NextCode : MonoBehaviour {
    private bool Unity_Ad;
    private bool Ad_Check;
    public GameObject Lev1, Lev2, Lev3, Lev4, Lev5, Lev6, Lev7, Lev8, Lev9, Lev10;
    public GameObject Loading;
    private bool bonus;
    public static bool Check;

    void Start () 
    {
        bonus = true;
        Unity_Ad = true;
    }
    /// <summary>
    /// N1 through N9 store CLevel values 2 through 10, one above their own number; N10 wraps round
    /// and stores 1.
    /// </summary>
    public void N1()
    {
        // Time scale goes back to 1 before the Invoke below, because Invoke runs on scaled time
        // and would never fire while a pause screen left the scale at 0.
        Time.timeScale = 1f;
        AudioListener.pause = false;
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt("CLevel", 2);
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        // The overlay is turned on first and the load is delayed 0.1 seconds, so the overlay can
        // be drawn before the scene switch starts.
        Loading.SetActive(true);
        Invoke ("T1", 0.1f);
    }
    public void N2()
    {
        Time.timeScale = 1f;
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        AudioListener.pause = false;
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt("CLevel", 3);
        Loading.SetActive(true);
        Invoke ("T1", 0.1f);
    }
    public void N3()
    {
        Time.timeScale = 1f;
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        AudioListener.pause = false;
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt("CLevel", 4);
        Loading.SetActive(true);
        Invoke ("T1", 0.1f);

    }
    public void N4()
    {
        AudioListener.pause = false;
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt("CLevel", 5);
        Loading.SetActive(true);
        Invoke ("T1", 0.1f);
    }
    public void N5()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        Time.timeScale = 1f;
        AudioListener.pause = false;
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt("CLevel", 6);
        Loading.SetActive(true);
        Invoke ("T1",0.1f);
    }
    public void N6()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        AudioListener.pause = false;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt("CLevel", 7);
        Loading.SetActive(true);
        Invoke ("T1", 0.1f);

    }
    public void N7()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        Time.timeScale = 1f;
        AudioListener.pause = false;
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt("CLevel", 8);
        Loading.SetActive(true);
        Invoke ("T1", 0.1f);
    }
    public void N8()
    {
        AudioListener.pause = false;
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt("CLevel", 9);
        Loading.SetActive(true);
        Invoke ("T1", 0.1f);
    }
    public void N9()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        AudioListener.pause = false;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        PlayerPrefs.SetInt("CLevel", 10);
        Loading.SetActive(true);
        Invoke ("T1", 0.1f);
    }
    public void N10()
    {
        GambitAdsManager.Instance.HideLargeAdmobBanner();
        AudioListener.pause = false;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Levels", 0);
        // N10 stores 1, so it opens the level that RestartCode shows as Lev1.
        PlayerPrefs.SetInt("CLevel", 1);
        Loading.SetActive(true);
        Invoke ("T1", 0.1f);
    }
    /// <summary>
    /// Loads the scene by name and replaces the current one; the name must match a scene added to
    /// the build.
    /// </summary>
    void T1()
    {
        SceneManager.LoadScene("Scene 1");
    }
}
