// The start, doing the engine's part: for each script named, a scene with it, the player sent in and
// hitting it, ten seconds of frames, and a line of what it did. The tests load their scenes through it.
using System;
using UnityEngine;

public static class Program
{
	public static Collider player;

	// The player, the main camera and an object with the named script; returns that object's collider.
	public static Collider Load (string script)
	{
		GameObject.all.Clear ();
		Application.loadedLevel = -1;
		player = new GameObject { tag = "Player" }.AddComponent<Collider> ();
		player.gameObject.AddComponent<CharacterPushObject> ();
		var camera = new GameObject { tag = "MainCamera" };
		camera.AddComponent<Camera> ();
		camera.AddComponent<CameraFade> ();
		var thing = new GameObject ();
		thing.AddComponent<Rigidbody> ();
		thing.AddComponent<AudioSource> ();
		thing.AddComponent (script);
		return thing.AddComponent<Collider> ();
	}

	public static void Enter (Component thing, Collider who)
	{
		thing.gameObject.SendMessage ("OnTriggerEnter", who);
		thing.gameObject.SendMessage ("OnTriggerStay", who);
	}

	public static void Hit (Collider thing, Vector3 moveDirection)
	{
		player.gameObject.SendMessage ("OnControllerColliderHit", new ControllerColliderHit { collider = thing, moveDirection = moveDirection });
	}

	static void Main (string[] args)
	{
		foreach (var name in args) {
			var thing = Load (name);
			Enter (thing, player);
			Hit (thing, new Vector3 (1, 0, 0));
			for (int i = 0; i < 100; i++)
				Engine.RunFrame (0.1f);
			Console.WriteLine ($"{name}: scene {Application.loadedLevel}, fade {GUI.color.a}, music {thing.audio.isPlaying}, gravity {thing.rigidbody.useGravity}, velocity {thing.rigidbody.velocity}, cursor locked {Screen.lockCursor}");
		}
	}
}
