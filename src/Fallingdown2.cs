/*
 * When a Player-tagged collider enters, asks the main camera to fadeOut, waits one second, then
 * loads scene 5.
 */
using UnityEngine;
using System.Collections;

public class Fallingdown2 : MonoBehaviour {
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
		Application.LoadLevel (5);
	}
}
