/*
 * Checks the start-up guards and banner helpers: the altered-build popup driven by
 * Application.genuine, where the banner separator lands for each screen height and dpi, when the
 * separator may show, and the crash reporting calls. Each case adds only the components it needs
 * and steps the host once so their start code runs.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ChecksTests : GameTest
{
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void A_changed_build_shows_its_popup_hides_the_controls_and_logs_the_screen(bool genuine)
	{
		// The base class sets genuine to false, so only the true case needs setting here; false is
		// the altered build that must show the popup and log a screen.
		if (genuine) Application.genuine = true;
		Add<GoogleAnalytics>();
		var check = Add<checkForAlter>();
		check.Popup_ApkAltered.SetActive(false);
		Host.Step();
		Assert.Equal(!genuine, check.Popup_ApkAltered.activeSelf);
		Assert.Equal(genuine, check.Popup_onscreenOff.activeSelf);
		Assert.Equal(!genuine, Host.Log.Any(line => line.StartsWith("GoogleAnalytics screen:")));
		check.QuitGame();
		Assert.True(Host.QuitCalled);
	}

	/// <summary>
	/// The expected y values are as measured for each height and dpi; 480 at dpi 160 and 480 at dpi
	/// 0 both give 424.
	/// </summary>
	[Theory]
	[InlineData(320, 160, 284)]
	[InlineData(480, 160, 424)]
	[InlineData(1080, 160, 979)]
	[InlineData(1080, 480, 972)]
	[InlineData(1280, 320, 1168)]
	[InlineData(1080, 240, 996)]
	[InlineData(480, 0, 424)]
	public void Banner_separator_sits_under_the_banner_for_the_screen_height_and_dpi(int height, float dpi, float y)
	{
		Screen.height = height;
		Screen.dpi = dpi;
		var banner = Add<smartBannerSeparator>();
		Host.Step();
		Assert.Equal(y, banner.separator.transform.position.y);
	}

	[Theory]
	[InlineData(true, true, true)]
	[InlineData(false, true, false)]
	[InlineData(true, false, false)]
	public void Banner_separator_shows_only_online_with_a_banner_loaded(bool online, bool bannerLoaded, bool shown)
	{
		Application.internetReachability = online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
		MIRETRA_GMA_Connector.isBannerLoaded = bannerLoaded;
		Add<checkForApk>();
		var banner = Add<smartBannerSeparator>();
		Host.Step();
		banner.Separator_OFF();
		banner.Separator_ON();
		Assert.Equal(shown, banner.separator.activeSelf);
	}

	[Fact]
	public void Crash_test_reports_a_non_fatal_error_and_crashes()
	{
		var crashTest = Add<testCrashlytics>();
		crashTest.test();
		Assert.Equal(new[] { "Crashlytics: non-fatal report" }, Host.Log);
		Assert.Throws<InvalidOperationException>(crashTest.testcrash);
	}
}
