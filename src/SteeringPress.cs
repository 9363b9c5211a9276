/*
 * In and Out have empty bodies, so calling either does nothing.
 */
using UnityEngine;

public class SteeringPress : MonoBehaviour {

	public void In(){

		}

	public void Out(){


	}
}
