/*
 * Plays the "GasAnim2" clip on press and the "GasAnim" clip on release through this object's
 * Animation component.
 */
using UnityEngine;

public class GasAnim : MonoBehaviour {

	public void In()
	{
		GetComponent<Animation>().Play("GasAnim2");
	}
	public void Out()
	{
		GetComponent<Animation>().Play("GasAnim");
	}	
}
