/*
 * Prints A from In and B from Out, and does nothing else.
 */
using UnityEngine;

public class Empty : MonoBehaviour {

    public void In() {

        print("A");

    }
    public void Out() {

        print("B");

    }

}
