/*
 * When a Player-tagged collider enters, asks the main camera to fadeOut, waits eight seconds, then
 * loads scene 11.
 */
using UnityEngine;
using System.Collections;

public class Fallingdown8 : MonoBehaviour {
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
		yield return new WaitForSeconds(8.0f);
		Application.LoadLevel (11);
	}
}
