/*
 * Runs a level-select screen whose ten levels all live in this scene as separate objects. Each
 * LevelN button saves its number to the "StartRace" preference, flashes the matching Glow entry
 * and shows the start button. StartRace then shows a loading panel, asks for an interstitial ad
 * after half a second and calls LoadLevel one second after that. LoadLevel reads "StartRace" back,
 * copies it to "CLevel", swaps audio listeners, leaves only the chosen L object active and hides
 * the menu panels. The methods share state only through PlayerPrefs and delayed Invoke calls, so a
 * level button must be pressed before StartRace. Back clears these preferences and loads the
 * Garage scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class SelectLevel : MonoBehaviour
{

    /// <summary>
    /// Set once in Start from the saved "Coins" integer. GetInt returns 0 for a key never written,
    /// so a new player sees 0.
    /// </summary>
    public Text Check_Coins;
    public AudioClip Click;
    public GameObject RCCMainCamera;
    /// <summary>
    /// On a level start AudioListener1 is enabled and AudioListener2 disabled, which leaves one of
    /// the two active; Unity expects only one active AudioListener.
    /// </summary>
    public GameObject AudioListener1;
    public GameObject AudioListener2;

    /// <summary>
    /// Shown by StartRace and Back to cover the wait before their delayed calls run. Only a
    /// matching LoadLevel branch hides it again.
    /// </summary>
    public GameObject LoadingPannel;


    /// <summary>
    /// L1 to L10 are the level objects. LoadLevel leaves the one whose number equals StartRace
    /// active and switches off the other nine.
    /// </summary>
    public GameObject L1;
    public GameObject L2;
    public GameObject L3;
    public GameObject L4;
    public GameObject L5;
    public GameObject L6;
    public GameObject L7;
    public GameObject L8;
    public GameObject L9;
    public GameObject L10;

    /// <summary>
    /// Must hold at least ten elements, because every LevelN and GlowOFF index 0 to 9 directly. A
    /// shorter array throws IndexOutOfRangeException.
    /// </summary>
    public GameObject[] Glow;

    /// <summary>
    /// Every LevelN shows this button and hides StartRaceDummy in the same call, so the working
    /// start button appears only after a level is picked.
    /// </summary>
    public GameObject StartRaceButton;
    public GameObject StartRaceDummy;

    /// <summary>
    /// The menu panel that LoadLevel hides once the chosen level is active.
    /// </summary>
    public GameObject Pannel;

    private int count;


    void Start()
    {

        // The stored number is shown as plain text, with no formatting.
        Check_Coins.text = PlayerPrefs.GetInt("Coins").ToString();

        OnlyOnce = true;
        count = 0;

        OnlyOnce1 = true;

    }
    public static bool OnlyOnce1;
    private bool OnlyOnce;
    void Update()
    {

    }
    /// <summary>
    /// Runs two timed steps: the ad at 0.5 s, then the level swap at 1.5 s, so the ad is asked for
    /// while the loading panel covers the screen. Invoke finds methods by name, so renaming
    /// StaticAd or LoadLevel means changing these strings too.
    /// </summary>
    public void StartRace()
    {
        LoadingPannel.SetActive(true);


         Invoke("StaticAd", 0.5f);

        
         Invoke("LoadLevel", 1.5f);
        
       
    }
    /// <summary>
    /// Reads the level number saved by the last LevelN call and runs one branch for each value from
    /// 1 to 10. The branches differ only in the number written to CLevel and which L object stays
    /// active. Any other value, such as 0 after Back or on a fresh install, matches no branch, so
    /// nothing switches and the loading panel stays up. Example: StartRace 4 sets CLevel to 4,
    /// enables L4, disables the other nine and hides both panels.
    /// </summary>
    private void LoadLevel()
    {
        if (PlayerPrefs.GetInt("StartRace") == 1)
        {

            // CLevel records the level actually started. StartPannel later reads it as the
            // level_index of its analytics event, so it must match the L object enabled below.
            PlayerPrefs.SetInt("CLevel", 1);

            // Every branch makes AudioListener1 the active listener of the pair before changing
            // the level objects.
            AudioListener1.GetComponent<AudioListener>().enabled = true;
            AudioListener2.GetComponent<AudioListener>().enabled = false;

          

           

            // All ten objects are set each time, so a level left active by an earlier run is
            // switched off.
            L1.SetActive(true);
            L2.SetActive(false);
            L3.SetActive(false);
            L4.SetActive(false);
            L5.SetActive(false);
            L6.SetActive(false);
            L7.SetActive(false);
            L8.SetActive(false);
            L9.SetActive(false);
            L10.SetActive(false);


            
            // The panels close only inside a matching branch, which is why an unmatched StartRace
            // leaves the loading panel on screen.
            Pannel.SetActive(false);

            LoadingPannel.SetActive(false);



        }
        else if (PlayerPrefs.GetInt("StartRace") == 2)
        {

            // StartRace 2 maps to CLevel 2 and L2, with the same listener and panel steps as level
            // 1.
            PlayerPrefs.SetInt("CLevel", 2);

            AudioListener1.GetComponent<AudioListener>().enabled = true;
            AudioListener2.GetComponent<AudioListener>().enabled = false;

            L1.SetActive(false);
            L2.SetActive(true);
            L3.SetActive(false);
            L4.SetActive(false);
            L5.SetActive(false);
            L6.SetActive(false);
            L7.SetActive(false);
            L8.SetActive(false);
            L9.SetActive(false);
            L10.SetActive(false);

            Pannel.SetActive(false);

            LoadingPannel.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("StartRace") == 3)
        {

            // StartRace 3 maps to CLevel 3 and L3. Keep the number here in step with the L object
            // enabled below.
            PlayerPrefs.SetInt("CLevel", 3);

            AudioListener1.GetComponent<AudioListener>().enabled = true;
            AudioListener2.GetComponent<AudioListener>().enabled = false;


            L1.SetActive(false);
            L2.SetActive(false);
            L3.SetActive(true);
            L4.SetActive(false);
            L5.SetActive(false);
            L6.SetActive(false);
            L7.SetActive(false);
            L8.SetActive(false);
            L9.SetActive(false);
            L10.SetActive(false);

            
            Pannel.SetActive(false);

            LoadingPannel.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("StartRace") == 4)
        {

            // StartRace 4 maps to CLevel 4 and L4.
            PlayerPrefs.SetInt("CLevel", 4);

            AudioListener1.GetComponent<AudioListener>().enabled = true;
            AudioListener2.GetComponent<AudioListener>().enabled = false;

            L1.SetActive(false);
            L2.SetActive(false);
            L3.SetActive(false);
            L4.SetActive(true);
            L5.SetActive(false);
            L6.SetActive(false);
            L7.SetActive(false);
            L8.SetActive(false);
            L9.SetActive(false);
            L10.SetActive(false);

            
            Pannel.SetActive(false);

            LoadingPannel.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("StartRace") == 5)
        {

            // StartRace 5 maps to CLevel 5 and L5.
            PlayerPrefs.SetInt("CLevel", 5);

            AudioListener1.GetComponent<AudioListener>().enabled = true;
            AudioListener2.GetComponent<AudioListener>().enabled = false;

            L1.SetActive(false);
            L2.SetActive(false);
            L3.SetActive(false);
            L4.SetActive(false);
            L5.SetActive(true);
            L6.SetActive(false);
            L7.SetActive(false);
            L8.SetActive(false);
            L9.SetActive(false);
            L10.SetActive(false);

            Pannel.SetActive(false);

            LoadingPannel.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("StartRace") == 6)
        {

            // StartRace 6 maps to CLevel 6 and L6.
            PlayerPrefs.SetInt("CLevel", 6);

            AudioListener1.GetComponent<AudioListener>().enabled = true;
            AudioListener2.GetComponent<AudioListener>().enabled = false;

            L1.SetActive(false);
            L2.SetActive(false);
            L3.SetActive(false);
            L4.SetActive(false);
            L5.SetActive(false);
            L6.SetActive(true);
            L7.SetActive(false);
            L8.SetActive(false);
            L9.SetActive(false);
            L10.SetActive(false);

            
            Pannel.SetActive(false);

            LoadingPannel.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("StartRace") == 7)
        {

            // StartRace 7 maps to CLevel 7 and L7.
            PlayerPrefs.SetInt("CLevel", 7);

            AudioListener1.GetComponent<AudioListener>().enabled = true;
            AudioListener2.GetComponent<AudioListener>().enabled = false;

            L1.SetActive(false);
            L2.SetActive(false);
            L3.SetActive(false);
            L4.SetActive(false);
            L5.SetActive(false);
            L6.SetActive(false);
            L7.SetActive(true);
            L8.SetActive(false);
            L9.SetActive(false);
            L10.SetActive(false);

            
                 Pannel.SetActive(false);

            LoadingPannel.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("StartRace") == 8)
        {

            // StartRace 8 maps to CLevel 8 and L8.
            PlayerPrefs.SetInt("CLevel", 8);

            AudioListener1.GetComponent<AudioListener>().enabled = true;
            AudioListener2.GetComponent<AudioListener>().enabled = false;

            L1.SetActive(false);
            L2.SetActive(false);
            L3.SetActive(false);
            L4.SetActive(false);
            L5.SetActive(false);
            L6.SetActive(false);
            L7.SetActive(false);
            L8.SetActive(true);
            L9.SetActive(false);
            L10.SetActive(false);

            
            Pannel.SetActive(false);

            LoadingPannel.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("StartRace") == 9)
        {

            // StartRace 9 maps to CLevel 9 and L9.
            PlayerPrefs.SetInt("CLevel", 9);

            AudioListener1.GetComponent<AudioListener>().enabled = true;
            AudioListener2.GetComponent<AudioListener>().enabled = false;

            L1.SetActive(false);
            L2.SetActive(false);
            L3.SetActive(false);
            L4.SetActive(false);
            L5.SetActive(false);
            L6.SetActive(false);
            L7.SetActive(false);
            L8.SetActive(false);
            L9.SetActive(true);
            L10.SetActive(false);

            
                Pannel.SetActive(false);

            LoadingPannel.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("StartRace") == 10)
        {
           
            // StartRace 10 is the highest value handled; anything above it falls through every
            // branch.
            PlayerPrefs.SetInt("CLevel", 10);

            AudioListener1.GetComponent<AudioListener>().enabled = true;
            AudioListener2.GetComponent<AudioListener>().enabled = false;

            L1.SetActive(false);
            L2.SetActive(false);
            L3.SetActive(false);
            L4.SetActive(false);
            L5.SetActive(false);
            L6.SetActive(false);
            L7.SetActive(false);
            L8.SetActive(false);
            L9.SetActive(false);
            L10.SetActive(true);

            
            Pannel.SetActive(false);

            LoadingPannel.SetActive(false);
        }
    }
    /// <summary>
    /// Button handler for level 1. It only records the choice and updates the buttons; nothing
    /// loads until StartRace is pressed. Level2 to Level10 follow the same pattern with their own
    /// number, using Glow index number minus one.
    /// </summary>
    public void Level1()
    {
        StartRaceDummy.SetActive(false);

        // A stored Sound of 0 plays the click. A missing key also reads as 0, so clicks are on by
        // default and any other stored value mutes them.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            // PlayClipAtPoint plays through a temporary audio source at this object's position, so
            // the click is not cut off if this object changes.
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        PlayerPrefs.SetInt("Restart1", 0);
        // GlowOFF runs 0.1 s later and turns every Glow off, so the highlight set below only
        // flashes briefly. The Glow lines below still run first, in this same call.
        Invoke("GlowOFF", 0.1f);

        // Saved so that LoadLevel, called later through StartRace, knows which level to show.
        PlayerPrefs.SetInt("StartRace", 1);

        // Level 1 lights Glow[0]; every handler switches on its own index and switches off the
        // other nine.
        Glow[0].SetActive(true);
        Glow[1].SetActive(false);
        Glow[2].SetActive(false);
        Glow[3].SetActive(false);
        Glow[4].SetActive(false);
        Glow[5].SetActive(false);
        Glow[6].SetActive(false);
        Glow[7].SetActive(false);
        Glow[8].SetActive(false);
        Glow[9].SetActive(false);
        // The start button stays visible after the glow fades, so StartRace can be pressed at any
        // time after a pick.
        StartRaceButton.SetActive(true);

        
    }

     /// <summary>
     /// Stores 2 and flashes Glow[1]. Restart1 is written after StartRace here, which has the same
     /// result as level 1's order.
     /// </summary>
     public void Level2()
    {
        StartRaceDummy.SetActive(false);

        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        Invoke("GlowOFF", 0.1f);

        PlayerPrefs.SetInt("StartRace", 2);
        PlayerPrefs.SetInt("Restart1", 0);
        Glow[0].SetActive(false);
        Glow[1].SetActive(true);
        Glow[2].SetActive(false);
        Glow[3].SetActive(false);
        Glow[4].SetActive(false);
        Glow[5].SetActive(false);
        Glow[6].SetActive(false);
        Glow[7].SetActive(false);
        Glow[8].SetActive(false);
        Glow[9].SetActive(false);
        StartRaceButton.SetActive(true);
    }

     /// <summary>
     /// Stores 3 and flashes Glow[2], with the same click and preference steps.
     /// </summary>
     public void Level3()
    {
        StartRaceDummy.SetActive(false);

        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        Invoke("GlowOFF", 0.1f);

        PlayerPrefs.SetInt("StartRace", 3);
        PlayerPrefs.SetInt("Restart1", 0);

        Invoke("Le3", 1f);
        Glow[0].SetActive(false);
        Glow[1].SetActive(false);
        Glow[2].SetActive(true);
        Glow[3].SetActive(false);
        Glow[4].SetActive(false);
        Glow[5].SetActive(false);
        Glow[6].SetActive(false);
        Glow[7].SetActive(false);
        Glow[8].SetActive(false);
        Glow[9].SetActive(false);
        StartRaceButton.SetActive(true);
    }

     /// <summary>
     /// Stores 4 and flashes Glow[3].
     /// </summary>
     public void Level4()
    {
        StartRaceDummy.SetActive(false);

        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        Invoke("GlowOFF", 0.1f);
        PlayerPrefs.SetInt("StartRace", 4);
        PlayerPrefs.SetInt("Restart1", 0);

        Invoke("Le4", 1f);
        Glow[0].SetActive(false);
        Glow[1].SetActive(false);
        Glow[2].SetActive(false);
        Glow[3].SetActive(true);
        Glow[4].SetActive(false);
        Glow[5].SetActive(false);
        Glow[6].SetActive(false);
        Glow[7].SetActive(false);
        Glow[8].SetActive(false);
        Glow[9].SetActive(false);
        StartRaceButton.SetActive(true);
    }
     /// <summary>
     /// Stores 5 and flashes Glow[4].
     /// </summary>
     public void Level5()
    {
        StartRaceDummy.SetActive(false);

        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
            Invoke("GlowOFF", 0.1f);
        PlayerPrefs.SetInt("StartRace", 5);
        PlayerPrefs.SetInt("Restart1", 0);

        Invoke("Le5", 1f);
        Glow[0].SetActive(false);
        Glow[1].SetActive(false);
        Glow[2].SetActive(false);
        Glow[3].SetActive(false);
        Glow[4].SetActive(true);
        Glow[5].SetActive(false);
        Glow[6].SetActive(false);
        Glow[7].SetActive(false);
        Glow[8].SetActive(false);
        Glow[9].SetActive(false);
        StartRaceButton.SetActive(true);
    }

     /// <summary>
     /// Stores 6 and flashes Glow[5].
     /// </summary>
     public void Level6()
    {
        StartRaceDummy.SetActive(false);

        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        Invoke("GlowOFF", 0.1f);
        PlayerPrefs.SetInt("StartRace", 6);
        PlayerPrefs.SetInt("Restart1", 0);
        Invoke("Le6", 1f);

        Glow[0].SetActive(false);
        Glow[1].SetActive(false);
        Glow[2].SetActive(false);
        Glow[3].SetActive(false);
        Glow[4].SetActive(false);
        Glow[5].SetActive(true);
        Glow[6].SetActive(false);
        Glow[7].SetActive(false);
        Glow[8].SetActive(false);
        Glow[9].SetActive(false);
        StartRaceButton.SetActive(true);
    }

     /// <summary>
     /// Stores 7 and flashes Glow[6].
     /// </summary>
     public void Level7()
    {
        StartRaceDummy.SetActive(false);

        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        Invoke("GlowOFF", 0.1f);
        PlayerPrefs.SetInt("StartRace", 7);
        PlayerPrefs.SetInt("Restart1", 0);

        Invoke("Le7", 1f);
        Glow[0].SetActive(false);
        Glow[1].SetActive(false);
        Glow[2].SetActive(false);
        Glow[3].SetActive(false);
        Glow[4].SetActive(false);
        Glow[5].SetActive(false);
        Glow[6].SetActive(true);
        Glow[7].SetActive(false);
        Glow[8].SetActive(false);
        Glow[9].SetActive(false);
        StartRaceButton.SetActive(true);
    }

     /// <summary>
     /// Stores 8 and flashes Glow[7].
     /// </summary>
     public void Level8()
    {
        StartRaceDummy.SetActive(false);

        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        Invoke("GlowOFF", 0.1f);
        PlayerPrefs.SetInt("StartRace", 8);
        PlayerPrefs.SetInt("Restart1", 0);
        Invoke("Le8", 1f);
        Glow[0].SetActive(false);
        Glow[1].SetActive(false);
        Glow[2].SetActive(false);
        Glow[3].SetActive(false);
        Glow[4].SetActive(false);
        Glow[5].SetActive(false);
        Glow[6].SetActive(false);
        Glow[7].SetActive(true);
        Glow[8].SetActive(false);
        Glow[9].SetActive(false);
        StartRaceButton.SetActive(true);
    }
     /// <summary>
     /// Stores 9 and flashes Glow[8].
     /// </summary>
     public void Level9()
    {
        StartRaceDummy.SetActive(false);

        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }
        Invoke("GlowOFF", 0.1f);
        PlayerPrefs.SetInt("StartRace", 9);
        PlayerPrefs.SetInt("Restart1", 0);

        Invoke("Le9", 1f);
        Glow[0].SetActive(false);
        Glow[1].SetActive(false);
        Glow[2].SetActive(false);
        Glow[3].SetActive(false);
        Glow[4].SetActive(false);
        Glow[5].SetActive(false);
        Glow[6].SetActive(false);
        Glow[7].SetActive(false);
        Glow[8].SetActive(true);
        Glow[9].SetActive(false);
        StartRaceButton.SetActive(true);
    }
    /// <summary>
    /// Stores 10, the highest value LoadLevel handles, and flashes Glow[9], the last index the
    /// array must have.
    /// </summary>
    public void Level10()
    {

        StartRaceDummy.SetActive(false);

        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }

        PlayerPrefs.SetInt("StartRace", 10);
        PlayerPrefs.SetInt("Restart1", 0);
        Invoke("GlowOFF", 0.1f);
        Invoke("Le10", 1f);
        Glow[0].SetActive(false);
        Glow[1].SetActive(false);
        Glow[2].SetActive(false);
        Glow[3].SetActive(false);
        Glow[4].SetActive(false);
        Glow[5].SetActive(false);
        Glow[6].SetActive(false);
        Glow[7].SetActive(false);
        Glow[8].SetActive(false);
        Glow[9].SetActive(true);
        StartRaceButton.SetActive(true);
    }
    /// <summary>
    /// Called by StartRace half a second after the loading panel appears. If
    /// GambitAdsManager.Instance is null, this throws NullReferenceException.
    /// </summary>
    void StaticAd()
    {
        GambitAdsManager.Instance.ShowInterstitial();
    }
    /// <summary>
    /// Clears all ten highlights and leaves StartRaceButton as it is. Each LevelN schedules it 0.1
    /// s after its pick.
    /// </summary>
    void GlowOFF()
    {
        Glow[0].SetActive(false);
        Glow[1].SetActive(false);
        Glow[2].SetActive(false);
        Glow[3].SetActive(false);
        Glow[4].SetActive(false);
        Glow[5].SetActive(false);
        Glow[6].SetActive(false);
        Glow[7].SetActive(false);
        Glow[8].SetActive(false);
        Glow[9].SetActive(false);
    }
    /// <summary>
    /// Raises ButtonsCode.Check_Levels and resets CLevel, StartRace and Levels to 0, then shows the
    /// loading panel and loads Garage one second later. Because StartRace is now 0, a LoadLevel
    /// still pending from StartRace matches no branch.
    /// </summary>
    public void Back()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            AudioSource.PlayClipAtPoint(Click, transform.position);
        }

        ButtonsCode.Check_Levels = true;

        PlayerPrefs.SetInt("CLevel", 0);

        PlayerPrefs.SetInt("StartRace", 0);

        PlayerPrefs.SetInt("Levels", 0);

        LoadingPannel.SetActive(true);

        // The one-second delay lets the click play and the loading panel show before the scene is
        // replaced.
        Invoke("LoadLevel2", 1f);

    }
    void LoadLevel2()
    {
        // Loads by scene name, so Garage must be in the build's scene list.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Garage");
    }
}
