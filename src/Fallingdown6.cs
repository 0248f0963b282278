/*
 * When a Player-tagged collider enters, asks the main camera to fadeOut, waits one second, then
 * loads scene 9.
 */
using UnityEngine;
using System.Collections;

public class Fallingdown6 : MonoBehaviour {
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") 
		{
			StartCoroutine ("ChangeLevel");
		}
	}
	
	IEnumerator ChangeLevel()
	{
		Camera.main.SendMessage ("fadeOut");
		yield return new WaitForSeconds(1.0f);
		Application.LoadLevel (9);
	}
}
