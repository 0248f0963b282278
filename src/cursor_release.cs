using UnityEngine;

public class cursor_release : MonoBehaviour {
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so the cursor stays free.
		Screen.lockCursor = false;
	}
}
