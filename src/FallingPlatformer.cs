/*
 * Turns on this object's rigidbody gravity while a Player-tagged collider stays in its trigger.
 */
using UnityEngine;

public class FallingPlatformer : MonoBehaviour {
	void OnTriggerStay (Collider other)
	{
		if (other.tag == "Player") 
		{
			rigidbody.useGravity = true;
		}
	}
}
