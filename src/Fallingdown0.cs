/*
 * Loads build scene index 0 when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class Fallingdown0 : MonoBehaviour {
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") 
		{
			Application.LoadLevel (0);
		}
	}
}
