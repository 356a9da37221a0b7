using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static scene: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new game on level 1: no saved keys, the statics as a start leaves them, and
/// the scene objects it builds wired as the levels wire them.
/// </summary>
public abstract class GameTest
{
	protected GUIscript2 Gui;
	protected EndTimer2 Finish;
	protected GameObject Player;
	protected CameraRelativeControl Control;
	protected musicSwitcher Sounds;

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Host.LoadScene("level1", 1);
		Screen.width = 800;
		Screen.height = 480;
		Screen.dpi = 160;
		Application.genuine = false;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		AudioListener.volume = 1;
		scoreCounter.score = 0;
		GemBlue.shieldOnBool = false;
		instCharacter.isDevil = false;
		GUIscript2.isLoadingLevel = GUIscript2.loadLevelCallback = false;
		unityAdsStart.adPlaysToEnd = false;
		MIRETRA_GMA_Connector.isBannerLoaded = false;
	}

	protected static T Add<T>(string name = null) where T : Component =>
		Host.Placeholders(new GameObject(name ?? typeof(T).Name).AddComponent<T>());

	/// <summary>The script on a new object with a collider, so that it can be touched.</summary>
	protected static T AddTouchable<T>() where T : Component
	{
		var script = Add<T>();
		script.gameObject.AddComponent<Collider>();
		return script;
	}

	/// <summary>An object with a collider and that tag.</summary>
	protected static GameObject Thing(string tag)
	{
		var go = new GameObject(tag) { tag = tag };
		go.AddComponent<Collider>();
		return go;
	}

	protected static bool Logged(string line) => Host.Log.Contains(line);

	protected void BuildMenu()
	{
		Host.LoadScene("menu", 0);
		Gui = Add<GUIscript2>();
		Gui.scriptEndTimer = Add<EndTimer2>();
		Host.Step();
	}

	/// <summary>The player, the GUI, the finish, the sounds and the ads, as level 1 holds them.</summary>
	protected void BuildLevel()
	{
		Sounds = Add<musicSwitcher>();
		Finish = AddTouchable<EndTimer2>();
		Finish.script2 = Finish;
		var ads = new GameObject("Ads");
		ads.AddComponent<unityAdsStart>();
		ads.AddComponent<MIRETRA_GMA_Connector>();
		Gui = Add<GUIscript2>();
		Gui.scriptEndTimer = Finish;
		Gui.scoreText_new = Add<Text>();
		Gui._unityAdsStart = ads;
		Player = new GameObject("Player") { tag = "Player" };
		Player.AddComponent<Animation>();
		Player.AddComponent<scoreCounter>();
		Control = Player.AddComponent<CameraRelativeControl>();
		Control.GUIscript2Script = Gui;
		Control.EndTimer2Script = Finish;
		Control._musicSwitcherWalk = Add<audioFootsteps>();
		Control._musicSwitcherWalk.gameObject.AddComponent<AudioSource>();
		var anim = Host.Placeholders(Player.AddComponent<animations>());
		anim.JoyRightScript = Control;
		anim._audioFootsteps = Control._musicSwitcherWalk;
	}

	protected EndLevel AddEndLevel()
	{
		var end = Add<EndLevel>();
		end.EndTimer2Script = Finish;
		end.GUIscript2Script = Gui;
		foreach (var star in new[] { end.starParticle1, end.starParticle2, end.starParticle3 }) star.SetActive(false);
		return end;
	}

	protected ghost AddGhost()
	{
		var g = AddTouchable<ghost>();
		g.player = Player;
		g.GUIscript2script = Gui;
		g.CameraRelativeControlScript = Control;
		g.musicSwitcherScript = Sounds;
		return g;
	}
}
