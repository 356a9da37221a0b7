/*
 * Drives GUIscript2 through its menu, HUD and popup flows by clicking drawn buttons by position or
 * label, pressing keys and stepping frames, then checks active objects, drawn texts, PlayerPrefs,
 * time scale and loaded levels. BuildMenu gives the menu scene, and BuildLevel gives level 1 with
 * the ads object. Its unityAdsStart plays an ad to its end only when adPlaysToEnd is set and
 * otherwise raises the no-internet popup.
 */
using UnityEngine;
using Xunit;

public class GuiTests : GameTest
{
	/// <summary>
	/// At the default 800x480 this clicks at about (732.3, 15): 800/1.1 + 5, and the integer
	/// division 480/48 = 10 plus 5.
	/// </summary>
	static void ClickMute() => Host.Click(Screen.width / 1.1f + 5, Screen.height / 48 + 5);
	/// <summary>
	/// The x is 800/85.4 + 5, about 14.4; callers pass the button's top, height/48 = 10 for back in
	/// the menus and height/6 = 80 for pause in a level.
	/// </summary>
	static void ClickPauseOrBack(float top) => Host.Click(Screen.width / 85.4f + 5, top + 5);

	[Fact]
	public void Menu_opens_level_select_shop_and_unlock_with_the_total_and_Escape_or_back_returns()
	{
		PlayerPrefs.SetInt("SaveTotalScore", 42);
		BuildMenu();
		// Hidden first so the assert below proves PlayButton shows the cookie banner while
		// CookiesAccepted is unset.
		Gui.cookiesConsentBannerGui.SetActive(false);
		Gui.PlayButton();
		Host.Step();
		Assert.Contains(" 42", Host.Texts);
		Assert.False(Gui.menuobj.activeSelf);
		Assert.True(Gui.chooseLevelPlanes.activeSelf && Gui.cookiesConsentBannerGui.activeSelf);
		Host.Press(KeyCode.Escape);
		Assert.True(Gui.menuobj.activeSelf);
		Assert.False(Gui.chooseLevelPlanes.activeSelf || Gui.cookiesConsentBannerGui.activeSelf || Host.QuitCalled);
		Gui.ShopButton();
		Host.Step();
		Assert.Contains(" 42", Host.Texts);
		Assert.True(Gui.AchievementsPlanes.activeSelf);
		ClickPauseOrBack(Screen.height / 48);
		Assert.False(Gui.AchievementsMenu || Gui.AchievementsPlanes.activeSelf);
		Gui.UnlockButton();
		Host.Step();
		Assert.True(Gui.UnlockPopupObj.activeSelf);
		Host.Press(KeyCode.Escape);
		Assert.False(Gui.UnlockPopupObj.activeSelf || Host.QuitCalled);
		// With consent saved, the same PlayButton leaves the banner hidden; the final back click
		// then Escape from the main menu quits.
		PlayerPrefs.SetInt("CookiesAccepted", 1);
		Gui.PlayButton();
		Host.Step();
		Assert.False(Gui.cookiesConsentBannerGui.activeSelf);
		ClickPauseOrBack(Screen.height / 48);
		Host.Press(KeyCode.Escape);
		Assert.True(Host.QuitCalled);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void Mute_button_toggles_and_the_choice_is_kept_across_a_restart(int clicks)
	{
		BuildMenu();
		for (int i = 0; i < clicks; i++) { ClickMute(); Host.Step(); }
		// One click sets the Mute key and a second click removes it; rebuilding the menu checks
		// that the saved key restores isMuted with volume 0, or leaves volume 1.
		bool muted = clicks == 1;
		Assert.Equal(muted, PlayerPrefs.HasKey("Mute"));
		BuildMenu();
		Assert.Equal(muted, Gui.isMuted);
		Assert.Equal(muted, PlayerPrefs.HasKey("Mute"));
		Assert.Equal(muted ? 0 : 1, AudioListener.volume);
	}

	[Fact]
	public void Menu_level_loads_at_once_and_others_wait_for_the_ads_callback_under_the_loading_overlay()
	{
		BuildMenu();
		Gui.StartCoroutine(Gui.LoadALevel(0));
		Assert.Equal(new[] { "0" }, Host.LevelsLoaded);
		BuildMenu();
		new GameObject("Ads").AddComponent<MIRETRA_GMA_Connector>();
		Gui.StartCoroutine(Gui.LoadALevel(1));
		// Nothing loads and no LOADING text is drawn in the first 0.1 s; by 0.3 s level 1 has
		// loaded and the overlay was drawn.
		Host.Run(0.1f);
		Assert.Empty(Host.LevelsLoaded);
		Assert.DoesNotContain("LOADING", Host.Texts);
		Host.Run(0.2f);
		Assert.Equal(new[] { "1" }, Host.LevelsLoaded);
		Assert.Contains("LOADING", Host.Texts);
	}

	[Fact]
	public void HUD_shows_the_gems_pauses_and_resumes_and_Escape_offers_the_main_menu()
	{
		BuildLevel();
		Host.Step();
		scoreCounter.score = 7;
		Host.Step();
		Assert.Equal("7", Gui.scoreText_new.text);
		// Clicks the pause button at height/6; pausing sets the time scale to 0 and RESUME sets it
		// back to 1.
		ClickPauseOrBack(Screen.height / 6);
		Host.Step();
		Assert.Equal(0, Time.timeScale);
		Host.Click("RESUME");
		Host.Step();
		Assert.Equal(1, Time.timeScale);
		Assert.DoesNotContain("MAIN MENU", Host.Texts);
		// Escape opens the pause menu with MAIN MENU, which loads level 0 and disables the
		// EndTimer2 on the finish.
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.Equal(0, Time.timeScale);
		Host.Click("MAIN MENU");
		Assert.Equal(new[] { "0" }, Host.LevelsLoaded);
		Assert.False(Finish.enabled);
	}

	[Fact]
	public void No_save_popup_restarts_or_watches_a_video_and_the_info_popups_close_with_OK()
	{
		BuildLevel();
		Host.Step();
		Gui.PopupKilledNoSave = true;
		Host.Run(2 / 60f);
		Assert.Equal(0, Time.timeScale);
		// adPlaysToEnd is still false, so the ad does not play and the no-internet message is
		// drawn.
		Host.Click("WATCH VIDEO TO SAVE ME");
		Host.Step();
		Assert.Contains("NO INTERNET CONNECTION OR ADS\nTO BE DISPLAYED. SORRY", Host.Texts);
		Gui.PopupKilledNoSave = false;
		Host.Click("OK");
		Gui.NeedGemsPopup = true;
		Host.Step();
		Assert.Equal(new[] { "YOU NEED MORE GEMS!", "OK", "[RedGemTex]" }, Host.Texts);
		Host.Click("OK");
		Host.Step();
		Assert.False(Gui.LackOfInternetPopup || Gui.NeedGemsPopup);
		Gui.PopupKilledNoSave = true;
		// With adPlaysToEnd set and PopupKilledNoSave still true, unityAdsStart takes its
		// UnityAdsNoSave branch: the player is saved, the popup closed and the game unpaused.
		unityAdsStart.adPlaysToEnd = true;
		Host.Step();
		Host.Click("WATCH VIDEO TO SAVE ME");
		Assert.True(Gui.SavedFromGhost);
		Assert.False(Gui.PopupKilledNoSave || Gui.pausefunction);
		Gui.PopupKilledNoSave = true;
		Host.Step();
		Host.Click("RESTART");
		Assert.True(Gui.PlayerKilled);
		Assert.False(Gui.PopupKilledNoSave);
	}

	[Theory]
	[InlineData("20\nSAVE ME")]
	[InlineData("WATCH VIDEO TO SAVE ME")]
	[InlineData("RESTART")]
	public void Save_me_popup_pays_20_gems_or_plays_an_ad_or_restarts(string button)
	{
		BuildLevel();
		Add<GoogleAnalytics>();
		unityAdsStart.adPlaysToEnd = true;
		Host.Step();
		scoreCounter.score = 25;
		Gui.PopupKilledSaveMe = true;
		Host.Step();
		Host.Click(button);
		bool restart = button == "RESTART";
		Assert.Equal(restart, Gui.PopupKilledSaveMe);
		Assert.Equal(!restart, Gui.SavedFromGhost);
		// Only the 20-gem button starts with '2': it takes 25 down to 5 and logs SaveMe20p. The ad
		// button saves without paying, and RESTART reloads level1 and leaves the popup set.
		Assert.Equal(button[0] == '2' ? 5 : 25, scoreCounter.score);
		Assert.Equal(button[0] == '2', Logged("GoogleAnalytics screen: SaveMe20p"));
		Assert.Equal(restart, Host.LevelsLoaded.Contains("level1"));
	}

	[Fact]
	public void Map_button_swaps_to_the_map_and_back_restoring_the_camera_size()
	{
		BuildLevel();
		var rig = new GameObject("MapRig");
		// The rig starts off the origin so the last assert can see that closing the map puts it
		// back at zero.
		rig.transform.position = new Vector3(3, 0, 3);
		Gui.Map2DCamera.transform.parent = rig.transform;
		var camera = Gui.Map2DCamera.AddComponent<Camera>();
		camera.orthographicSize = 40;
		Gui.TouchCameraScript = Gui.Map2DCamera.AddComponent<TouchCameraJS>();
		Host.Step();
		Gui.MapButton();
		Host.Step();
		Assert.True(Gui.Map2DCamera.activeSelf && Gui.Map2DPointer.activeSelf && Gui.MapRadar.activeSelf);
		Assert.False(Gui.ThirdPCamera.activeSelf || Gui.HideGuiForMap.activeSelf);
		// Zooming while the map is open does not stick: closing restores the size 40 set before it
		// opened.
		camera.orthographicSize = 12;
		Gui.MapButton();
		Host.Step();
		Assert.False(Gui.Map2DCamera.activeSelf || Gui.Map2DPointer.activeSelf || Gui.MapRadar.activeSelf);
		Assert.True(Gui.ThirdPCamera.activeSelf && Gui.HideGuiForMap.activeSelf);
		Assert.Equal(40, camera.orthographicSize);
		Assert.Equal(Vector3.zero, rig.transform.position);
	}

	[Theory]
	[InlineData(480, 320, 11, 13, false)]
	[InlineData(800, 480, 20, 20, false)]
	[InlineData(1280, 720, 23, 36, false)]
	[InlineData(1920, 1080, 35, 48, true)]
	[InlineData(1024, 600, 17, 20, false)]
	[InlineData(1024, 400, 0, 0, false)]
	public void Font_sizes_follow_the_resolution_band(int width, int height, int buttonFont, int endFont, bool fullHD)
	{
		// Each row is one resolution band; only 1920x1080 counts as fullHD, and 1024x400 fits no
		// band, leaving both font sizes at 0.
		Screen.width = width;
		Screen.height = height;
		BuildLevel();
		var end = AddEndLevel();
		Host.Step();
		Assert.Equal(buttonFont, Gui.yesno.fontSize);
		Assert.Equal(endFont, end.infoScoreStyle.fontSize);
		Assert.Equal(fullHD, Gui.fullHD);
	}

	[Fact]
	public void Cheat_and_test_calls_set_their_prefs_and_flags()
	{
		BuildLevel();
		Host.Step();
		PlayerPrefs.SetInt("Unlocked_BannerAds", 1);
		Gui.GiveMeCash();
		Gui.DelBannerPref();
		Gui.testpopup();
		Gui.testpopup2();
		Gui.LeaderboardsButton();
		Gui.AchievementsButton();
		Gui.loadl();
		Assert.Equal(4000, PlayerPrefs.GetInt("SaveTotalScore"));
		Assert.False(PlayerPrefs.HasKey("Unlocked_BannerAds"));
		Assert.True(Gui.PopupKilledNoSave && Gui.PopupKilledSaveMe && Gui.LeaderboardsOn && Gui.AchievementsOn);
		Assert.True(GUIscript2.isLoadingLevel);
		Assert.Equal(1, Gui.index_callback);
	}
}
