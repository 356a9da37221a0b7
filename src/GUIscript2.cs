/*
 * Drives the menu and in-level interface with immediate-mode GUI. Update turns flag changes into
 * one-off side effects such as pausing time, muting audio and switching to the 2D map, while OnGUI
 * draws the buttons, panels and popups those flags select and reads Escape presses. Public button
 * methods mostly just flip flags such as chooseLevel, isMapEnabled or the popup flags, and the
 * next Update or OnGUI pass applies them. Flag pairs like pausefunction with stopMassPause record
 * the state already applied, so each side effect runs once per change rather than every frame.
 * Most scene loads go through LoadALevel and LoadALevel_callback, whose AsyncOperation also turns
 * on the loading overlay.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class GUIscript2 : MonoBehaviour
{
	public virtual void Awake()
	{
		// The static Instance points at whichever GUIscript2 ran Awake last.
		Instance = this;
	}

	public virtual void Start()
	{
		// The static flags outlive a scene load, so each scene clears this one on start.
		isLoadingLevel = false;
		// Button and font sizes must be set before the first OnGUI pass draws with them.
		ScreenSizeAdjust();
		scoreCounter.score = 0;
		whatLevelIsLoaded = Application.loadedLevelName;
		// The Mute key only records that sound was muted. isMuted and stopMassMute both true make
		// the first SoundsMute call in the menu keep the mute and switch to the muted button
		// style.
		if (PlayerPrefs.HasKey("Mute"))
		{
			AudioListener.volume = 0;
			isMuted = true;
			stopMassMute = true;
		}
		else
		{
			stopMassMute = false;
		}
		chooseLevel = false;
		// With pausefunction false and stopMassPause false, the first Update takes its unpause
		// branch, which sets timeScale and gives pauseStyleSwitch its first value.
		stopMassPause = false;
		rateSwitch = false;
		// Time.timeScale carries over between scenes, so a scene entered from the pause dialog,
		// where it is 0, would stay frozen without this.
		Time.timeScale = 1;
		// menuStart is only raised in the menu scene. It gates the mute button and quitting with
		// Escape.
		if (whatLevelIsLoaded != "menu")
		{
			return;
		}
		menuStart = true;
	}

	public virtual void Update()
	{
		// Mute changes are only applied in the menu, the only scene where the mute button is
		// drawn.
		if (whatLevelIsLoaded == "menu")
		{
			SoundsMute();
		}
		MapFunction();
		// The static flag is cleared before the coroutine starts, so the load begins only once per
		// request.
		if (loadLevelCallback)
		{
			loadLevelCallback = false;
			StartCoroutine(LoadALevel_callback());
		}
		// stopMassPause true means the unpaused state is already applied. So each change of
		// pausefunction sets timeScale once. For example, pausing makes the else branch set
		// timeScale 0 and clear stopMassPause, and later frames then skip both branches.
		if (!pausefunction && !stopMassPause)
		{
			stopMassPause = true;
			Time.timeScale = 1;
			pauseStyleSwitch = pauseStyle;
			exitToMM = false;
		}
		else
		{
			if (pausefunction && stopMassPause)
			{
				stopMassPause = false;
				Time.timeScale = 0;
				pauseStyleSwitch = playStyle;
			}
		}
		// In a level, Escape opens the pause dialog. In the menu, OnGUI handles Escape instead.
		if (Input.GetKeyUp(KeyCode.Escape) && whatLevelIsLoaded != "menu")
		{
			pausefunction = true;
			exitToMM = true;
		}
	}

	public virtual void OnGUI()
	{
		// This check runs before the panel Escape handlers below set menuStart back to true. So an
		// Escape that closes a panel does not also quit in the same event.
		if (whatLevelIsLoaded == "menu" && menuStart && Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)
		{
			Application.Quit();
		}
		// The x position is a fraction of the width. At 1920 pixels the button starts at about x =
		// 1745.
		if (whatLevelIsLoaded == "menu" && menuStart && GUI.Button(new Rect(Screen.width / 1.1f, Screen.height / 48, MuteWidth, MuteHeight), string.Empty, soundStyleSwitch))
		{
			isMuted = !isMuted;
		}
		if (UnlockMenu)
		{
			// The OffScript flag makes the object switches run once when the panel opens, not on
			// every OnGUI call. It is cleared again on close so that reopening repeats them.
			if (!UnlockMenuOffScript)
			{
				menuobj.SetActive(false);
				UnlockPopupObj.SetActive(true);
				UnlockMenuOffScript = true;
				menuStart = false;
			}
			if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)
			{
				UnlockMenu = false;
				menuStart = true;
				menuobj.SetActive(true);
				UnlockPopupObj.SetActive(false);
				UnlockMenuOffScript = false;
			}
		}
		if (AchievementsMenu)
		{
			if (!AchvMenuOffScript)
			{
				yesnoMenu.normal.textColor = Color.black;
				ThirdPCamera.SetActiveRecursively(false);
				AchievementsCamera.SetActive(true);
				AchievementsPlanes.SetActive(true);
				menuobj.SetActive(false);
				AchvMenuOffScript = true;
			}
			if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)
			{
				AchievementsMenu = false;
				menuStart = true;
				AchievementsPlanes.SetActive(false);
				menuobj.SetActive(true);
				AchievementsCamera.SetActive(false);
				ThirdPCamera.SetActiveRecursively(true);
				AchvMenuOffScript = false;
			}
			// The label's y works out to 0, so the saved total sits at the top. At a width of
			// 1920, integer division puts it at x = 960 - 91 = 869.
			SumTotalScore = PlayerPrefs.GetInt("SaveTotalScore");
			GUI.Label(new Rect(Screen.width / 2 - Screen.width / 21, Screen.height / 2 - Screen.height / 2f, Screen.width / 2, Screen.height / 6), new GUIContent(" " + SumTotalScore), buttonStajl);
		}
		if (chooseLevel)
		{
			if (!ChooseLevelMenuOffScript)
			{
				yesnoMenu.normal.textColor = Color.black;
				chooseLevelPlanes.SetActiveRecursively(true);
				menuobj.SetActive(false);
				AchievementsCamera.SetActive(true);
				ThirdPCamera.SetActiveRecursively(false);
				SumTotalScore = PlayerPrefs.GetInt("SaveTotalScore");
				ChooseLevelMenuOffScript = true;
				// The consent banner is only ever toggled while the CookiesAccepted key is absent.
				if (!PlayerPrefs.HasKey("CookiesAccepted"))
				{
					cookiesConsentBannerGui.SetActive(true);
				}
			}
			GUI.Label(new Rect(Screen.width / 2 - Screen.width / 21, Screen.height / 2 - Screen.height / 2f, Screen.width / 2, Screen.height / 6), new GUIContent(" " + SumTotalScore), buttonStajl);
			if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)
			{
				chooseLevel = false;
				menuStart = true;
				menuobj.SetActive(true);
				chooseLevelPlanes.SetActiveRecursively(false);
				AchievementsCamera.SetActive(false);
				ThirdPCamera.SetActiveRecursively(true);
				AchvMenuOffScript = false;
				ChooseLevelMenuOffScript = false;
				if (!PlayerPrefs.HasKey("CookiesAccepted"))
				{
					cookiesConsentBannerGui.SetActive(false);
				}
			}
		}
		// One back button serves every menu panel. From HighScoresWindow it steps back to
		// HighScoreMenu; from any other panel ExitWithButton returns to the main menu.
		if ((chooseLevel || CreditsMenu || HighScoreMenu || HighScoresWindow || RateMenu || AchievementsMenu || SettingsMenu || UnlockMenu) && GUI.Button(new Rect(Screen.width / 85.4f, Screen.height / 48, Screen.width / 13.34f, Screen.height / 7.5f), string.Empty, pauseStyleSwitch))
		{
			if (HighScoresWindow)
			{
				HighScoresWindow = false;
				HighScoreMenu = true;
			}
			else
			{
				ExitWithButton();
			}
		}
		// The HUD and the pause and ghost popups only exist inside a level that has not ended.
		if (!scriptEndTimer.EndOfLevel && whatLevelIsLoaded != "menu")
		{
			displayRedGemPoints = string.Format("{0}", scoreCounter.score);
			scoreText_new.text = displayRedGemPoints;
			// Any press also sets exitToMM, so the dialog appears. A press that unpauses lets the
			// next Update clear exitToMM again.
			if (GUI.Button(new Rect(Screen.width / 85.4f, Screen.height / 6, PlayPauseWidth, PlayPauseHeight), string.Empty, pauseStyleSwitch))
			{
				pausefunction = !pausefunction;
				exitToMM = true;
			}
			if (exitToMM)
			{
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), askingBackgr);
				GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 2.4f, Screen.height / 2 - Screen.height / 2.4f, Screen.width / 1.2f, Screen.height / 1.2f), string.Empty, asking);
				GUILayout.BeginHorizontal();
				if (GUI.Button(new Rect(Screen.width / 30, Screen.height / 4.2f, Screen.width / 2.6f, Screen.height / 2.8f), "MAIN MENU", yesno))
				{
					// A non-null async makes the loading overlay at the end of OnGUI appear until
					// the scene changes.
					StartCoroutine(LoadALevel(0));
					scriptEndTimer.script2.enabled = false;
				}
				if (GUI.Button(new Rect(Screen.width / 2.6f + Screen.width / 30 + 2, Screen.height / 4.2f, Screen.width / 2.6f, Screen.height / 2.8f), "RESUME", yesno))
				{
					// Clearing pausefunction lets the next Update restore timeScale 1.
					exitToMM = false;
					pausefunction = false;
				}
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
			}
			if (PopupKilledNoSave)
			{
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), askingBackgr);
				GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 2.4f, Screen.height / 2 - Screen.height / 2.4f, Screen.width / 1.2f, Screen.height / 1.2f), string.Empty, asking);
				GUILayout.BeginHorizontal();
				// Pause is forced on every GUI pass while this popup is open.
				pausefunction = true;
				GUI.Label(new Rect(Screen.width / 3f, Screen.height / 20, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent("GHOST!"), buttonStajl);
				if (GUI.Button(new Rect(Screen.width / 4.2f, Screen.height / 2, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent("20\nSAVE ME", RedGemTexGrey), yesno))
				{
				}
				// The half-transparent texture drawn over the grey SAVE ME button makes it look
				// disabled.
				GUI.DrawTexture(new Rect(Screen.width / 4.2f, Screen.height / 2, Screen.width / 2.6f, Screen.height / 3.8f), askingBackgr_35op);
				if (GUI.Button(new Rect(Screen.width / 30, Screen.height / 5.4f, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent("WATCH VIDEO TO SAVE ME", tvAd), yesno))
				{
					_unityAdsStart.SendMessage("ShowUnityAd");
				}
				if (GUI.Button(new Rect(Screen.width / 2.6f + Screen.width / 30 + 2, Screen.height / 5.4f, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent("RESTART"), yesno))
				{
					pausefunction = false;
					// Restart here only raises PlayerKilled and closes the popup. Unlike the
					// restart in the save-me popup, no scene is reloaded.
					PlayerKilled = true;
					PopupKilledNoSave = false;
				}
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
			}
			if (PopupKilledSaveMe)
			{
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), askingBackgr);
				GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 2.4f, Screen.height / 2 - Screen.height / 2.4f, Screen.width / 1.2f, Screen.height / 1.2f), string.Empty, asking);
				GUILayout.BeginHorizontal();
				pausefunction = true;
				GUI.Label(new Rect(Screen.width / 3f, Screen.height / 20, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent("GHOST!"), buttonStajl);
				if (GUI.Button(new Rect(Screen.width / 30, Screen.height / 5.4f, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent("WATCH VIDEO TO SAVE ME", tvAd), yesno))
				{
					_unityAdsStart.SendMessage("ShowUnityAd");
				}
				// A save closes the popup, marks the player saved, unpauses, and calls
				// scoreCounter.SubtractScore. It then sends SaveMe20p_GA to the ads object.
				if (GUI.Button(new Rect(Screen.width / 4.2f, Screen.height / 2, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent("20\nSAVE ME", RedGemTex), yesno))
				{
					PopupKilledSaveMe = false;
					SavedFromGhost = true;
					pausefunction = false;
					scoreCounter.SubtractScore();
					_unityAdsStart.SendMessage("SaveMe20p_GA");
				}
				if (GUI.Button(new Rect(Screen.width / 2.6f + Screen.width / 30 + 2, Screen.height / 5.4f, Screen.width / 2.6f, Screen.height / 3.8f), new GUIContent("RESTART", returnTex), yesno))
				{
					// This reloads the current scene by name directly, without the loading
					// overlay.
					Application.LoadLevel(whatLevelIsLoaded);
				}
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
			}
		}
		// These two popups are drawn in any scene, outside the in-level block, and only their OK
		// buttons close them.
		if (NeedGemsPopup)
		{
			GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4.8f, Screen.width / 2, Screen.height / 2.4f), "YOU NEED MORE GEMS!", asking);
			GUILayout.BeginHorizontal();
			if (GUI.Button(new Rect(Screen.width / 8, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "OK", yesno))
			{
				NeedGemsPopup = false;
			}
			GUI.DrawTexture(new Rect(Screen.width / 4.8f, Screen.height / 34, Screen.width / 13.34f, Screen.height / 7.5f), RedGemTex);
			GUILayout.EndHorizontal();
			GUILayout.EndArea();
		}
		if (LackOfInternetPopup)
		{
			GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4.8f, Screen.width / 2, Screen.height / 2.4f), "NO INTERNET CONNECTION OR ADS\nTO BE DISPLAYED. SORRY", asking);
			GUILayout.BeginHorizontal();
			if (GUI.Button(new Rect(Screen.width / 8, Screen.height / 7.4f, Screen.width / 4, Screen.height / 4.8f), "OK", yesno))
			{
				LackOfInternetPopup = false;
			}
			GUILayout.EndHorizontal();
			GUILayout.EndArea();
		}
		// fullHD, set only by ScreenSizeAdjust, picks the 200-pixel centred label over the
		// 100-pixel one.
		if ((async != null || loadingScreenBool) && !fullHD)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingBackground);
			GUI.Label(new Rect(Screen.width / 2 - 50, Screen.height / 2 - 50, 100, 100), "LOADING", loading);
		}
		if ((async != null || loadingScreenBool) && fullHD)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingBackground);
			GUI.Label(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 100, 200, 200), "LOADING", loading);
		}
	}

	/// <summary>
	/// Index 0 starts loading at once. Any other index only records the target and raises
	/// isLoadingLevel, and the scene then loads in LoadALevel_callback once Update sees
	/// loadLevelCallback.
	/// </summary>
	public virtual IEnumerator LoadALevel(int index)
	{
		if (index == 0)
		{
			index_callback = index;
			async = Application.LoadLevelAsync(index);
			yield return async;
		}
		else
		{
			index_callback = index;
			isLoadingLevel = true;
			yield return async;
		}
	}

	public virtual IEnumerator LoadALevel_callback()
	{
		// Waits 0.2 seconds of scaled time, which does not pass while timeScale is 0.
		yield return new WaitForSeconds(0.2f);
		// Unlike the index-0 path, the overlay is forced on here through loadingScreenBool as well
		// as async.
		loadingScreenBool = true;
		async = Application.LoadLevelAsync(index_callback);
		yield return async;
	}

	/// <summary>
	/// stopMassMute true means sound-on has been applied. So toggling isMuted causes exactly one
	/// write of prefs, style and volume per change.
	/// </summary>
	public virtual void SoundsMute()
	{
		if (!isMuted && !stopMassMute)
		{
			PlayerPrefs.DeleteKey("Mute");
			soundStyleSwitch = soundStyle;
			stopMassMute = true;
			AudioListener.volume = 1f;
			muteForGA = false;
		}
		else
		{
			if (isMuted && stopMassMute)
			{
				// Only the presence of the key is read back in Start, not its value.
				PlayerPrefs.SetString("Mute", "Muting");
				soundStyleSwitch = soundStyleMuted;
				stopMassMute = false;
				AudioListener.volume = 0;
				muteForGA = true;
			}
		}
	}

	/// <summary>
	/// MapFunctionStop true means the map view is showing, so the object swaps happen once per
	/// toggle of isMapEnabled.
	/// </summary>
	public virtual void MapFunction()
	{
		if (isMapEnabled && !MapFunctionStop)
		{
			ThirdPCamera.SetActive(false);
			HideGuiForMap.SetActive(false);
			Map2DCamera.SetActive(true);
			Map2DPointer.SetActive(true);
			MapRadar.SetActive(true);
			enableOrtoStartValue = true;
			MapFunctionStop = true;
		}
		else
		{
			if (!isMapEnabled && MapFunctionStop)
			{
				ThirdPCamera.SetActive(true);
				HideGuiForMap.SetActive(true);
				Map2DCamera.SetActive(false);
				Map2DPointer.SetActive(false);
				MapRadar.SetActive(false);
				MapFunctionStop = false;
				// Closing the map puts the map camera's parent back at the world origin, so the
				// next opening starts centred.
				Map2DCamera.transform.parent.position = Vector3.zero;
				// enableOrtoStartValue is set whenever the map opens, so after the first opening
				// every close restores the camera's starting orthographic size.
				if (enableOrtoStartValue)
				{
					TouchCameraScript.GetComponent<Camera>().orthographicSize = TouchCameraScript.ortoStartValue;
				}
			}
		}
	}

	/// <summary>
	/// Closes both ghost popups; UnityAdsSave below closes only the save-me one. Both mark the
	/// player saved and unpause.
	/// </summary>
	public virtual void UnityAdsNoSave()
	{
		PopupKilledNoSave = false;
		PopupKilledSaveMe = false;
		SavedFromGhost = true;
		pausefunction = false;
	}

	public virtual void UnityAdsSave()
	{
		PopupKilledSaveMe = false;
		SavedFromGhost = true;
		pausefunction = false;
	}

	public virtual void MapButton()
	{
		isMapEnabled = !isMapEnabled;
	}

	public virtual void LeaderboardsButton()
	{
		LeaderboardsOn = true;
	}

	public virtual void AchievementsButton()
	{
		AchievementsOn = true;
	}

	public virtual void UnlockButton()
	{
		UnlockMenu = true;
	}

	public virtual void PlayButton()
	{
		// Lowering menuStart hides the menu mute button and disables Escape-to-quit while the
		// level chooser is open.
		chooseLevel = true;
		menuStart = false;
	}

	public virtual void ShopButton()
	{
		// The shop uses the achievements panel, so this opens the same view as AchievementsMenu.
		AchievementsMenu = true;
		menuStart = false;
	}

	public virtual void GiveMeCash()
	{
		// Overwrites the saved total with 4000 rather than adding to it.
		PlayerPrefs.SetInt("SaveTotalScore", 4000);
	}

	public virtual void DelBannerPref()
	{
		PlayerPrefs.DeleteKey("Unlocked_BannerAds");
	}

	public virtual void loadl()
	{
		StartCoroutine(LoadALevel(1));
	}

	public virtual void testpopup()
	{
		PopupKilledNoSave = true;
	}

	public virtual void testpopup2()
	{
		PopupKilledSaveMe = true;
	}

	/// <summary>
	/// Puts every menu panel back to the main menu in one step. It clears all panel flags and
	/// OffScript flags so that any panel redoes its setup when reopened.
	/// </summary>
	public virtual void ExitWithButton()
	{
		chooseLevelPlanes.SetActive(false);
		AchievementsPlanes.SetActive(false);
		UnlockPopupObj.SetActive(false);
		menuobj.SetActive(true);
		chooseLevel = false;
		HighScoreMenu = false;
		CreditsMenu = false;
		RateMenu = false;
		SettingsMenu = false;
		AchievementsMenu = false;
		UnlockMenu = false;
		menuStart = true;
		AchievementsCamera.SetActive(false);
		ThirdPCamera.SetActive(true);
		AchvMenuOffScript = false;
		UnlockMenuOffScript = false;
		ChooseLevelMenuOffScript = false;
		if (!PlayerPrefs.HasKey("CookiesAccepted"))
		{
			cookiesConsentBannerGui.SetActive(false);
		}
	}

	/// <summary>
	/// Goes back to the level chooser instead of the main menu and leaves the cameras as they are.
	/// Because ChooseLevelMenuOffScript is cleared, the next OnGUI pass reruns the chooser setup,
	/// which reloads SumTotalScore and shows the consent banner again if it has not been accepted.
	/// </summary>
	public virtual void ExitWithButtonForAchvm()
	{
		AchievementsPlanes.SetActive(false);
		chooseLevelPlanes.SetActive(true);
		UnlockPopupObj.SetActive(false);
		AchievementsMenu = false;
		UnlockMenu = false;
		chooseLevel = true;
		AchvMenuOffScript = false;
		UnlockMenuOffScript = false;
		ChooseLevelMenuOffScript = false;
		if (!PlayerPrefs.HasKey("CookiesAccepted"))
		{
			cookiesConsentBannerGui.SetActive(false);
		}
	}

	/// <summary>
	/// Sizes come from resolution bands that are checked in order. A resolution that fits no band,
	/// such as 1024x400, keeps the constructor defaults and the inspector font sizes.
	/// Only the band wider than 1280 and taller than 720 sets fullHD. speed is set only in the two
	/// largest bands.
	/// </summary>
	public virtual void ScreenSizeAdjust()
	{
		if (Screen.width <= 480 && Screen.height <= 320)
		{
			MuteWidth = 32;
			MuteHeight = 32;
			PlayPauseWidth = 32;
			PlayPauseHeight = 32;
			MapButtonWidth = 64;
			MapButtonHeight = 64;
			heightCredits = Screen.height * 4;
			yesno.fontSize = 11;
			asking.fontSize = 7;
			yesnoMenu.fontSize = 30;
			askingPurple.fontSize = 22;
			askingPurpleGray.fontSize = 22;
			askingPurpleWhite.fontSize = 22;
			askingRate.fontSize = 13;
			procenty.fontSize = 15;
			loading.fontSize = 28;
			buttonStajl.fontSize = 17;
		}
		else
		{
			// For example, 800x480 lands here. 1024x600 does not, since width must be below 1024,
			// and falls through to the last band.
			if (Screen.width < 1024 && Screen.width > 480 && Screen.height <= 600 && Screen.height > 320)
			{
				MuteWidth = 64;
				MuteHeight = 64;
				PlayPauseWidth = 64;
				PlayPauseHeight = 64;
				MapButtonWidth = 96;
				MapButtonHeight = 96;
				yesno.fontSize = 20;
				asking.fontSize = 11;
				yesnoMenu.fontSize = 28;
				askingPurple.fontSize = 36;
				askingPurpleGray.fontSize = 36;
				askingPurpleWhite.fontSize = 36;
				askingRate.fontSize = 20;
				procenty.fontSize = 25;
				loading.fontSize = 55;
				buttonStajl.fontSize = 28;
				heightCredits = Screen.height * 3;
			}
			else
			{
				if (Screen.width <= 1280 && Screen.width >= 1025 && Screen.height <= 800 && Screen.height >= 600)
				{
					MuteWidth = 96;
					MuteHeight = 96;
					PlayPauseWidth = 96;
					PlayPauseHeight = 96;
					MapButtonWidth = 128;
					MapButtonHeight = 128;
					yesno.fontSize = 23;
					asking.fontSize = 19;
					yesnoMenu.fontSize = 70;
					buttonStajl.fontSize = 39;
					askingPurple.fontSize = 50;
					askingPurpleGray.fontSize = 50;
					askingPurpleWhite.fontSize = 50;
					askingRate.fontSize = 35;
					procenty.fontSize = 33;
					loading.fontSize = 78;
					heightCredits = Screen.height * 3.8f;
					speed = 30;
				}
				else
				{
					// 1280x720 never gets here: the band before it takes widths from 1025 to 1280
					// with heights from 600 to 800.
					if (Screen.width > 1280 && Screen.height > 720)
					{
						MuteWidth = 128;
						MuteHeight = 128;
						PlayPauseWidth = 128;
						PlayPauseHeight = 128;
						MapButtonWidth = 256;
						MapButtonHeight = 256;
						fullHD = true;
						yesno.fontSize = 35;
						asking.fontSize = 29;
						yesnoMenu.fontSize = 104;
						buttonStajl.fontSize = 58;
						procenty.fontSize = 52;
						loading.fontSize = 89;
						askingPurple.fontSize = 75;
						askingPurpleGray.fontSize = 75;
						askingPurpleWhite.fontSize = 75;
						askingRate.fontSize = 53;
						heightCredits = Screen.height * 4;
						speed = 45;
					}
					else
					{
						// Exactly 1024 wide with heights from 500 to 768, such as 1024x768. It
						// gives 64-pixel mute and pause buttons and heightCredits = 768 * 3.5 =
						// 2688.
						if (Screen.width == 1024 && Screen.height <= 768 && Screen.height >= 500)
						{
							MuteWidth = 64;
							MuteHeight = 64;
							PlayPauseWidth = 64;
							PlayPauseHeight = 64;
							MapButtonWidth = 128;
							MapButtonHeight = 128;
							yesno.fontSize = 17;
							asking.fontSize = 11;
							yesnoMenu.fontSize = 50;
							buttonStajl.fontSize = 28;
							askingPurple.fontSize = 36;
							askingPurpleGray.fontSize = 36;
							askingPurpleWhite.fontSize = 36;
							askingRate.fontSize = 20;
							procenty.fontSize = 22;
							loading.fontSize = 61;
							heightCredits = Screen.height * 3.5f;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Repeats the achievements block of OnGUI. It reads Event.current and draws with GUI, so it
	/// only works when called during an OnGUI pass.
	/// </summary>
	public virtual void testAchievementsbutton()
	{
		if (!AchvMenuOffScript)
		{
			yesnoMenu.normal.textColor = Color.black;
			ThirdPCamera.SetActiveRecursively(false);
			AchievementsCamera.SetActive(true);
			AchievementsPlanes.SetActive(true);
			menuobj.SetActive(false);
			AchvMenuOffScript = true;
		}
		if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)
		{
			AchievementsMenu = false;
			menuStart = true;
			AchievementsPlanes.SetActive(false);
			menuobj.SetActive(true);
			AchievementsCamera.SetActive(false);
			ThirdPCamera.SetActiveRecursively(true);
			AchvMenuOffScript = false;
		}
		SumTotalScore = PlayerPrefs.GetInt("SaveTotalScore");
		GUI.Label(new Rect(Screen.width / 2 - Screen.width / 21, Screen.height / 2 - Screen.height / 2f, Screen.width / 2, Screen.height / 6), new GUIContent(" " + SumTotalScore), buttonStajl);
	}

	public GUIscript2()
	{
		// Public fields such as speed can be replaced by serialized inspector values after
		// construction. The private sizes keep these defaults until ScreenSizeAdjust runs.
		menuStart = true;
		speed = 2f;
		MuteWidth = 64;
		MuteHeight = 64;
		PlayPauseWidth = 64;
		PlayPauseHeight = 64;
		MapButtonWidth = 128;
		MapButtonHeight = 128;
		ZoomOr2DmoveButtonWidth = 128;
		ZoomOr2DmoveButtonHeight = 128;
		GemPointsWidth = 128;
		GemPointsHeight = 128;
	}

	public Text scoreText_new;

	public GUIStyle buttonStajl;

	public GUIStyle asking;

	public GUIStyle yesno;

	public GUIStyle procenty;

	public GUIStyle loading;

	public GUIStyle yesnoMenu;

	public GUIStyle askingPurple;

	public GUIStyle askingPurpleWhich;

	public GUIStyle askingPurpleWhite;

	public GUIStyle askingPurpleGray;

	public bool menuStart;

	public bool chooseLevel;

	public bool HighScoreMenu;

	public bool CreditsMenu;

	public bool SettingsMenu;

	public bool RateMenu;

	public bool AchievementsMenu;

	public bool UnlockMenu;

	public bool willLoad;

	public bool stopMassMute;

	public bool muteForGA;

	public bool LeaderboardsOn;

	public bool AchievementsOn;

	public bool HighScoresWindow;

	public bool rateSwitch;

	public GUIStyle askingRate;

	public Texture starTex;

	public Texture creditsTex;

	public Texture2D askingBackgr;

	public Texture askingBackgr_35op;

	public Texture loadingBackground;

	public Texture emptyProgressBar;

	public Texture fullProgressBar;

	/// <summary>
	/// Stays non-null after a load starts, which keeps the loading overlay drawn until the scene is
	/// replaced.
	/// </summary>
	public AsyncOperation async;

	public float offset;

	/// <summary>
	/// Left at the constructor or inspector value unless one of the two largest resolution bands
	/// sets it to 30 or 45.
	/// </summary>
	public float speed;

	public float heightCredits;

	private int MuteWidth;

	private int MuteHeight;

	private int PlayPauseWidth;

	private int PlayPauseHeight;

	private int MapButtonWidth;

	private int MapButtonHeight;

	private int ZoomOr2DmoveButtonWidth;

	private int ZoomOr2DmoveButtonHeight;

	private int GemPointsWidth;

	private int GemPointsHeight;

	/// <summary>
	/// The wanted mute state, flipped by the menu button. SoundsMute turns changes into audio and
	/// pref updates.
	/// </summary>
	public bool isMuted;

	public bool pausefunction;

	public bool isMapEnabled;

	public bool exitToMM;

	public bool exitToMMvolcano;

	public bool MazeRated;

	public bool MazeRatedonQuit;

	public bool NoRateExit;

	public bool fullHD;

	/// <summary>
	/// Records whether the unpaused state has already been applied. It is the applied-state partner
	/// of pausefunction.
	/// </summary>
	public bool stopMassPause;

	/// <summary>
	/// Set when the achievements panel's one-time setup has run and cleared on exit; the two fields
	/// below do the same for the unlock and level-choice panels.
	/// </summary>
	public bool AchvMenuOffScript;

	public bool UnlockMenuOffScript;

	public bool ChooseLevelMenuOffScript;

	/// <summary>
	/// Only SoundsMute assigns this, so it has a value only after a menu Update has run.
	/// </summary>
	private GUIStyle soundStyleSwitch;

	public GUIStyle soundStyle;

	public GUIStyle soundStyleMuted;

	public GUIStyle creditsStyle;

	public GUIStyle mapStyle;

	/// <summary>
	/// Set by Update to playStyle while paused and to pauseStyle otherwise. The in-level pause
	/// button and the menu back button are drawn with it.
	/// </summary>
	private GUIStyle pauseStyleSwitch;

	public GUIStyle pauseStyle;

	public GUIStyle playStyle;

	public GUIStyle MenuStyle;

	/// <summary>
	/// Filled from Application.loadedLevelName in Start and compared with "menu" throughout.
	/// </summary>
	public string whatLevelIsLoaded;

	public EndTimer2 scriptEndTimer;

	public TouchCameraJS TouchCameraScript;

	public GameObject ThirdPCamera;

	public GameObject Map2DCamera;

	public GameObject Map2DPointer;

	public GameObject MapRadar;

	public string displayRedGemPoints;

	public GameObject AchievementsPlanes;

	public GameObject chooseLevelPlanes;

	public GameObject AchievementsCamera;

	public GameObject menuobj;

	public GameObject UnlockPopupObj;

	public bool ZoomMoveMapOr2DStop;

	public bool enableOrtoStartValue;

	/// <summary>
	/// True while the map view is applied; it is compared with isMapEnabled to detect toggles.
	/// </summary>
	public bool MapFunctionStop;

	public int GetTotalScore;

	public int SumTotalScore;

	private GUIStyle mapButtonStyleSwitch;

	public GUIStyle mapButtonStyle;

	public GUIStyle mapButton3DStyle;

	public Texture RedGemTex;

	public Texture RedGemTexGrey;

	public Texture returnTex;

	public bool PopupKilledNoSave;

	public bool PopupKilledSaveMe;

	public bool SavedFromGhost;

	public bool PlayerKilled;

	public bool NeedGemsPopup;

	public bool LackOfInternetPopup;

	private int CheatScore;

	private string CheatScoreString;

	/// <summary>
	/// Static and marked NonSerialized, so it belongs to the type rather than any one scene object.
	/// </summary>
	[NonSerialized]
	public static GUIscript2 Instance;

	public int index;

	public GameObject menugp;

	public GameObject cookiesConsentBannerGui;

	public GameObject HideGuiForMap;

	public GameObject _unityAdsStart;

	public Texture tvAd;

	public GameObject admobobj;

	[NonSerialized]
	public static bool isLoadingLevel;

	/// <summary>
	/// Static, so it can be raised without a reference to this object. Update clears it and starts
	/// LoadALevel_callback.
	/// </summary>
	[NonSerialized]
	public static bool loadLevelCallback;

	/// <summary>
	/// Forces the loading overlay on even before async is assigned.
	/// </summary>
	public bool loadingScreenBool;

	/// <summary>
	/// Scene index kept between LoadALevel and LoadALevel_callback.
	/// </summary>
	public int index_callback;
}
