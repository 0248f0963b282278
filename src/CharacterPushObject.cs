using UnityEngine;

public class CharacterPushObject : MonoBehaviour {
    public float pushPower = 2.0f;
	
	void OnControllerColliderHit (ControllerColliderHit hitObject)
	{
		Rigidbody thing = hitObject.collider.attachedRigidbody;
		if(Pushable (thing, hitObject))
			thing.velocity = (new Vector3(hitObject.moveDirection.x, 0, hitObject.moveDirection.z) * pushPower);
	}
	
	bool Pushable (Rigidbody thing, ControllerColliderHit hit)
	{
		if (thing == null || thing.isKinematic)
			return false;
		
		// A downward component below -0.3 means the controller is standing on the body, so it is
		// not pushed.
		if (hit.moveDirection.y < -0.3f)
			return false;
		
		return true;
	}
}
