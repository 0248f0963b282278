/*
 * Loads build scene index 4 when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class Fallingdown1 : MonoBehaviour {

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") 
		{
			Application.LoadLevel (4);
		}
	}
}
