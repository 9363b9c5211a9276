/*
 * Drives two UI meters for a race: Race fills or drains by a fixed step each frame, following
 * flags set by the In and Out button handlers, and while Race is full the NOS meter fills. NOS_OUT
 * starts draining NOS and can show the five boost effects, NOS_IN stops the drain and hides them,
 * and Update locks the NOS control whenever NOS is empty. BoostEffect, NOSOUT and Check_NOS_Speed
 * are public statics.
 */
using UnityEngine;
using UnityEngine.UI;
public class Press_Gas_Brake : MonoBehaviour {
    public static bool Check_NOS_Speed;
    public Image Race;
    public Image NOS;
    public GameObject FastBlur;
    public GameObject Nos_LoopSound;

    public GameObject RccCarController;

    public GameObject NOS_Lock;
    public GameObject NOS_Anim;
    public GameObject NOS_Stop;
    public GameObject[] NOS_Effect;

    public GameObject NOS_Script;
    public GameObject HandBrake;

    public GameObject RacePannel;
    public static bool BoostEffect;
    bool Check;
    bool CheckRace;
    bool CheckRace2;
    public static bool NOSOUT;
    bool NOS_ON_GAS;
    bool NOS_OFF_GAS;
    bool check;
    bool check2;

	void Start () 
    {
        Check_NOS_Speed = true;
        BoostEffect = false;
        // Both meters start empty, so NOS stays locked until Race has filled once.
        Race.fillAmount = 0;
        NOS.fillAmount = 0;
        Check = true;
    }
    /// <summary>
    /// Press handler: holds the handbrake control down and switches Race from filling to draining.
    /// </summary>
    public void In()
    {
        RacePannel.GetComponent<Animation>().Play("RacingBarAnim2");


         
            HandBrake.GetComponent<RCC_UIController>().pressing = true;
            CheckRace = false;
            CheckRace2 = true;
       
    }
    public void Out()
    {
        // BoostEffect turns true on the first release, and only Start sets it false here, so boost
        // effects can show from then on.
        BoostEffect = true;
        RacePannel.GetComponent<Animation>().Play("RacingBarAnim1");
        
        GameStart.CarBoost = false;

        HandBrake.GetComponent<RCC_UIController>().pressing = false;
            
            CheckRace = true;
            CheckRace2 = false;
       
       

    }
    public void NOS_IN()
    {
        NOS_Effect[0].SetActive(false);
        NOS_Effect[1].SetActive(false);
        NOS_Effect[2].SetActive(false);
        NOS_Effect[3].SetActive(false);
        NOS_Effect[4].SetActive(false);
        Nos_LoopSound.SetActive(false);

            

            NOSOUT =  false;
        
    }
    public void NOS_OUT()
    {

            
            NOSOUT = true;

        if (BoostEffect)
        {
            NOS_Effect[0].SetActive(true);
            NOS_Effect[1].SetActive(true);
            NOS_Effect[2].SetActive(true);
            NOS_Effect[3].SetActive(true);
            NOS_Effect[4].SetActive(true);
        }
    }
    void C1()
    {
        NOS_Script.GetComponent<RCC_UIController>().pressing = false;
        check = false;
        Invoke("C2", 0.5f);
    }
    void C2()
    {
        check = true;
    }

    void Update () 
    {
        // At 0.005 per frame, Race goes from 0 to 1 in 200 frames, about 3.3 seconds at 60 frames
        // per second.
        if (CheckRace)
        {
            Race.fillAmount += 0.005f;
        }
        if (CheckRace2)
        {
            Race.fillAmount -= 0.005f;
        }
        // Image.fillAmount is clamped to the 0 to 1 range, so repeated steps land exactly on 1 and
        // this equality test can pass.
        if (Race.fillAmount == 1)
        {
            NOS.fillAmount += 0.005f;
        }
        if (NOS.fillAmount > 0)
        {
            NOS_Anim.GetComponent<Animator>().enabled = true;
            NOS_Lock.SetActive(false);
        }
        else if(NOS.fillAmount == 0)
        {
            if (BoostEffect)
            {
                NOS_Effect[0].SetActive(false);
                NOS_Effect[1].SetActive(false);
                NOS_Effect[2].SetActive(false);
                NOS_Effect[3].SetActive(false);
                NOS_Effect[4].SetActive(false);
            }
            
            NOS_Anim.GetComponent<Animator>().enabled = false;
            NOS_Lock.SetActive(true);

            


        }
        if (NOSOUT)
        {
            NOS.fillAmount -= 0.005f;
        }

    }
}
