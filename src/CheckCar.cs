/*
 * At scene start, reads the saved car choice and activates the matching car object, setting the
 * Prado controller's top speed from 160 for choice 1 up to 200 for choice 5.
 */
using UnityEngine;

public class CheckCar : MonoBehaviour {
    public GameObject[] Cars;
    public GameObject Prado;
    // Use this for initialization
    void Start() {
        // Each choice adds 10 to maxspeed, so choice 3 sets 180 and activates Cars[2]. A missing
        // key reads as 0, which matches no branch, so no car is activated and maxspeed is left
        // unchanged.
        if (PlayerPrefs.GetInt("Choose_Cars") == 1) {
            Prado.GetComponent<RCC_CarControllerV3>().maxspeed = 160;
            Cars[0].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Choose_Cars") == 2)
        {
            Prado.GetComponent<RCC_CarControllerV3>().maxspeed = 170;
            Cars[1].SetActive(true);

        }
        else if (PlayerPrefs.GetInt("Choose_Cars") == 3)
        {
            Prado.GetComponent<RCC_CarControllerV3>().maxspeed = 180;
            Cars[2].SetActive(true);

        }
        else if (PlayerPrefs.GetInt("Choose_Cars") == 4)
        {
            Prado.GetComponent<RCC_CarControllerV3>().maxspeed = 190;
            Cars[3].SetActive(true);

        }
        else if (PlayerPrefs.GetInt("Choose_Cars") == 5)
        {
            Prado.GetComponent<RCC_CarControllerV3>().maxspeed = 200;
            Cars[4].SetActive(true);

        }
    }

    // Update is called once per frame
    void Update() {

    }
}
