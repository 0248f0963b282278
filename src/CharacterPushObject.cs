/*
 * Shoves non-kinematic rigidbodies the character controller walks into, along its flattened move
 * direction times pushPower.
 */
using UnityEngine;

public class CharacterPushObject : MonoBehaviour {
    public float pushPower = 2.0f;
	
	void OnControllerColliderHit (ControllerColliderHit hit)
	{
		Rigidbody body = hit.collider.attachedRigidbody;
		if(Pushable (body, hit))
			body.velocity = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z) * pushPower;
	}
	
	bool Pushable (Rigidbody body, ControllerColliderHit hit)
	{
		if (body == null || body.isKinematic)
			return false;
		
		// Hits moving steeply downward, like landing on top, push nothing.
		if (hit.moveDirection.y < -0.3f)
			return false;
		
		return true;
	}
}
