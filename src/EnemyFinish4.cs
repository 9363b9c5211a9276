/*
 * When a collider tagged Enemy4 enters this trigger, shows the lose marker, hides the finish
 * marker and sets DestroyEnemy.Enemy. After Time seconds it stops the enemy car by disabling its
 * AI and car controllers and making its body kinematic.
 */
using UnityEngine;

public class EnemyFinish4 : MonoBehaviour {
    public GameObject Finsih_Point;
    public GameObject Lose_Point;
    public GameObject EnemyCar;
    public float Time;
    private void OnTriggerEnter(Collider col) {

        if (col.gameObject.tag == "Enemy4") {

            Lose_Point.SetActive(true);
            Finsih_Point.SetActive(false);
            DestroyEnemy.Enemy = true;
            Invoke("T1", Time);
        }

    }
    void T1() {
        EnemyCar.GetComponent<RCC_AICarController>().enabled = false;
        EnemyCar.GetComponent<Rigidbody>().isKinematic = true;
        EnemyCar.GetComponent<RCC_CarControllerV3>().enabled = false;

    }

}
