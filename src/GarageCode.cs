/*
 * Runs a Unity garage screen where the player steps through five cars, sees each car's model,
 * specification and paint panel, buys locked cars and paint slots with coins, and picks a car
 * before a race scene loads. Car_Right and Car_Left move the shared SwitchCount index and set one
 * of the Car1–Car5 flags. Next, Buy and CarPurchased then read those flags to act on the car on
 * show. Progress lives in PlayerPrefs: the coin balance, per-car purchase keys, a pending
 * paint-slot code in P1 and per-slot unlock keys. Update rereads those keys each frame to refresh
 * the coin label and hide bought paint locks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Public fields are meant to be assigned in the Inspector and the class never assigns them itself,
/// so an unassigned reference fails only when a method that uses it runs.
/// </summary>
public class GarageCode : MonoBehaviour
{
    /// <summary>
    /// Update rewrites this label every frame from the Coins key, so any method that changes Coins
    /// shows the new balance on the next frame without touching the label.
    /// </summary>
    public Text Check_Coins;
    /// <summary>
    /// Holds the price of the locked car on show. Car_Right and Car_Left write 5000, 8000, 12000 or
    /// 15000 here, matching the thresholds Buy checks and the amounts CarPurchased subtracts.
    /// </summary>
    public Text Car_Coins;
    /// <summary>
    /// Holds the paint-slot price. Each CarN_LockM method writes 500, 800 or 1000 here, which must
    /// match the amount Check_Locks_Yes checks and subtracts for the same P1 code.
    /// </summary>
    public Text Cash_Prices;
    /// <summary>
    /// Indexed 0 to 4 by the switch cases in Car_Right and Car_Left, so it needs at least five
    /// entries or those cases throw IndexOutOfRangeException.
    /// </summary>
    public GameObject[] Cars;

    /// <summary>
    /// Shown beside BuyButton when the car on show is locked, and hidden once it is bought or
    /// unlocked; Update hides UnlockCars, not this object, so only the switch cases change it.
    /// </summary>
    public GameObject UnlockAllCars;

    

    /// <summary>
    /// Free_Cash opens this notice when the device reports no network, and Internet_Avaliability
    /// closes it.
    /// </summary>
    public GameObject InternetAvaliability;

    /// <summary>
    /// Parallel to Cars: index k holds the specification view for Cars[k], and each switch case
    /// shows only the entry that matches SwitchCount.
    /// </summary>
    public GameObject[] Cars_Specification;

    public GameObject Specification_Pannel;
    /// <summary>
    /// Paint opens and closes this panel through the CountPaint toggle; the locked-car branches of
    /// Car_Right and Car_Left also close it.
    /// </summary>
    public GameObject Paint_Pannel;
    /// <summary>
    /// Paint_Click and Rims_Click switch between this panel and Rims_Pannel, and move the highlight
    /// between Paint_Glow and Rims_Glow so only one tab shows as selected.
    /// </summary>
    public GameObject Paint_Pannel1;
    public GameObject Rims_Pannel;

    /// <summary>
    /// Paint_Click turns this highlight on and Rims_Glow off; Rims_Click does the reverse, so the
    /// two are never on together after either call.
    /// </summary>
    public GameObject Paint_Glow;
    public GameObject Rims_Glow;

    /// <summary>
    /// One shared placeholder panel: UpGrades, Modification and Wheels open it and
    /// CloseCommingSoonPannel closes it.
    /// </summary>
    public GameObject CommingSoonPannel;

    /// <summary>
    /// Index of the car on show, from 0 for the first car to 4 for the fifth. It starts at 0 as an
    /// unassigned int, Car_Right and Car_Left wrap it within 0–4, and Changecolor uses it to pick
    /// the body material.
    /// </summary>
    private int SwitchCount;
    private int CountSpecification;
    /// <summary>
    /// Open/closed toggle for Paint: 0 means the next Paint call opens Paint_Pannel, and 1 means it
    /// closes it. Switching cars resets it to 0.
    /// </summary>
    private int CountPaint;

    /// <summary>
    /// After Start, and after any Car_Right or Car_Left call, exactly one of these flags is true.
    /// Next, Buy and CarPurchased test them to know which car is on show.
    /// </summary>
    private bool Car1;
    private bool Car2;
    private bool Car3;
    private bool Car4;
    private bool Car5;

    private bool Check_Cars;

    /// <summary>
    /// Body materials indexed by SwitchCount. Changecolor assigns a colour to carBody[SwitchCount],
    /// so this array needs an entry for each of the five cars.
    /// </summary>
    public Material[] carBody;

    /// <summary>
    /// Because the field is static, every GarageCode instance shares one value, and it keeps that
    /// value across scene loads. Start resets it to false each time the garage starts.
    /// </summary>
    public static bool CheckRewardedAds;

    /// <summary>
    /// One paint panel per car, shown in step with Cars by the same index in each switch case.
    /// </summary>
    public GameObject[] PaintPannels;

    // Paint Colors
    public GameObject BuyColorPannel;
    /// <summary>
    /// Buy opens this panel when coins are short and the device is online, and Check_Locks_Yes
    /// opens it whenever coins are short. FreeCash_Close hides it along with BuyColorPannel.
    /// </summary>
    public GameObject FreeCash;

    // Car Buying
    public GameObject BuyButton;
    /// <summary>
    /// Confirmation panel. Buy opens it when the balance covers the price; CarPurchased charges the
    /// coins and closes it, while PurchasedCash_Close closes it without charging.
    /// </summary>
    public GameObject PurchasedCarPannel;
    /// <summary>
    /// Only ErrorMessageShown and ErrorMessageClose toggle this panel.
    /// </summary>
    public GameObject ErrorMessagePannel;

    /// <summary>
    /// Only PurchaseCarFirstShown and PurchaseCarFirstClose toggle this panel.
    /// </summary>
    public GameObject PurchaseCarFirst;

    /// <summary>
    /// LoadLevel activates this object right after it asks for the race scene.
    /// </summary>
    public GameObject Loading;
    /// <summary>
    /// Distinct from FreeCash: Free_Cash opens this object when the network is reachable, while Buy
    /// and Check_Locks_Yes open FreeCash instead.
    /// </summary>
    public GameObject FreeCash_Pannel;
    /// <summary>
    /// Shown for the second car while UnLock_Car2 is not 1; RewardedAds12 plays the same role for
    /// the fifth car with UnLock_Car5. Once UnLock_AllCars is 1, Update hides both every frame.
    /// </summary>
    public GameObject RewardedAds;
    public GameObject RewardedAds12;

    /// <summary>
    /// Update hides this object every frame once UnLock_AllCars is 1, and no method in this class
    /// shows it.
    /// </summary>
    public GameObject UnlockCars;

    /// <summary>
    /// Label on BuyButton, rewritten with the car's price whenever a locked car is shown.
    /// </summary>
    public Text Buy_Button_Text;

    /// <summary>
    /// Gates the per-frame paint-lock scan in Update. Every assignment in this class sets it to
    /// true, starting in Start.
    /// </summary>
    private bool UnlockPaint ;
    /// <summary>
    /// Lock overlays for paint slots 3 to 12 of each car: element k covers slot k + 3, so U_CarN_L3
    /// hides element 0 and U_CarN_L12 hides element 9. Update indexes 0–9, so each array needs ten
    /// entries.
    /// </summary>
    public GameObject[] Car1_PaintLocks;
    public GameObject[] Car2_PaintLocks;
    public GameObject[] Car3_PaintLocks;
    public GameObject[] Car4_PaintLocks;
    public GameObject[] Car5_PaintLocks;

    /// <summary>
    /// Colour palette indexed by the int passed to Changecolor; it needs an entry for every index
    /// that a caller passes.
    /// </summary>
    public Color[] clr;
    // Use this for initialization
    void Start()
    {
        // Start sets only flags. The first car is treated as selected, matching SwitchCount's
        // starting value of 0, so Next works before any arrow press. Cars, panels and buttons keep
        // the active state the scene gives them until Car_Right or Car_Left runs.
        CheckRewardedAds = false;
        Car1 = true;
        Car2 = false;
        Car3 = false;
        Car4 = false;
        Car5 = false;
        UnlockPaint = true;
    }

    public void Internet_Avaliability()
    {
        // Closes the offline notice that Free_Cash opens.
        InternetAvaliability.SetActive(false);
    }

    public void Free_Cash()
    {
        // internetReachability only reports whether a network route exists, not whether any server
        // answers. A device on a network with no real connection therefore still gets
        // FreeCash_Pannel.
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            InternetAvaliability.SetActive(true);
        }else
        {
            FreeCash_Pannel.SetActive(true);
        }
        
    }

    /// <summary>
    /// UpGrades, Modification and Wheels each open the same placeholder panel and change nothing
    /// else.
    /// </summary>
    public void UpGrades()
    {
        CommingSoonPannel.SetActive(true);
    }

    public void Modification()
    {
        CommingSoonPannel.SetActive(true);
    }

    public void Wheels()
    {
        CommingSoonPannel.SetActive(true);
    }

    /// <summary>
    /// Closes the placeholder opened by UpGrades, Modification or Wheels; it does not matter which
    /// of them opened it.
    /// </summary>
    public void CloseCommingSoonPannel()
    {
        CommingSoonPannel.SetActive(false);
    }

    public void ErrorMessageShown()
    {
        ErrorMessagePannel.SetActive(true);
    }

    public void PurchaseCarFirstShown()
    {
        PurchaseCarFirst.SetActive(true);
    }

    public void PurchaseCarFirstClose()
    {
        PurchaseCarFirst.SetActive(false);
    }

    public void ErrorMessageClose()
    {
        ErrorMessagePannel.SetActive(false);
    }

    /// <summary>
    /// Leaves the garage by loading the scene named "Loading". The name must match a scene in the
    /// build settings or LoadScene fails.
    /// </summary>
    public void Back_MainMenu()
    {
        SceneManager.LoadScene("Loading");
    }
    /// <summary>
    /// Switching to the paint tab also closes any open paint-purchase confirmation. The pending P1
    /// code is left unconfirmed rather than carried to another tab.
    /// </summary>
    public void Paint_Click()
    {
        BuyColorPannel.SetActive(false);
        Paint_Pannel1.SetActive(true);
        Rims_Pannel.SetActive(false);
        Paint_Glow.SetActive(true);
        Rims_Glow.SetActive(false);
    }

    /// <summary>
    /// Mirror of Paint_Click for the rims tab. It also closes BuyColorPannel, so a paint purchase
    /// cannot be confirmed while rims are on show.
    /// </summary>
    public void Rims_Click()
    {
        BuyColorPannel.SetActive(false);
        Paint_Pannel1.SetActive(false);
        Rims_Pannel.SetActive(true);
        Paint_Glow.SetActive(false);
        Rims_Glow.SetActive(true);
    }

    /// <summary>
    /// Toggles Paint_Pannel on successive calls using CountPaint. Before toggling, it zeroes
    /// CountSpecification and closes BuyColorPannel.
    /// </summary>
    public void Paint()
    {
        CountSpecification = 0;
        BuyColorPannel.SetActive(false);
        // Trace: the first call, with CountPaint at 0, opens the panel and sets CountPaint to 1;
        // the second call closes it and sets 0. CountPaint++ only runs from 0, so the stored value
        // is only ever 0 or 1.
        if (CountPaint == 0)
        {
            Paint_Pannel.SetActive(true);
            CountPaint++;
        }
        else if (CountPaint == 1)
        {
            Paint_Pannel.SetActive(false);
            CountPaint = 0;
        }

    }

    /// <summary>
    /// Steps to the next car, wrapping from the fifth back to the first. It then shows that car's
    /// model, specification and paint panel, and decides from PlayerPrefs whether its buy controls
    /// and ad button appear. Car_Left repeats the same case bodies while stepping backwards, so a
    /// change to a case here usually needs the same change there.
    /// </summary>
    public void Car_Right()
    {
        // Closing BuyColorPannel and resetting CountPaint first stops a paint purchase or panel
        // toggle started on one car from carrying over to the next.
        BuyColorPannel.SetActive(false);
        CountPaint = 0;
        SwitchCount++;
        // Example: from the fifth car, SwitchCount goes from 4 to 5, exceeds the range and becomes
        // 0, so the first car shows.
        if (SwitchCount > 4)
        {
            SwitchCount = 0;
        }
        

        // Each case activates only the entries at its index in Cars, Cars_Specification and
        // PaintPannels and deactivates the other four, so one of each is visible.
        switch (SwitchCount)
        {
            // The first car has no price, so this case hides every buy, unlock and ad control
            // without reading PlayerPrefs.
            case 0:
                // Car 1
                Cars[0].SetActive(true);
                Cars[1].SetActive(false);
                Cars[2].SetActive(false);
                Cars[3].SetActive(false);
                Cars[4].SetActive(false);

                // Car 1 Specifications
                Cars_Specification[0].SetActive(true);
                Cars_Specification[1].SetActive(false);
                Cars_Specification[2].SetActive(false);
                Cars_Specification[3].SetActive(false);
                Cars_Specification[4].SetActive(false);

                //Paint Pannel
                PaintPannels[0].SetActive(true);
                PaintPannels[1].SetActive(false);
                PaintPannels[2].SetActive(false);
                PaintPannels[3].SetActive(false);
                PaintPannels[4].SetActive(false);

                // Next, Buy and CarPurchased read these flags rather than SwitchCount, so they
                // must stay in step with the case that sets them.
                Car1 = true;
                Car2 = false;
                Car3 = false;
                Car4 = false;
                Car5 = false;


                Check_Cars = true;

                // Hides both ad buttons, the buy controls and the confirmation, so nothing left
                // over from the previously shown car stays on screen.
                RewardedAds.SetActive(false);

                BuyButton.SetActive(false);
                PurchasedCarPannel.SetActive(false);
                RewardedAds12.SetActive(false);
                UnlockAllCars.SetActive(false);


              

                break;
            // Two separate keys unlock the second car: Car2_Check, which CarPurchased sets after a
            // coin purchase, and UnLock_Car2, which this class only reads. UnLock_AllCars, also
            // only read here, overrides both.
            case 1:
                // Car 2
                Cars[0].SetActive(false);
                Cars[1].SetActive(true);
                Cars[2].SetActive(false);
                Cars[3].SetActive(false);
                Cars[4].SetActive(false);

                // Car 2 Specifications
                Cars_Specification[0].SetActive(false);
                Cars_Specification[1].SetActive(true);
                Cars_Specification[2].SetActive(false);
                Cars_Specification[3].SetActive(false);
                Cars_Specification[4].SetActive(false);

                //Paint Pannel
                PaintPannels[0].SetActive(false);
                PaintPannels[1].SetActive(true);
                PaintPannels[2].SetActive(false);
                PaintPannels[3].SetActive(false);
                PaintPannels[4].SetActive(false);

                Car1 = false;
                Car2 = true;
                Car3 = false;
                Car4 = false;
                Car5 = false;

                Check_Cars = true;

                RewardedAds12.SetActive(false);
                // The ad button for this car shows while UnLock_Car2 is not 1, whatever the values
                // of Car2_Check or UnLock_AllCars. If UnLock_AllCars is 1, Update hides it on the
                // next frame.
                if (PlayerPrefs.GetInt("UnLock_Car2") != 1)
                {
                    RewardedAds.SetActive(true);
                }
              

                PurchasedCarPannel.SetActive(false);
                if (PlayerPrefs.GetInt("UnLock_AllCars") != 1)
                {
                    if (PlayerPrefs.GetInt("UnLock_Car2") != 1)
                    {
                        // Car2_Check is 1 once the coins are paid, so the buy controls stay
                        // hidden. A missing key reads as 0, which falls to the else branch and
                        // offers the car for 5000.
                        if (PlayerPrefs.GetInt("Car2_Check") == 1)
                        {
                            BuyButton.SetActive(false);
                            UnlockAllCars.SetActive(false);
                        }
                        else
                        {
                            // Locked car: shows the unlock-all option and the buy button, and
                            // closes Paint_Pannel in case it was left open for the previous car.
                            UnlockAllCars.SetActive(true);
                            Paint_Pannel.SetActive(false);
                            // The price text here and in Car_Coins must match the 5000 that Buy
                            // compares against and CarPurchased deducts.
                            Buy_Button_Text.text = "5000";
                            Car_Coins.text = "5000";
                            BuyButton.SetActive(true);
                        }
                    }
                    
                }
                break;
            // The third and fourth cars have no unlock key of their own: only UnLock_AllCars and
            // their CarN_Check purchase flag decide whether the buy controls show. Neither car has
            // an ad button, so both ad objects are hidden.
            case 2:
                // Car 3
                Cars[0].SetActive(false);
                Cars[1].SetActive(false);
                Cars[2].SetActive(true);
                Cars[3].SetActive(false);
                Cars[4].SetActive(false);

                // Car 3 Specifications
                Cars_Specification[0].SetActive(false);
                Cars_Specification[1].SetActive(false);
                Cars_Specification[2].SetActive(true);
                Cars_Specification[3].SetActive(false);
                Cars_Specification[4].SetActive(false);

                //Paint Pannel
                PaintPannels[0].SetActive(false);
                PaintPannels[1].SetActive(false);
                PaintPannels[2].SetActive(true);
                PaintPannels[3].SetActive(false);
                PaintPannels[4].SetActive(false);

                Car1 = false;
                Car2 = false;
                Car3 = true;
                Car4 = false;
                Car5 = false;

                Check_Cars = true;

                RewardedAds.SetActive(false);
                RewardedAds12.SetActive(false);
                PurchasedCarPannel.SetActive(false);
                if (PlayerPrefs.GetInt("UnLock_AllCars") != 1)
                {
                    // A Car3_Check of 1 means CarPurchased has already charged for this car, so
                    // the buy controls are hidden.
                    if (PlayerPrefs.GetInt("Car3_Check") == 1)
                    {
                        BuyButton.SetActive(false);
                        UnlockAllCars.SetActive(false);
                    }
                    else
                    {
                        UnlockAllCars.SetActive(true);
                        Paint_Pannel.SetActive(false);
                        // The 8000 here pairs with Buy's threshold and CarPurchased's deduction
                        // for the third car.
                        Buy_Button_Text.text = "8000";
                        Car_Coins.text = "8000";
                        BuyButton.SetActive(true);
                    }
                }break;
            // Follows the same rules as the third car, using Car4_Check and a price of 12000.
            case 3:
                //Car 4
                Cars[0].SetActive(false);
                Cars[1].SetActive(false);
                Cars[2].SetActive(false);
                Cars[3].SetActive(true);
                Cars[4].SetActive(false);

                // Car 4 Specifications
                Cars_Specification[0].SetActive(false);
                Cars_Specification[1].SetActive(false);
                Cars_Specification[2].SetActive(false);
                Cars_Specification[3].SetActive(true);
                Cars_Specification[4].SetActive(false);

                //Paint Pannel
                PaintPannels[0].SetActive(false);
                PaintPannels[1].SetActive(false);
                PaintPannels[2].SetActive(false);
                PaintPannels[3].SetActive(true);
                PaintPannels[4].SetActive(false);

                Car1 = false;
                Car2 = false;
                Car3 = false;
                Car4 = true;
                Car5 = false;

                Check_Cars = true;

                RewardedAds.SetActive(false);

                PurchasedCarPannel.SetActive(false);
                RewardedAds12.SetActive(false);
                if (PlayerPrefs.GetInt("UnLock_AllCars") != 1)
                {
                    // A Car4_Check of 1 means the 12000 has already been deducted by CarPurchased.
                    if (PlayerPrefs.GetInt("Car4_Check") == 1)
                    {
                        BuyButton.SetActive(false);
                        UnlockAllCars.SetActive(false);
                    }
                    else
                    {
                        UnlockAllCars.SetActive(true);
                        Paint_Pannel.SetActive(false);
                        Buy_Button_Text.text = "12000";
                        Car_Coins.text = "12000";
                        BuyButton.SetActive(true);
                    }
                }
                break;
            // The fifth car mirrors the second: either UnLock_Car5 or Car5_Check unlocks it, and
            // RewardedAds12 is its ad button.
            case 4:
                //Car 5
                Cars[0].SetActive(false);
                Cars[1].SetActive(false);
                Cars[2].SetActive(false);
                Cars[3].SetActive(false);
                Cars[4].SetActive(true);

                // Car 5 Specifications
                Cars_Specification[0].SetActive(false);
                Cars_Specification[1].SetActive(false);
                Cars_Specification[2].SetActive(false);
                Cars_Specification[3].SetActive(false);
                Cars_Specification[4].SetActive(true);

                //Paint Pannel
                PaintPannels[0].SetActive(false);
                PaintPannels[1].SetActive(false);
                PaintPannels[2].SetActive(false);
                PaintPannels[3].SetActive(false);
                PaintPannels[4].SetActive(true);

                Car1 = false;
                Car2 = false;
                Car3 = false;
                Car4 = false;
                Car5 = true;

                Check_Cars = true;

                RewardedAds.SetActive(false);

                PurchasedCarPannel.SetActive(false);
                // When UnLock_AllCars is 1, this case leaves RewardedAds12 as it was; Update hides
                // it on the next frame instead.
                if (PlayerPrefs.GetInt("UnLock_AllCars") != 1)
                {
                    if (PlayerPrefs.GetInt("UnLock_Car5") != 1)
                    {
                        RewardedAds12.SetActive(true);
                    }

                    // Both checks read the same key but decide separately: the one above controls
                    // the ad button, and this one controls the buy controls.
                    if (PlayerPrefs.GetInt("UnLock_Car5") != 1) {
                        // A Car5_Check of 1 means the 15000 has already been paid; a missing key
                        // reads as 0 and offers the car for sale.
                        if (PlayerPrefs.GetInt("Car5_Check") == 1)
                        {
                            BuyButton.SetActive(false);
                            UnlockAllCars.SetActive(false);
                        }
                        else
                        {
                            UnlockAllCars.SetActive(true);
                            Paint_Pannel.SetActive(false);
                            Buy_Button_Text.text = "15000";
                            Car_Coins.text = "15000";
                            BuyButton.SetActive(true);
                        }
                    }
                    else
                    {
                        // The car was unlocked through UnLock_Car5 without a coin purchase, so
                        // neither the buy button nor the unlock-all option is offered.
                        UnlockAllCars.SetActive(false);
                        BuyButton.SetActive(false);
                    }
                    
                }

                break;
                
               
        }
    }

    /// <summary>
    /// Steps to the previous car. It shares the case bodies of Car_Right apart from the wrap
    /// direction and an extra else branch in the second car's case.
    /// </summary>
    public void Car_Left()
    {
        BuyColorPannel.SetActive(false);
        SwitchCount--;
        CountPaint = 0;
        
        
        // Example: from the first car, SwitchCount goes from 0 to -1, falls below zero and becomes
        // 4, so the fifth car shows.
        if (SwitchCount < 0)
        {
            SwitchCount = 4;
        }

        switch (SwitchCount)
        {
            case 0:
                // Car 1
                Cars[0].SetActive(true);
                Cars[1].SetActive(false);
                Cars[2].SetActive(false);
                Cars[3].SetActive(false);
                Cars[4].SetActive(false);

                // Car 1 Specifications
                Cars_Specification[0].SetActive(true);
                Cars_Specification[1].SetActive(false);
                Cars_Specification[2].SetActive(false);
                Cars_Specification[3].SetActive(false);
                Cars_Specification[4].SetActive(false);

                //Paint Pannel
                PaintPannels[0].SetActive(true);
                PaintPannels[1].SetActive(false);
                PaintPannels[2].SetActive(false);
                PaintPannels[3].SetActive(false);
                PaintPannels[4].SetActive(false);

                Car1 = true;
                Car2 = false;
                Car3 = false;
                Car4 = false;
                Car5 = false;

                Check_Cars = true;

                RewardedAds.SetActive(false);

                BuyButton.SetActive(false);
                PurchasedCarPannel.SetActive(false);
                RewardedAds12.SetActive(false);
                UnlockAllCars.SetActive(false);
                

                break;
            case 1:
                // Car 2
                Cars[0].SetActive(false);
                Cars[1].SetActive(true);
                Cars[2].SetActive(false);
                Cars[3].SetActive(false);
                Cars[4].SetActive(false);

                // Car 2 Specifications
                Cars_Specification[0].SetActive(false);
                Cars_Specification[1].SetActive(true);
                Cars_Specification[2].SetActive(false);
                Cars_Specification[3].SetActive(false);
                Cars_Specification[4].SetActive(false);

                //Paint Pannel
                PaintPannels[0].SetActive(false);
                PaintPannels[1].SetActive(true);
                PaintPannels[2].SetActive(false);
                PaintPannels[3].SetActive(false);
                PaintPannels[4].SetActive(false);

                Car1 = false;
                Car2 = true;
                Car3 = false;
                Car4 = false;
                Car5 = false;

                Check_Cars = true;

                RewardedAds12.SetActive(false);
                // While UnLock_Car2 is not 1 the ad button shows, whatever the values of
                // Car2_Check or UnLock_AllCars.
                if (PlayerPrefs.GetInt("UnLock_Car2") != 1)
                {
                    RewardedAds.SetActive(true);
                }          
                PurchasedCarPannel.SetActive(false);
                if (PlayerPrefs.GetInt("UnLock_AllCars") != 1)
                {
                    if (PlayerPrefs.GetInt("UnLock_Car2") != 1)
                    {
                        if (PlayerPrefs.GetInt("Car2_Check") == 1)
                        {
                            BuyButton.SetActive(false);
                            UnlockAllCars.SetActive(false);
                        }
                        else
                        {
                            UnlockAllCars.SetActive(true);
                            Paint_Pannel.SetActive(false);
                            Buy_Button_Text.text = "5000";
                            Car_Coins.text = "5000";
                            BuyButton.SetActive(true);
                        }
                    }
                    else
                    {
                        // The second car is unlocked through UnLock_Car2, so the buy controls are
                        // hidden even though Car2_Check was never set.
                        UnlockAllCars.SetActive(false);
                        BuyButton.SetActive(false);
                    }
                }

                break;
            case 2:
                // Car 3
                Cars[0].SetActive(false);
                Cars[1].SetActive(false);
                Cars[2].SetActive(true);
                Cars[3].SetActive(false);
                Cars[4].SetActive(false);

                // Car 3 Specifications
                Cars_Specification[0].SetActive(false);
                Cars_Specification[1].SetActive(false);
                Cars_Specification[2].SetActive(true);
                Cars_Specification[3].SetActive(false);
                Cars_Specification[4].SetActive(false);

                //Paint Pannel
                PaintPannels[0].SetActive(false);
                PaintPannels[1].SetActive(false);
                PaintPannels[2].SetActive(true);
                PaintPannels[3].SetActive(false);
                PaintPannels[4].SetActive(false);

                Car1 = false;
                Car2 = false;
                Car3 = true;
                Car4 = false;
                Car5 = false;

                Check_Cars = true;

                RewardedAds.SetActive(false);
                RewardedAds12.SetActive(false);
                PurchasedCarPannel.SetActive(false);
                // Only UnLock_AllCars and Car3_Check are read for this car; it has no separate
                // unlock key or ad button.
                if (PlayerPrefs.GetInt("UnLock_AllCars") != 1)
                {
                    if (PlayerPrefs.GetInt("Car3_Check") == 1)
                    {
                        BuyButton.SetActive(false);
                        UnlockAllCars.SetActive(false);
                    }
                    else
                    {
                        UnlockAllCars.SetActive(true);
                        Paint_Pannel.SetActive(false);
                        Buy_Button_Text.text = "8000";
                        Car_Coins.text = "8000";
                        BuyButton.SetActive(true);
                    }
                }

                break;
            case 3:
                //Car 4
                Cars[0].SetActive(false);
                Cars[1].SetActive(false);
                Cars[2].SetActive(false);
                Cars[3].SetActive(true);
                Cars[4].SetActive(false);

                // Car 4 Specifications
                Cars_Specification[0].SetActive(false);
                Cars_Specification[1].SetActive(false);
                Cars_Specification[2].SetActive(false);
                Cars_Specification[3].SetActive(true);
                Cars_Specification[4].SetActive(false);

                //Paint Pannel
                PaintPannels[0].SetActive(false);
                PaintPannels[1].SetActive(false);
                PaintPannels[2].SetActive(false);
                PaintPannels[3].SetActive(true);
                PaintPannels[4].SetActive(false);

                Car1 = false;
                Car2 = false;
                Car3 = false;
                Car4 = true;
                Car5 = false;

                Check_Cars = true;

                RewardedAds.SetActive(false);

                PurchasedCarPannel.SetActive(false);
                RewardedAds12.SetActive(false);
                if (PlayerPrefs.GetInt("UnLock_AllCars") != 1)
                {
                    if (PlayerPrefs.GetInt("Car4_Check") == 1)
                    {
                        BuyButton.SetActive(false);
                        UnlockAllCars.SetActive(false);
                    }
                    else
                    {
                        UnlockAllCars.SetActive(true);
                        Paint_Pannel.SetActive(false);
                        Buy_Button_Text.text = "12000";
                        Car_Coins.text = "12000";
                        BuyButton.SetActive(true);
                    }
                }
                break;
            case 4:
                //Car 5
                Cars[0].SetActive(false);
                Cars[1].SetActive(false);
                Cars[2].SetActive(false);
                Cars[3].SetActive(false);
                Cars[4].SetActive(true);

                // Car 5 Specifications
                Cars_Specification[0].SetActive(false);
                Cars_Specification[1].SetActive(false);
                Cars_Specification[2].SetActive(false);
                Cars_Specification[3].SetActive(false);
                Cars_Specification[4].SetActive(true);

                //Paint Pannel
                PaintPannels[0].SetActive(false);
                PaintPannels[1].SetActive(false);
                PaintPannels[2].SetActive(false);
                PaintPannels[3].SetActive(false);
                PaintPannels[4].SetActive(true);

                Car1 = false;
                Car2 = false;
                Car3 = false;
                Car4 = false;
                Car5 = true;

                Check_Cars = true;

                RewardedAds.SetActive(false);

                PurchasedCarPannel.SetActive(false);
                // As in Car_Right, when UnLock_AllCars is 1 only Update hides RewardedAds12.
                if (PlayerPrefs.GetInt("UnLock_AllCars") != 1)
                {
                    if (PlayerPrefs.GetInt("UnLock_Car5") != 1)
                    {
                        RewardedAds12.SetActive(true);
                    }
                    
                   
                    if (PlayerPrefs.GetInt("UnLock_Car5") != 1)
                    {
                        if (PlayerPrefs.GetInt("Car5_Check") == 1)
                        {
                            BuyButton.SetActive(false);
                            UnlockAllCars.SetActive(false);
                        }
                        else
                        {
                            UnlockAllCars.SetActive(true);
                            Paint_Pannel.SetActive(false);
                            Buy_Button_Text.text = "15000";
                            Car_Coins.text = "15000";
                            BuyButton.SetActive(true);
                        }
                    }
                }
                
                break;
        }
    }

    /// <summary>
    /// Tints the current car's body material with palette entry i. The choice is not saved here;
    /// the CarN_ColorM methods store the selected slot in CarN_L1 separately.
    /// </summary>
    public void Changecolor(int i)
    {
        // Neither index is checked: i must be below clr.Length and SwitchCount below
        // carBody.Length, or this line throws.
        carBody[SwitchCount].color = clr[i];
       
    }

    public void Buy_ColorPannel()
    {
    }

    /// <summary>
    /// Cancels the paint purchase. P1 keeps its last value but has no effect until Check_Locks_Yes
    /// is called.
    /// </summary>
    public void Buy_ColorPannel_No()
    {
        BuyColorPannel.SetActive(false);
    }

    /// <summary>
    /// Saves the chosen car as a number from 1 to 5 in Choose_Cars and schedules LoadLevel. The
    /// flags are exclusive after Start and after each car switch, so one branch runs and one
    /// LoadLevel is queued.
    /// </summary>
    public void Next()
    {
        if (Car1)
        {
            PlayerPrefs.SetInt("Choose_Cars", 1);
            // Invoke looks up LoadLevel by name and calls it after 0.1 seconds. Renaming LoadLevel
            // therefore breaks this call without any compile error.
            Invoke("LoadLevel", 0.1f);
        }
        if (Car2)
        {
            PlayerPrefs.SetInt("Choose_Cars", 2);
            Invoke("LoadLevel", 0.1f);
        }
        if (Car3)
        {
            PlayerPrefs.SetInt("Choose_Cars", 3);
            Invoke("LoadLevel", 0.1f);
        }
        if (Car4)
        {
            PlayerPrefs.SetInt("Choose_Cars", 4);
            Invoke("LoadLevel", 0.1f);
        }
        if (Car5)
        {
            PlayerPrefs.SetInt("Choose_Cars", 5);
            Invoke("LoadLevel", 0.1f);
        }
    }

    /// <summary>
    /// Resets race progress before leaving: Levels is set to 1, and CLevel and StartRace to 0.
    /// Those keys therefore hold their starting values, alongside Choose_Cars, when the race scene
    /// loads.
    /// </summary>
    void LoadLevel()
    {
        PlayerPrefs.SetInt("Levels", 1);
        PlayerPrefs.SetInt("CLevel", 0);
        PlayerPrefs.SetInt("StartRace", 0);
        // The scene name must match one in the build settings. The next line still runs because
        // LoadScene returns before the new scene replaces this one.
        SceneManager.LoadScene("Scene 1");
        Loading.SetActive(true);
    }

    /// <summary>
    /// Checks whether the balance covers the price of the car on show and, if so, opens
    /// PurchasedCarPannel to confirm. No coins change here. With the first car shown, no branch
    /// matches and nothing happens.
    /// </summary>
    public void Buy()
    {
        if (Car2)
        {
            print("Buy_Car2");
            // A missing Coins key reads as 0, so a new player fails every threshold. Example: with
            // 6000 coins, the second car passes (6000 ≥ 5000) and opens the confirmation, while
            // the third car fails because 6000 < 8000.
            if (PlayerPrefs.GetInt("Coins") >= 5000)
            {
                PurchasedCarPannel.SetActive(true);
            }
            else if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                // Offline and short of coins: plays the "RedAlert" clip on BuyButton, which needs
                // an Animation component holding a clip of that name.
                BuyButton.GetComponent<Animation>().Play("RedAlert");
            }
            else
            {
                // Online and short of coins: shows the free-cash panel instead of the alert.
                FreeCash.SetActive(true);
            }
        }
        if (Car3)
        {
            print("Buy_Car3");
            if (PlayerPrefs.GetInt("Coins") >= 8000)
            {
                PurchasedCarPannel.SetActive(true);
            }
            else if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                BuyButton.GetComponent<Animation>().Play("RedAlert");
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (Car4)
        {
            print("Buy_Car4");
            if (PlayerPrefs.GetInt("Coins") >= 12000)
            {
                PurchasedCarPannel.SetActive(true);
            }
            else if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                BuyButton.GetComponent<Animation>().Play("RedAlert");
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (Car5)
        {
            print("Buy_Car5");
            // The 15000 threshold must match the fifth car's price text in Car_Right and Car_Left
            // and the deduction in CarPurchased.
            if (PlayerPrefs.GetInt("Coins") >= 15000)
            {
                PurchasedCarPannel.SetActive(true);
            }
            else if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                BuyButton.GetComponent<Animation>().Play("RedAlert");
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Charges the price of the car on show and records the purchase in CarN_Check, the key
    /// Car_Right and Car_Left read to hide the buy controls. It does not recheck the balance; it
    /// relies on Buy having opened the confirmation only when Coins covered the price.
    /// </summary>
    public void CarPurchased()
    {
        if (Car2)
        {
            // Example: with 7000 coins on the second car, Coins becomes 2000 and Car2_Check
            // becomes 1; the coin label updates on the next Update.
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 5000);
            PlayerPrefs.SetInt("Car2_Check",1);
            BuyButton.SetActive(false);
            PurchasedCarPannel.SetActive(false);
        }
        if (Car3)
        {
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 8000);
            PlayerPrefs.SetInt("Car3_Check",1);
            BuyButton.SetActive(false);
            PurchasedCarPannel.SetActive(false);
        }
        if (Car4)
        {
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 12000);
            PlayerPrefs.SetInt("Car4_Check",1);
            BuyButton.SetActive(false);
            PurchasedCarPannel.SetActive(false);
        }
        if (Car5)
        {
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 15000);
            PlayerPrefs.SetInt("Car5_Check",1);
            BuyButton.SetActive(false);
            PurchasedCarPannel.SetActive(false);
        }
    }

    /// <summary>
    /// Closes both the free-cash panel and the paint confirmation, since either purchase path can
    /// lead here.
    /// </summary>
    public void FreeCash_Close()
    {
        FreeCash.SetActive(false);
        BuyColorPannel.SetActive(false);
    }

    public void PurchasedCash_Close()
    {
        PurchasedCarPannel.SetActive(false);
    }

    /// <summary>
    /// Completes a paint-slot purchase chosen earlier by a CarN_LockM method, which left its code
    /// in P1. Codes 1–50 come in blocks of ten per car: code n belongs to car (n − 1) / 10 + 1 and
    /// slot (n − 1) % 10 + 3. Slots 3–6 cost 500, slots 7–9 cost 800 and slots 10–12 cost 1000. P1
    /// holds one value and no branch changes it, so at most one branch matches; a code outside 1–50
    /// does nothing.
    /// </summary>
    public void Check_Locks_Yes()
    {
        if (PlayerPrefs.GetInt("P1") == 1)
        {
            // A missing Coins key reads as 0, which leads to FreeCash. This path opens FreeCash
            // whether or not the device is online.
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                // Rereads Coins before subtracting, so the deduction uses the same stored value
                // that passed the check above.
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                // Buying also selects the slot: Car1_L1 is the same key the Car1_ColorM methods
                // write, so slot 3 becomes the car's saved colour choice.
                PlayerPrefs.SetInt("Car1_L1",3);
                // U_Car1_L3 is the lasting unlock flag; Update turns it into hiding
                // Car1_PaintLocks[0] on the next frame.
                PlayerPrefs.SetInt("U_Car1_L3", 1);
                // The confirmation closes only on success; when coins are short, it stays open
                // beneath FreeCash.
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }

        if (PlayerPrefs.GetInt("P1") == 2)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car1_L1", 4);
                PlayerPrefs.SetInt("U_Car1_L4", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 3)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car1_L1", 5);
                PlayerPrefs.SetInt("U_Car1_L5", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 4)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car1_L1", 6);
                PlayerPrefs.SetInt("U_Car1_L6", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 5)
        {
            
            // Trace: P1 5 is car 1, slot 7. With 900 coins, 900 ≥ 800 leaves 100, stores Car1_L1 =
            // 7 and U_Car1_L7 = 1, and Update then hides Car1_PaintLocks[4].
            if (PlayerPrefs.GetInt("Coins") >= 800)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 800);
                PlayerPrefs.SetInt("Car1_L1", 7);
                PlayerPrefs.SetInt("U_Car1_L7", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 6)
        {
            
            if (PlayerPrefs.GetInt("Coins") >= 800)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 800);
                PlayerPrefs.SetInt("Car1_L1", 8);
                PlayerPrefs.SetInt("U_Car1_L8", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 7)
        {
           
            if (PlayerPrefs.GetInt("Coins") >= 800)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 800);
                PlayerPrefs.SetInt("Car1_L1", 9);
                PlayerPrefs.SetInt("U_Car1_L9", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        // Slots 10–12 cost 1000; keep these amounts in step with the Cash_Prices text written by
        // Car1_Lock10 to Car1_Lock12.
        if (PlayerPrefs.GetInt("P1") == 8)
        {
            
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Car1_L1", 10);
                PlayerPrefs.SetInt("U_Car1_L10", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 9)
        {
           
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Car1_L1", 11);
                PlayerPrefs.SetInt("U_Car1_L11", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 10)
        {
           
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Car1_L1", 12);
                PlayerPrefs.SetInt("U_Car1_L12", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        // Codes 11–20 repeat the same slot and price pattern for the second car, using Car2_L1 and
        // the U_Car2 keys.
        if (PlayerPrefs.GetInt("P1") == 11)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car2_L1", 3);
                PlayerPrefs.SetInt("U_Car2_L3", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        // Code 12 is the second car's slot 4 at 500 coins, the same price as the first car's slot
        // 4 under code 2.
        if (PlayerPrefs.GetInt("P1") == 12)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car2_L1", 4);
                PlayerPrefs.SetInt("U_Car2_L4", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 13)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car2_L1", 5);
                PlayerPrefs.SetInt("U_Car2_L5", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 14)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car2_L1", 6);
                PlayerPrefs.SetInt("U_Car2_L6", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 15)
        {
            if (PlayerPrefs.GetInt("Coins") >= 800)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 800);
                PlayerPrefs.SetInt("Car2_L1", 7);
                PlayerPrefs.SetInt("U_Car2_L7", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 16)
        {
            if (PlayerPrefs.GetInt("Coins") >= 800)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 800);
                PlayerPrefs.SetInt("Car2_L1", 8);
                PlayerPrefs.SetInt("U_Car2_L8", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 17)
        {
            if (PlayerPrefs.GetInt("Coins") >= 800)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 800);
                PlayerPrefs.SetInt("Car2_L1", 9);
                PlayerPrefs.SetInt("U_Car2_L9", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 18)
        {
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Car2_L1", 10);
                PlayerPrefs.SetInt("U_Car2_L10", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 19)
        {
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Car2_L1", 11);
                PlayerPrefs.SetInt("U_Car2_L11", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 20)
        {
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Car2_L1", 12);
                PlayerPrefs.SetInt("U_Car2_L12", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        // Codes 21–30 cover the third car. Example: for P1 23, (23 − 1) / 10 + 1 = 3 and (23 − 1)
        // % 10 + 3 = 5, giving slot 5 at 500 coins.
        if (PlayerPrefs.GetInt("P1") == 21)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car3_L1", 3);
                PlayerPrefs.SetInt("U_Car3_L3", 1);
                BuyColorPannel.SetActive(false);        
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 22)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car3_L1", 4);
                PlayerPrefs.SetInt("U_Car3_L4", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 23)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car3_L1", 5);
                PlayerPrefs.SetInt("U_Car3_L5", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 24)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car3_L1", 6);
                PlayerPrefs.SetInt("U_Car3_L6", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 25)
        {
            if (PlayerPrefs.GetInt("Coins") >= 800)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 800);
                PlayerPrefs.SetInt("Car3_L1", 7);
                PlayerPrefs.SetInt("U_Car3_L7", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 26)
        {
            if (PlayerPrefs.GetInt("Coins") >= 800)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 800);
                PlayerPrefs.SetInt("Car3_L1", 8);
                PlayerPrefs.SetInt("U_Car3_L8", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 27)
        {
            if (PlayerPrefs.GetInt("Coins") >= 800)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 800);
                PlayerPrefs.SetInt("Car3_L1", 9);
                PlayerPrefs.SetInt("U_Car3_L9", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 28)
        {
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Car3_L1", 10);
                PlayerPrefs.SetInt("U_Car3_L10", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 29)
        {
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Car3_L1", 11);
                PlayerPrefs.SetInt("U_Car3_L11", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 30)
        {
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Car3_L1", 12);
                PlayerPrefs.SetInt("U_Car3_L12", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        // Codes 31–40 cover the fourth car.
        if (PlayerPrefs.GetInt("P1") == 31)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car4_L1", 3);
                PlayerPrefs.SetInt("U_Car4_L3", 1);
                // Writes to the Unity console only and changes no state.
                print("CheckUnlock");
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 32)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car4_L1", 4);
                PlayerPrefs.SetInt("U_Car4_L4", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 33)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car4_L1", 5);
                PlayerPrefs.SetInt("U_Car4_L5", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 34)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car4_L1", 6);
                PlayerPrefs.SetInt("U_Car4_L6", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 35)
        {
            if (PlayerPrefs.GetInt("Coins") >= 800)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 800);
                PlayerPrefs.SetInt("Car4_L1", 7);
                PlayerPrefs.SetInt("U_Car4_L7", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 36)
        {
            if (PlayerPrefs.GetInt("Coins") >= 800)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 800);
                PlayerPrefs.SetInt("Car4_L1", 8);
                 PlayerPrefs.SetInt("U_Car4_L8", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 37)
        {
            if (PlayerPrefs.GetInt("Coins") >= 800)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 800);
                PlayerPrefs.SetInt("Car4_L1", 9);
                PlayerPrefs.SetInt("U_Car4_L9", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 38)
        {
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Car4_L1", 10);
                PlayerPrefs.SetInt("U_Car4_L10", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 39)
        {
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Car4_L1", 11);
                PlayerPrefs.SetInt("U_Car4_L11", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 40)
        {
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Car4_L1", 12);
                PlayerPrefs.SetInt("U_Car4_L12", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        // Codes 41–50 cover the fifth car and form the last block; a P1 of 51 or more matches no
        // branch.
        if (PlayerPrefs.GetInt("P1") == 41)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car5_L1", 3);
                PlayerPrefs.SetInt("U_Car5_L3", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 42)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car5_L1", 4);
                PlayerPrefs.SetInt("U_Car5_L4", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 43)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car5_L1", 5);
                PlayerPrefs.SetInt("U_Car5_L5", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 44)
        {
            if (PlayerPrefs.GetInt("Coins") >= 500)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                PlayerPrefs.SetInt("Car5_L1", 6);
                PlayerPrefs.SetInt("U_Car5_L6", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 45)
        {
            if (PlayerPrefs.GetInt("Coins") >= 800)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 800);
                PlayerPrefs.SetInt("Car5_L1", 7);
                PlayerPrefs.SetInt("U_Car5_L7", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 46)
        {
            if (PlayerPrefs.GetInt("Coins") >= 800)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 800);
                PlayerPrefs.SetInt("Car5_L1", 8);
                PlayerPrefs.SetInt("U_Car5_L8", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 47)
        {
            if (PlayerPrefs.GetInt("Coins") >= 800)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 800);
                PlayerPrefs.SetInt("Car5_L1", 9);
                PlayerPrefs.SetInt("U_Car5_L9", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 48)
        {
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Car5_L1", 10);
                PlayerPrefs.SetInt("U_Car5_L10", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 49)
        {
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Car5_L1", 11);
                PlayerPrefs.SetInt("U_Car5_L11", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("P1") == 50)
        {
            if (PlayerPrefs.GetInt("Coins") >= 1000)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                PlayerPrefs.SetInt("Car5_L1", 12);
                PlayerPrefs.SetInt("U_Car5_L12", 1);
                BuyColorPannel.SetActive(false);
                UnlockPaint = true;
            }
            else
            {
                FreeCash.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Each CarN_LockM method writes the slot price to Cash_Prices, opens the confirmation and
    /// stores its purchase code in P1 for Check_Locks_Yes. Because P1 is stored in PlayerPrefs
    /// rather than a field, the last pending code persists after the app closes.
    /// </summary>
    public void Car1_Lock3()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        // Code 1 is car 1, slot 3. Codes rise by one per slot, so Car1_Lock12 stores 10.
        PlayerPrefs.SetInt("P1",1);
    }

    public void Car1_Lock4()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 2);
    }

    public void Car1_Lock5()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 3);
    }
    public void Car1_Lock6()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 4);
    }
    /// <summary>
    /// The price steps up to 800 at slot 7.
    /// </summary>
    public void Car1_Lock7()
    {
        Cash_Prices.text = "800";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 5);
    }
    public void Car1_Lock8()
    {
        Cash_Prices.text = "800";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 6);
    }
    public void Car1_Lock9()
    {
        Cash_Prices.text = "800";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 7);
    }
    /// <summary>
    /// The price steps up again to 1000 at slot 10.
    /// </summary>
    public void Car1_Lock10()
    {
        Cash_Prices.text = "1000";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 8);
    }
    public void Car1_Lock11()
    {
        Cash_Prices.text = "1000";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 9);
    }
    public void Car1_Lock12()
    {
        Cash_Prices.text = "1000";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 10);
    }


    /// <summary>
    /// The second car's codes start at 11, ten above the first car's.
    /// </summary>
    public void Car2_Lock3()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 11);
    }

    public void Car2_Lock4()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 12);
    }

    public void Car2_Lock5()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 13);
    }
    public void Car2_Lock6()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 14);
    }
    public void Car2_Lock7()
    {
        Cash_Prices.text = "800";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 15);
    }
    public void Car2_Lock8()
    {
        Cash_Prices.text = "800";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 16);
    }
    public void Car2_Lock9()
    {
        Cash_Prices.text = "800";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 17);
    }
    public void Car2_Lock10()
    {
        Cash_Prices.text = "1000";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 18);
    }
    public void Car2_Lock11()
    {
        Cash_Prices.text = "1000";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 19);
    }
    public void Car2_Lock12()
    {
        Cash_Prices.text = "1000";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 20);
    }


    /// <summary>
    /// Third car: codes 21–30, with the same price steps.
    /// </summary>
    public void Car3_Lock3()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 21);
    }

    public void Car3_Lock4()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 22);
    }

    public void Car3_Lock5()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 23);
    }
    public void Car3_Lock6()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 24);
    }
    public void Car3_Lock7()
    {
        Cash_Prices.text = "800";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 25);
    }
    public void Car3_Lock8()
    {
        Cash_Prices.text = "800";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 26);
    }
    public void Car3_Lock9()
    {
        Cash_Prices.text = "800";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 27);
    }
    public void Car3_Lock10()
    {
        Cash_Prices.text = "1000";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 28);
    }
    public void Car3_Lock11()
    {
        Cash_Prices.text = "1000";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 29);
    }
    public void Car3_Lock12()
    {
        Cash_Prices.text = "1000";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 30);
    }

    /// <summary>
    /// Fourth car: codes 31–40.
    /// </summary>
    public void Car4_Lock3()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 31);
    }

    public void Car4_Lock4()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 32);
    }

    public void Car4_Lock5()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 33);
    }
    public void Car4_Lock6()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 34);
    }
    public void Car4_Lock7()
    {
        Cash_Prices.text = "800";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 35);
    }
    public void Car4_Lock8()
    {
        Cash_Prices.text = "800";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 36);
    }
    public void Car4_Lock9()
    {
        Cash_Prices.text = "800";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 37);
    }
    public void Car4_Lock10()
    {
        Cash_Prices.text = "1000";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 38);
    }
    public void Car4_Lock11()
    {
        Cash_Prices.text = "1000";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 39);
    }
    public void Car4_Lock12()
    {
        Cash_Prices.text = "1000";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 40);
    }


    /// <summary>
    /// Fifth car: codes 41–50.
    /// </summary>
    public void Car5_Lock3()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 41);
    }

    public void Car5_Lock4()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 42);
    }

    public void Car5_Lock5()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 43);
    }
    public void Car5_Lock6()
    {
        Cash_Prices.text = "500";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 44);
    }
    public void Car5_Lock7()
    {
        Cash_Prices.text = "800";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 45);
    }
    public void Car5_Lock8()
    {
        Cash_Prices.text = "800";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 46);
    }
    public void Car5_Lock9()
    {
        Cash_Prices.text = "800";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 47);
    }
    public void Car5_Lock10()
    {
        Cash_Prices.text = "1000";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 48);
    }
    public void Car5_Lock11()
    {
        Cash_Prices.text = "1000";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 49);
    }
    public void Car5_Lock12()
    {
        Cash_Prices.text = "1000";
        BuyColorPannel.SetActive(true);
        PlayerPrefs.SetInt("P1", 50);
    }
    /// <summary>
    /// Each CarN_ColorM method stores M in CarN_L1, the car's selected colour slot, without
    /// checking any lock or coins. Check_Locks_Yes writes the same key when it sells slots 3–12.
    /// </summary>
    public void Car1_Color1()
    {
        PlayerPrefs.SetInt("Car1_L1", 1);
    }

    public void Car1_Color2()
    {
        PlayerPrefs.SetInt("Car1_L1", 2);
    }
    public void Car1_Color3()
    {
        PlayerPrefs.SetInt("Car1_L1", 3);
    }
    public void Car1_Color4()
    {
        PlayerPrefs.SetInt("Car1_L1",4);
    }
    public void Car1_Color5()
    {
        PlayerPrefs.SetInt("Car1_L1",5);
    }
    public void Car1_Color6()
    {
        PlayerPrefs.SetInt("Car1_L1",6);
    }
    public void Car1_Color7()
    {
        PlayerPrefs.SetInt("Car1_L1",7);
    }
    public void Car1_Color8()
    {
        PlayerPrefs.SetInt("Car1_L1", 8);
    }
    public void Car1_Color9()
    {
        PlayerPrefs.SetInt("Car1_L1",9);
    }
    public void Car1_Color10()
    {
        PlayerPrefs.SetInt("Car1_L1",10);
    }
    public void Car1_Color11()
    {
        PlayerPrefs.SetInt("Car1_L1",11);
    }
    public void Car1_Color12()
    {
        PlayerPrefs.SetInt("Car1_L1",12);
    }


    /// <summary>
    /// Second car: same pattern using Car2_L1.
    /// </summary>
    public void Car2_Color1()
    {
        PlayerPrefs.SetInt("Car2_L1", 1);
    }

    public void Car2_Color2()
    {
        PlayerPrefs.SetInt("Car2_L1", 2);
    }
    public void Car2_Color3()
    {
       
        PlayerPrefs.SetInt("Car2_L1", 3);
    }
    public void Car2_Color4()
    {
        PlayerPrefs.SetInt("Car2_L1",4);
    }
    public void Car2_Color5()
    {
        PlayerPrefs.SetInt("Car2_L1",5);
    }
    public void Car2_Color6()
    {
        PlayerPrefs.SetInt("Car2_L1",6);
    }
    public void Car2_Color7()
    {
        PlayerPrefs.SetInt("Car2_L1",7);
    }
    public void Car2_Color8()
    {
        PlayerPrefs.SetInt("Car2_L1",8);
    }
    public void Car2_Color9()
    {
        PlayerPrefs.SetInt("Car2_L1",9);
    }
    public void Car2_Color10()
    {
        PlayerPrefs.SetInt("Car2_L1",10);
    }
    public void Car2_Color11()
    {
        PlayerPrefs.SetInt("Car2_L1",11);
    }
    public void Car2_Color12()
    {
        PlayerPrefs.SetInt("Car2_L1",12);
    }


    /// <summary>
    /// Third car: same pattern using Car3_L1.
    /// </summary>
    public void Car3_Color1()
    {
        PlayerPrefs.SetInt("Car3_L1", 1);
    }

    public void Car3_Color2()
    {
        PlayerPrefs.SetInt("Car3_L1", 2);
    }
    public void Car3_Color3()
    {
        PlayerPrefs.SetInt("Car3_L1", 3);
    }
    public void Car3_Color4()
    {
        PlayerPrefs.SetInt("Car3_L1",4);
    }
    public void Car3_Color5()
    {
        PlayerPrefs.SetInt("Car3_L1",5);
    }
    public void Car3_Color6()
    {
        PlayerPrefs.SetInt("Car3_L1",6);
    }
    public void Car3_Color7()
    {
        PlayerPrefs.SetInt("Car3_L1",7);
    }
    public void Car3_Color8()
    {
        PlayerPrefs.SetInt("Car3_L1",8);
    }
    public void Car3_Color9()
    {
        PlayerPrefs.SetInt("Car3_L1",9);
    }
    public void Car3_Color10()
    {
        PlayerPrefs.SetInt("Car3_L1",10);
    }
   
    public void Car3_Color11()
    {
        PlayerPrefs.SetInt("Car3_L1",11);
    }
    public void Car3_Color12()
    {
        PlayerPrefs.SetInt("Car3_L1",12);
    }

    /// <summary>
    /// Fourth car: same pattern using Car4_L1.
    /// </summary>
    public void Car4_Color1()
    {
        PlayerPrefs.SetInt("Car4_L1", 1);
    }

    public void Car4_Color2()
    {
        PlayerPrefs.SetInt("Car4_L1", 2);
    }
    public void Car4_Color3()
    {
        PlayerPrefs.SetInt("Car4_L1", 3);
    }
    public void Car4_Color4()
    {
        PlayerPrefs.SetInt("Car4_L1",4);
    }
    public void Car4_Color5()
    {
        PlayerPrefs.SetInt("Car4_L1",5);
    }
    public void Car4_Color6()
    {
        PlayerPrefs.SetInt("Car4_L1",6);
    }
    public void Car4_Color7()
    {
        PlayerPrefs.SetInt("Car4_L1",7);
    }
    public void Car4_Color8()
    {
        PlayerPrefs.SetInt("Car4_L1",8);
    }
    public void Car4_Color9()
    {
        PlayerPrefs.SetInt("Car4_L1",9);
    }
    public void Car4_Color10()
    {
        PlayerPrefs.SetInt("Car4_L1",10);
    }
   
    public void Car4_Color11()
    {
        PlayerPrefs.SetInt("Car4_L1",11);
    }
    public void Car4_Color12()
    {
        PlayerPrefs.SetInt("Car4_L1",12);
    }

    /// <summary>
    /// Fifth car: same pattern using Car5_L1.
    /// </summary>
    public void Car5_Color1()
    {
        PlayerPrefs.SetInt("Car5_L1", 1);
    }

    public void Car5_Color2()
    {
        PlayerPrefs.SetInt("Car5_L1", 2);
    }
    public void Car5_Color3()
    {
        PlayerPrefs.SetInt("Car5_L1", 3);
    }
    public void Car5_Color4()
    {
        PlayerPrefs.SetInt("Car5_L1",4);
    }
    public void Car5_Color5()
    {
        PlayerPrefs.SetInt("Car5_L1",5);
    }
    public void Car5_Color6()
    {
        PlayerPrefs.SetInt("Car5_L1",6);
    }
    public void Car5_Color7()
    {
        PlayerPrefs.SetInt("Car5_L1",7);
    }
    public void Car5_Color8()
    {
        PlayerPrefs.SetInt("Car5_L1",8);
    }
    public void Car5_Color9()
    {
        PlayerPrefs.SetInt("Car5_L1",9);
    }
    public void Car5_Color10()
    {
        PlayerPrefs.SetInt("Car5_L1",10);
    }
   
    public void Car5_Color11()
    {
        PlayerPrefs.SetInt("Car5_L1",11);
    }
    public void Car5_Color12()
    {
        PlayerPrefs.SetInt("Car5_L1",12);
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshes the coin label every frame from PlayerPrefs, so deductions by CarPurchased and
        // Check_Locks_Yes appear without those methods touching the label.
        Check_Coins.text = PlayerPrefs.GetInt("Coins").ToString();
        // Unlock-all overrides per-car state every frame, hiding the buy and ad controls even if a
        // switch case has just shown them.
        if(PlayerPrefs.GetInt("UnLock_AllCars") == 1)
        {
            BuyButton.SetActive(false);
            UnlockCars.SetActive(false);
            RewardedAds.SetActive(false);
            RewardedAds12.SetActive(false);
        }

        // Reapplies the unlock flags every frame, so the lock overlays follow PlayerPrefs
        // whichever paint panel is on show. Overlays are only hidden here and are never shown
        // again.
        if (UnlockPaint)
        {
            // Slot k maps to element k − 3: U_Car1_L3 hides element 0 and U_Car1_L12 hides element
            // 9.
            if (PlayerPrefs.GetInt("U_Car1_L3") == 1)
            {
                // Deactivating an overlay that is already inactive has no further effect, so
                // repeating this every frame only costs the PlayerPrefs reads.
                Car1_PaintLocks[0].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car1_L4") == 1)
            {
                Car1_PaintLocks[1].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car1_L5") == 1)
            {
                Car1_PaintLocks[2].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car1_L6") == 1)
            {
                Car1_PaintLocks[3].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car1_L7") == 1)
            {
                Car1_PaintLocks[4].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car1_L8") == 1)
            {
                Car1_PaintLocks[5].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car1_L9") == 1)
            {
                Car1_PaintLocks[6].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car1_L10") == 1)
            {
                Car1_PaintLocks[7].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car1_L11") == 1)
            {
                Car1_PaintLocks[8].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car1_L12") == 1)
            {
                Car1_PaintLocks[9].SetActive(false);
            }



            // Same slot-to-element mapping for the second car.
            if (PlayerPrefs.GetInt("U_Car2_L3") == 1)
            {
                Car2_PaintLocks[0].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car2_L4") == 1)
            {
                Car2_PaintLocks[1].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car2_L5") == 1)
            {
                Car2_PaintLocks[2].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car2_L6") == 1)
            {
                Car2_PaintLocks[3].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car2_L7") == 1)
            {
                Car2_PaintLocks[4].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car2_L8") == 1)
            {
                Car2_PaintLocks[5].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car2_L9") == 1)
            {
                Car2_PaintLocks[6].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car2_L10") == 1)
            {
                Car2_PaintLocks[7].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car2_L11") == 1)
            {
                Car2_PaintLocks[8].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car2_L12") == 1)
            {
                Car2_PaintLocks[9].SetActive(false);
            }


            // Same mapping for the third car.
            if (PlayerPrefs.GetInt("U_Car3_L3") == 1)
            {
                Car3_PaintLocks[0].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car3_L4") == 1)
            {
                Car3_PaintLocks[1].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car3_L5") == 1)
            {
                Car3_PaintLocks[2].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car3_L6") == 1)
            {
                Car3_PaintLocks[3].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car3_L7") == 1)
            {
                Car3_PaintLocks[4].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car3_L8") == 1)
            {
                Car3_PaintLocks[5].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car3_L9") == 1)
            {
                Car3_PaintLocks[6].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car3_L10") == 1)
            {
                Car3_PaintLocks[7].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car3_L11") == 1)
            {
                Car3_PaintLocks[8].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car3_L12") == 1)
            {
                Car3_PaintLocks[9].SetActive(false);
            }



            // Same mapping for the fourth car.
            if (PlayerPrefs.GetInt("U_Car4_L3") == 1)
            {
                Car4_PaintLocks[0].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car4_L4") == 1)
            {
                Car4_PaintLocks[1].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car4_L5") == 1)
            {
                Car4_PaintLocks[2].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car4_L6") == 1)
            {
                Car4_PaintLocks[3].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car4_L7") == 1)
            {
                Car4_PaintLocks[4].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car4_L8") == 1)
            {
                Car4_PaintLocks[5].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car4_L9") == 1)
            {
                Car4_PaintLocks[6].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car4_L10") == 1)
            {
                Car4_PaintLocks[7].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car4_L11") == 1)
            {
                Car4_PaintLocks[8].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car4_L12") == 1)
            {
                Car4_PaintLocks[9].SetActive(false);
            }


            // Same mapping for the fifth car.
            if (PlayerPrefs.GetInt("U_Car5_L3") == 1)
            {
                Car5_PaintLocks[0].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car5_L4") == 1)
            {
                Car5_PaintLocks[1].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car5_L5") == 1)
            {
                Car5_PaintLocks[2].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car5_L6") == 1)
            {
                Car5_PaintLocks[3].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car5_L7") == 1)
            {
                Car5_PaintLocks[4].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car5_L8") == 1)
            {
                Car5_PaintLocks[5].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car5_L9") == 1)
            {
                Car5_PaintLocks[6].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car5_L10") == 1)
            {
                Car5_PaintLocks[7].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car5_L11") == 1)
            {
                Car5_PaintLocks[8].SetActive(false);
            }
            if (PlayerPrefs.GetInt("U_Car5_L12") == 1)
            {
                Car5_PaintLocks[9].SetActive(false);
            }
            // Keeps the scan enabled for the next frame.
            UnlockPaint = true;
        }
    }
}
