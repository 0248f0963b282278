/*
 * Plays attached audio when Player enters, then removes this component so it fires once.
 */
using UnityEngine;

public class PlayMusic : MonoBehaviour {
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") 
		{
						audio.Play ();
						Destroy (this);
				}
		}
}
