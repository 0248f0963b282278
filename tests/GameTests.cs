/*
 * Runs the scripts through Program's helpers and the engine's frame loop, then checks what was
 * recorded: level, fade alpha, music, gravity, velocity and cursor lock. Load clears
 * GameObject.all and resets loadedLevel to -1, so each test starts from an empty scene.
 */
using UnityEngine;
using Xunit;
using static Program;

// One class: the stand-in's state is static.
public class GameTests
{
	/// <summary>
	/// Untagged, so it is not the player; it is made before Load clears GameObject.all, so it sits
	/// outside every loaded scene.
	/// </summary>
	Collider other = new GameObject ().AddComponent<Collider> ();

	[Theory]
	[InlineData ("BackToMenu", 0)]
	[InlineData ("Fallingdown0", 0)]
	[InlineData ("Fallingdown1", 4)]
	public void PlayerEnteringChangesScene (string script, int scene)
	{
		var thing = Load (script);
		Enter (thing, other);
		Assert.Equal (-1, Application.loadedLevel);
		Enter (thing, player);
		Assert.Equal (scene, Application.loadedLevel);
	}

	[Theory]
	[InlineData ("Fallingdown2", 1, 5)]
	[InlineData ("Fallingdown8", 8, 11)]
	public void FadingExitFadesThenLoadsNextSceneAfterItsWait (string script, float wait, int scene)
	{
		Enter (Load (script), player);
		// One frame of the wait minus 0.5 s (0.5 s for Fallingdown2) starts the fade but stays
		// short of the load; the next 1 s frame passes the wait.
		Engine.RunFrame (wait - 0.5f);
		Assert.Equal (-1, Application.loadedLevel);
		Assert.True (GUI.color.a > 0);
		Engine.RunFrame (1);
		Assert.Equal (scene, Application.loadedLevel);
	}

	[Fact]
	public void MusicStartsOnceForThePlayer ()
	{
		var music = Load ("PlayMusic").audio;
		Enter (music, other);
		Assert.False (music.isPlaying);
		Enter (music, player);
		Assert.True (music.isPlaying);
		music.isPlaying = false;
		Enter (music, player);
		Assert.False (music.isPlaying);
	}

	[Fact]
	public void PlatformFallsWhilePlayerStaysOnIt ()
	{
		var body = Load ("FallingPlatformer").rigidbody;
		Enter (body, other);
		Assert.False (body.useGravity);
		Enter (body, player);
		Assert.True (body.useGravity);
	}

	Vector3 Push (bool kinematic, float y)
	{
		var thing = Load ("FallingPlatformer");
		thing.rigidbody.isKinematic = kinematic;
		Hit (thing, new Vector3 (1, y, 2));
		return thing.rigidbody.velocity;
	}

	[Fact]
	public void PushingMovesOnlyALooseBodyHitFromTheSide ()
	{
		// A hit of (1, 0.2, 2) gives (2, 0, 4); a kinematic body or a downward hit gives none.
		Assert.Equal (new Vector3 (2, 0, 4), Push (false, 0.2f));
		Assert.Equal (default, Push (true, 0.2f));
		Assert.Equal (default, Push (false, -0.5f));
		// This collider has no Rigidbody; the test passes only if the hit throws nothing.
		Hit (other, default);
	}

	[Fact]
	public void CursorLocksInLevelsAndIsFreedInMenus ()
	{
		Load ("cursorlock");
		Engine.RunFrame (0.1f);
		Assert.True (Screen.lockCursor);
		Load ("cursor_release");
		Engine.RunFrame (0.1f);
		Assert.False (Screen.lockCursor);
	}
}
