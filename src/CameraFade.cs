/*
 * Darkens the screen after fadeOut: Update raises alpha by fadeSpeed per second, capped at 1, and
 * OnGUI paints the whole screen black at that alpha.
 */
using UnityEngine;

public class CameraFade : MonoBehaviour {
	public float fadeSpeed = 1.0f;
	float alpha = 0.0f;
	bool fading = false;

	void fadeOut ()
	{
		fading = true;
	}

	void Update ()
	{
		if (fading)
			alpha = System.Math.Min (alpha + fadeSpeed * Time.deltaTime, 1.0f);
	}

	void OnGUI ()
	{
		GUI.color = new Color (0, 0, 0, alpha);
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
	}
}
