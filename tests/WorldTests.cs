/*
 * Checks the pickups, the ghost, the level effects and the sound switcher in level 1 scenes.
 * Touches and hits go through the host to the scripts' trigger handlers. The tests then read the
 * statics scoreCounter.score and GemBlue.shieldOnBool, Control's speed and movement flags, the GUI
 * popups, and the lines the host logs for sounds and counts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
	[Fact]
	public void Red_gems_are_counted_logged_sounded_and_removed()
	{
		BuildLevel();
		var gems = Enumerable.Range(0, 3).Select(_ => Thing("gem_red")).ToArray();
		foreach (var gem in gems) gem.AddComponent<GemSound>().musicSwitcherScript = Sounds;
		Add<countGameObject>();
		Host.Step();
		// countGameObject logs how many gem_red objects the scene holds, three here.
		Assert.True(Logged("Gems number: 3"));
		Host.Trigger(Player, gems[0]);
		Host.Step();
		Assert.Equal(1, scoreCounter.score);
		// A destroyed Unity object compares as false, so this checks that the touched gem is gone.
		Assert.False(gems[0]);
		Assert.True(Logged("sound: gemClip"));
	}

	[Fact]
	public void Shield_gem_gives_a_20_s_shield_and_a_second_gem_meanwhile_only_sounds()
	{
		BuildLevel();
		var gems = new[] { AddTouchable<GemBlue>(), AddTouchable<GemBlue>() };
		foreach (var gem in gems) { gem.musicSwitcherScript = Sounds; gem.shield.SetActive(false); }
		Host.Step();
		Host.Trigger(Player, gems[0].gameObject);
		Assert.True(GemBlue.shieldOnBool && gems[0].shield.activeSelf);
		Assert.True(Logged("sound: shieldClip"));
		// Cleared so the next assert sees only what the second gem does while the shield is on:
		// the gem sound, and no shield of its own.
		Host.Log.Clear();
		Host.Trigger(Player, gems[1].gameObject);
		Assert.Equal(new[] { "sound: gemClip" }, Host.Log);
		Assert.False(gems[1].shield.activeSelf);
		// The shield lasts 20 s: still on at 19.9 s and off at 20.2 s, by which time the first gem
		// is also destroyed.
		Host.Run(19.9f);
		Assert.True(GemBlue.shieldOnBool);
		Host.Run(0.3f);
		Assert.False(GemBlue.shieldOnBool || gems[0].shield.activeSelf);
		Assert.False(gems[0]);
	}

	[Fact]
	public void Shield_ends_when_the_level_reloads_during_it()
	{
		BuildLevel();
		var gem = AddTouchable<GemBlue>();
		gem.musicSwitcherScript = Sounds;
		Host.Step();
		Host.Trigger(Player, gem.gameObject);
		Host.Run(5);
		// Reloading 5 s into the shield must clear the static flag, which a scene load alone would
		// not reset.
		Host.LoadScene("level1", 1);
		Assert.False(GemBlue.shieldOnBool);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Speed_gem_gives_speed_8_for_7_s_and_a_saved_SS_On_starts_the_level_with_it(bool saved)
	{
		BuildLevel();
		if (saved) PlayerPrefs.SetInt("SS_On", 1);
		var gem = AddTouchable<GemDiamond>();
		gem.CameraRelativeControlScript = Control;
		gem.instCharacterScript = Add<instCharacter>();
		gem.musicSwitcherScript = Sounds;
		Host.Step();
		// Default speed is 4.5, or 8 when SS_On is saved; the gem sets 8, and after 7 s the speed
		// returns to where it started.
		Assert.Equal(saved ? 8 : 4.5f, Control.speed);
		Host.Trigger(Player, gem.gameObject);
		Assert.Equal(8, Control.speed);
		Host.Run(7.1f);
		Assert.Equal(saved ? 8 : 4.5f, Control.speed);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(6)]
	public void Arrows_bob_arrow_0_only_while_seen_and_hides_on_touch_with_the_rays_on_level_6(int level)
	{
		Host.LoadScene("level" + level, level);
		var bobbing = Add<arrow>();
		var finishArrow = AddTouchable<arrow_0>();
		Host.Run(0.3f);
		// arrow_0 stays at y 0 until the host marks it visible, then bobs between 1 and 2, while
		// arrow bobs between 10 and 11 without being seen.
		Assert.Equal(0, finishArrow.transform.position.y);
		Host.Visible(finishArrow.gameObject, true);
		Host.Step();
		float y = finishArrow.transform.position.y, high = bobbing.transform.position.y;
		Host.Run(0.3f);
		Assert.InRange(y, 1, 2);
		Assert.NotEqual(y, finishArrow.transform.position.y);
		Assert.InRange(high, 10, 11);
		Assert.NotEqual(high, bobbing.transform.position.y);
		Host.Trigger(Thing("Player"), finishArrow.gameObject);
		Assert.False(finishArrow.arrow.activeSelf);
		// After the touch the rays stay active on every level except 6.
		Assert.Equal(level != 6, finishArrow.rays.activeSelf);
	}

	[Fact]
	public void Ghost_start_sounds_scary_and_shows_the_ghost_and_its_target()
	{
		BuildLevel();
		var start = AddTouchable<enableNewGhost>();
		start.musicSwitcherScript = Sounds;
		start.ghostObject.SetActive(false);
		start.ghostTarget.SetActive(false);
		Host.Trigger(Player, start.gameObject);
		Assert.True(start.ghostObject.activeSelf && start.ghostTarget.activeSelf);
		Assert.True(Logged("sound: scaryClip"));
		// The trigger object is destroyed about 2 s after the touch.
		Host.Run(2.1f);
		Assert.False(start);
	}

	[Theory]
	[InlineData(true, 0)]
	[InlineData(false, 20)]
	[InlineData(false, 19)]
	public void Ghost_dies_to_the_shield_else_20_gems_open_the_save_me_popup_and_fewer_the_no_save_popup(bool shield, int gems)
	{
		BuildLevel();
		var g = AddGhost();
		Host.Step();
		// Set after the first Step; 20 gems is the lowest count that gets the save-me popup, and
		// 19 gets the no-save one.
		GemBlue.shieldOnBool = shield;
		scoreCounter.score = gems;
		Host.Trigger(Player, g.gameObject);
		Assert.False(Control.isMovementEnabled);
		Assert.True(Logged("sound: cartoonFightClip"));
		// Within 4 s the shield case restores movement and destroys the ghost; without the shield,
		// movement stays off and the ghost remains.
		Host.Run(4);
		Assert.Equal(!shield && gems >= 20, Gui.PopupKilledSaveMe);
		Assert.Equal(!shield && gems < 20, Gui.PopupKilledNoSave);
		Assert.Equal(shield, Control.isMovementEnabled);
		Assert.Equal(!shield, (bool)g.ghost_parent);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void Ghost_goes_when_the_player_is_saved_and_the_level_reloads_when_killed(bool saved)
	{
		BuildLevel();
		var g = AddGhost();
		Host.Step();
		// Saved means the touch, then 1.5 s, then UnityAdsNoSave as unityAdsStart calls it when an
		// ad ends. Killed means PlayerKilled, which leads to level1 reloading and the player being
		// inactive.
		if (saved) { Host.Trigger(Player, g.gameObject); Host.Run(1.5f); Gui.UnityAdsNoSave(); }
		else Gui.PlayerKilled = true;
		Host.Run(3.5f);
		Assert.Equal(!saved, (bool)g.ghost_parent);
		Assert.Equal(saved, Player.activeSelf);
		Assert.Equal(!saved, Host.LevelsLoaded.Contains("level1"));
	}

	[Fact]
	public void Ghost_renderer_follows_its_visibility()
	{
		var culling = Add<ghostCulling>();
		culling.GhostForCulling = culling.gameObject.AddComponent<MeshRenderer>();
		Host.Step();
		Assert.False(culling.GhostForCulling.enabled);
		Host.Visible(culling.gameObject, true);
		Host.Step();
		Assert.True(culling.GhostForCulling.enabled);
	}

	[Fact]
	public void God_rays_go_on_any_touch()
	{
		var rays = AddTouchable<godsray>();
		Host.Trigger(Thing("Untagged"), rays.gameObject);
		Host.Step();
		Assert.False(rays);
	}

	[Fact]
	public void Rain_drops_the_particles_past_the_burst_energy_with_an_explosion_each()
	{
		var rain = Add<rainscript>();
		var emitter = rain.gameObject.AddComponent<ParticleEmitter>();
		emitter.particles = new[] { 5f, 15f, 8f }.Select(e => new Particle { energy = e }).ToArray();
		rain.explosionObject = new GameObject("Splash").transform;
		Host.Step();
		// The particle with energy 15 is removed, the ones with 5 and 8 are kept, and a Splash
		// clone is spawned.
		Assert.Equal(new[] { 5f, 8f }, emitter.particles.Select(p => p.energy));
		Assert.True(GameObject.Find("Splash(Clone)"));
	}

	[Theory]
	[InlineData("GemSound", "gemClip")]
	[InlineData("ShieldSound", "shieldClip")]
	[InlineData("SpeedSound", "speedClip")]
	[InlineData("ScarySound", "scaryClip")]
	[InlineData("CartoonFightSound", "cartoonFightClip")]
	public void Each_sound_plays_its_own_clip(string sound, string clip)
	{
		Add<musicSwitcher>().SendMessage(sound);
		Assert.Equal(new[] { "sound: " + clip }, Host.Log);
	}
}
