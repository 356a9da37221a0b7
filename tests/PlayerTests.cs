/*
 * Checks the player controller driven by the Move messages, along with its animation and footstep
 * sound. Also checks the small scene scripts: camera culling, mesh combining, the intro camera,
 * the respawn triggers, the FPS counter and the real-time wait. Movement tests build level 1, send
 * messages to the player object and run the host clock, then read the transform and the
 * controller's flags.
 */
using System;
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
	[Fact]
	public void Player_starts_at_the_spawn_runs_turns_turns_back_jumps_and_stops()
	{
		new GameObject("PlayerSpawn").transform.position = new Vector3(10, 0, 5);
		BuildLevel();
		Host.Step();
		Assert.Equal(10, Player.transform.position.x, 3);
		Player.SendMessage("MoveUp");
		Host.Run(1);
		// At the default speed of 4.5, one second of running takes z from the spawn's 5 to 9.5.
		Assert.Equal(9.5, Player.transform.position.z, 2);
		// Thirty frames of MoveRight turn the player to face +x; sixty frames of MoveLeft then
		// turn it to face -x.
		for (int i = 0; i < 30; i++) { Player.SendMessage("MoveRight"); Host.Step(); }
		Assert.Equal(1, Player.transform.forward.x, 3);
		for (int i = 0; i < 60; i++) { Player.SendMessage("MoveLeft"); Host.Step(); }
		Assert.Equal(-1, Player.transform.forward.x, 3);
		// MoveDown turns the player back at once, with no frame stepped, from -x to +x.
		Player.SendMessage("MoveDown");
		Assert.Equal(1, Player.transform.forward.x, 3);
		Player.SendMessage("MoveJump");
		Host.Run(0.3f);
		Assert.True(Player.transform.position.y > 1);
		Host.Run(2);
		Assert.True(Control.character.isGrounded);
		Player.SendMessage("MoveStop");
		var stopped = Player.transform.position;
		Host.Run(1);
		Assert.Equal(stopped, Player.transform.position);
	}

	[Theory]
	[InlineData("StopMovement")]
	[InlineData("level end")]
	[InlineData("map")]
	public void Forward_motion_stops_on_a_StopMovement_hit_the_level_end_or_the_open_map(string cause)
	{
		BuildLevel();
		Host.Step();
		Player.SendMessage("MoveUp");
		Host.Step();
		// Each cause is raised one frame after running starts; afterwards moveForward is off and z
		// stays put for half a second.
		if (cause == "level end") Host.Trigger(Player, Finish.gameObject);
		else if (cause == "map") Gui.MapButton();
		else Host.Hit(Player, Thing(cause));
		Host.Step();
		var at = Player.transform.position;
		Host.Run(0.5f);
		Assert.False(Control.moveForward);
		Assert.Equal(at.z, Player.transform.position.z, 3);
	}

	[Fact]
	public void Only_the_last_hit_decides_the_sidewalk_sound()
	{
		BuildLevel();
		Host.Hit(Player, Thing("sidewalk"));
		Assert.True(Control.sidewalkSound);
		Host.Hit(Player, Thing("Untagged"));
		Assert.False(Control.sidewalkSound);
	}

	[Fact]
	public void Animation_is_idle_then_crossfades_run_jump_run_on_landing_and_idle()
	{
		BuildLevel();
		Host.Step();
		var anim = Player.GetComponent<Animation>();
		Assert.True(anim.IsPlaying("idle"));
		Player.SendMessage("MoveUp");
		Assert.True(anim.IsPlaying("run"));
		Player.SendMessage("MoveJump");
		Host.Run(0.2f);
		Assert.True(anim.IsPlaying("jump"));
		// Footsteps are silent in the air and play again once the run animation resumes on
		// landing.
		Assert.False(Control._musicSwitcherWalk.GetComponent<AudioSource>().isPlaying);
		Host.Run(2);
		Assert.True(anim.IsPlaying("run"));
		Assert.True(Control._musicSwitcherWalk.GetComponent<AudioSource>().isPlaying);
		Player.SendMessage("MoveStop");
		Assert.True(anim.IsPlaying("idle"));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Footsteps_loop_while_running_and_stop_and_the_devil_has_none(bool devil)
	{
		BuildLevel();
		// Set after BuildLevel but before the first Step, so the first frame runs with the devil,
		// which still moves forward but has no footsteps and no run animation.
		instCharacter.isDevil = devil;
		Host.Step();
		var steps = Control._musicSwitcherWalk.GetComponent<AudioSource>();
		Player.SendMessage("MoveUp");
		Assert.True(Control.moveForward);
		Assert.Equal(!devil, steps.isPlaying && steps.loop && steps.clip == Control._musicSwitcherWalk.footsteps);
		Assert.Equal(!devil, Player.GetComponent<Animation>().IsPlaying("run"));
		Player.SendMessage("MoveStop");
		Assert.False(steps.isPlaying);
	}

	[Fact]
	public void Camera_culling_shortens_layers_16_18_and_19_only()
	{
		var camera = Add<Camera>();
		camera.gameObject.AddComponent<CameraCulling>();
		Host.Step();
		// There is one distance per layer, 32 in all; every layer except 16, 18 and 19 stays 0.
		float[] expected = new float[32];
		expected[16] = 20;
		expected[18] = 10;
		expected[19] = 30;
		Assert.Equal(expected, camera.layerCullDistances);
	}

	[Fact]
	public void Children_meshes_merge_into_one_mesh_on_the_parent()
	{
		var maze = new GameObject("Maze");
		var parts = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			parts[i] = new GameObject("part");
			parts[i].transform.parent = maze.transform;
			// The second part sits at x = 5, so its vertices merge at (5,0,0) and (5,1,0). Its
			// indices shift by the first part's 2 vertices, so 0,1,0 becomes 2,3,2.
			parts[i].transform.position = new Vector3(5 * i, 0, 0);
			parts[i].AddComponent<MeshFilter>().mesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.up }, triangles = new[] { 0, 1, 0 } };
		}
		maze.AddComponent<CombineMesh>();
		Host.Step();
		var mesh = maze.GetComponent<MeshFilter>().mesh;
		Assert.Equal(new[] { Vector3.zero, Vector3.up, new Vector3(5, 0, 0), new Vector3(5, 1, 0) }, mesh.vertices);
		Assert.Equal(new[] { 0, 1, 0, 2, 3, 2 }, mesh.triangles);
		Assert.True(maze.activeSelf);
		Assert.False(parts[0].activeSelf || parts[1].activeSelf);
	}

	[Fact]
	public void Intro_camera_gives_way_to_the_player_camera_and_joysticks_after_3_s()
	{
		var intro = Add<circle_cameraBegin>();
		foreach (var go in new[] { intro.PlayerCamera, intro.LeftJoystick, intro.RightJoystick }) go.SetActive(false);
		// At 2.9 s the far camera still shows; by 3.1 s the player camera and both joysticks are
		// on.
		Host.Run(2.9f);
		Assert.False(intro.PlayerCamera.activeSelf);
		Assert.True(intro.FarAwayCamera.activeSelf);
		Host.Run(0.2f);
		Assert.True(intro.PlayerCamera.activeSelf && intro.LeftJoystick.activeSelf && intro.RightJoystick.activeSelf);
		Assert.False(intro.FarAwayCamera.activeSelf);
	}

	[Theory]
	[InlineData(typeof(fall))]
	[InlineData(typeof(fallScript))]
	public void Respawn_puts_only_the_object_named_Player_back_at_the_spawn(Type script)
	{
		var spawn = new GameObject("Spawn").transform;
		spawn.position = new Vector3(1, 2, 3);
		spawn.Rotate(0, 90, 0, Space.World);
		var water = new GameObject("Water");
		// Both scripts expose a public spawnPoint field, set here by reflection so one test covers
		// both.
		script.GetField("spawnPoint").SetValue(water.AddComponent(script), spawn);
		var player = Thing("Player");
		// The crate carries the Player tag but another name, and must stay where it fell.
		var crate = Thing("Player");
		crate.name = "Crate";
		player.transform.position = crate.transform.position = new Vector3(0, -30, 0);
		Host.Trigger(player, water);
		Host.Trigger(crate, water);
		Assert.Equal(spawn.position, player.transform.position);
		Assert.Equal(spawn.rotation, player.transform.rotation);
		Assert.Equal(new Vector3(0, -30, 0), crate.transform.position);
	}

	[Fact]
	public void FPS_counter_writes_the_average_rate_and_turns_off_without_a_GUIText()
	{
		var text = Add<GUIText>();
		text.gameObject.AddComponent<FPScounter>();
		var bare = Add<FPScounter>();
		// The expected 50.00 agrees with 1 / 0.02 for the 0.02 passed with the run; the counter
		// without a GUIText disables itself.
		Host.Run(0.6f, 0.02f);
		Assert.Equal("50.00", text.text);
		Assert.False(bare.enabled);
	}

	[Fact]
	public void Realtime_wait_ends_after_real_seconds_while_time_is_stopped()
	{
		// With time stopped, 0.4 s of real time still waits and 0.6 s ends the wait, so it counts
		// real seconds, not scaled time.
		Time.timeScale = 0;
		var wait = Wait.WaitForSecRealtime(0.5f);
		Assert.True(wait.MoveNext());
		Host.Run(0.4f);
		Assert.True(wait.MoveNext());
		Host.Run(0.2f);
		Assert.False(wait.MoveNext());
	}
}
