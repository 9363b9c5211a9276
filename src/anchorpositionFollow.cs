/*
 * Each frame, eases this UI element's RectTransform toward the screen position of the object
 * tagged "fol", offset by fractions of the screen size plus random jitter.
 */
using UnityEngine;

public class anchorpositionFollow : MonoBehaviour {

	public GameObject Player;
	public float xDeviation;
	public float yDeviation;
	public float Delay;
	Vector2 temp;

	void OnEnable(){
		Player = GameObject.FindGameObjectWithTag ("fol");
		// Starting from the current position makes the first interpolation begin where the element
		// already sits.
		temp = gameObject.GetComponent<RectTransform> ().position;
	}

	void LateUpdate(){
		if (Player) {
			// Following happens only while the target's screen y is below 60% of screen height
			// (below 648 px on a 1080 px screen); otherwise temp keeps its last value.
			if (Camera.main.WorldToScreenPoint (Player.transform.position).y < Screen.height*0.6f) {
				// Integer Random.Range returns -20 to 19 pixels of jitter per axis. Time.deltaTime
				// * Delay is the lerp fraction, so a larger Delay follows faster.
				temp = Vector2.Lerp (temp, new Vector2 (Camera.main.WorldToScreenPoint (Player.transform.position).x + Random.Range (-20, 20) + xDeviation * Screen.width, Camera.main.WorldToScreenPoint (Player.transform.position).y + Random.Range (-20, 20) + Screen.height * yDeviation), Time.deltaTime * Delay);
			}
		}
		gameObject.GetComponent<RectTransform> ().position = temp;
	}


}
