using UnityEngine;

public class cursorlock : MonoBehaviour {
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Reapplied every frame, so the cursor stays locked.
        Screen.lockCursor = true;
	}
}
