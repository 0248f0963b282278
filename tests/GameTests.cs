using UnityEngine;
using Xunit;

// One class: the stand-in's state is static.
public class GameTests
{
	GameObject player;
	Collider playerCollider, other;

	public GameTests ()
	{
		GameObject.all.Clear ();
		Application.loadedLevel = -1;
		Time.time = 0;
		player = new GameObject { tag = "Player" };
		playerCollider = player.AddComponent<Collider> ();
		other = new GameObject ().AddComponent<Collider> ();
		player.AddComponent<CharacterPushObject> ();
		var camera = new GameObject { tag = "MainCamera" };
		camera.AddComponent<Camera> ();
		camera.AddComponent<CameraFade> ();
	}

	static Component Make (string script)
	{
		var thing = new GameObject ();
		thing.AddComponent<Rigidbody> ();
		thing.AddComponent<AudioSource> ();
		return thing.AddComponent (script);
	}

	static Component Enter (Component thing, Collider who)
	{
		thing.gameObject.SendMessage ("OnTriggerEnter", who);
		thing.gameObject.SendMessage ("OnTriggerStay", who);
		return thing;
	}

	[Theory]
	[InlineData ("BackToMenu", 0)]
	[InlineData ("Fallingdown0", 0)]
	[InlineData ("Fallingdown1", 4)]
	public void PlayerEnteringChangesScene (string script, int scene)
	{
		var thing = Enter (Make (script), other);
		Assert.Equal (-1, Application.loadedLevel);
		Enter (thing, playerCollider);
		Assert.Equal (scene, Application.loadedLevel);
	}

	[Theory]
	[InlineData ("Fallingdown2", 1, 5)]
	[InlineData ("Fallingdown8", 8, 11)]
	public void FadingExitFadesThenLoadsNextSceneAfterItsWait (string script, float wait, int scene)
	{
		Enter (Make (script), playerCollider);
		Engine.RunFrame (wait - 0.5f);
		Assert.Equal (-1, Application.loadedLevel);
		Assert.True (GUI.color.a > 0);
		Engine.RunFrame (0.5f);
		Assert.Equal (scene, Application.loadedLevel);
	}

	[Fact]
	public void MusicStartsOnceForThePlayer ()
	{
		var music = Enter (Make ("PlayMusic"), other).audio;
		Assert.False (music.isPlaying);
		Enter (music, playerCollider);
		Assert.True (music.isPlaying);
		music.isPlaying = false;
		Enter (music, playerCollider);
		Assert.False (music.isPlaying);
	}

	[Fact]
	public void PlatformFallsWhilePlayerStaysOnIt ()
	{
		var body = Enter (Make ("FallingPlatformer"), other).rigidbody;
		Assert.False (body.useGravity);
		Enter (body, playerCollider);
		Assert.True (body.useGravity);
	}

	Vector3 Push (bool kinematic, float y)
	{
		var body = new GameObject ().AddComponent<Rigidbody> ();
		body.isKinematic = kinematic;
		player.SendMessage ("OnControllerColliderHit", new ControllerColliderHit { collider = body.gameObject.AddComponent<Collider> (), moveDirection = new Vector3 (1, y, 2) });
		return body.velocity;
	}

	[Fact]
	public void PushingMovesOnlyALooseBodyHitFromTheSide ()
	{
		Assert.Equal (new Vector3 (2, 0, 4), Push (false, 0.2f));
		Assert.Equal (default, Push (true, 0.2f));
		Assert.Equal (default, Push (false, -0.5f));
		player.SendMessage ("OnControllerColliderHit", new ControllerColliderHit { collider = other });
	}

	[Fact]
	public void CursorLocksInLevelsAndIsFreedInMenus ()
	{
		Make ("cursorlock");
		Engine.RunFrame (0.1f);
		Assert.True (Screen.lockCursor);
		Make ("cursor_release");
		Engine.RunFrame (0.1f);
		Assert.False (Screen.lockCursor);
	}
}
