/*
 * Runs level 1 to its finish trigger, or sets the finish state directly, then checks the end
 * screen texts, star material and particles, best time, saved gem total and the Escape exit.
 * RunToFinish reloads the scene first, so one test can run the level twice.
 */
using UnityEngine;
using Xunit;

public class LevelEndTests : GameTest
{
	/// <summary>Level 1 run from its start to the finish in that many seconds with that many gems.</summary>
	EndLevel RunToFinish(float seconds, int gems)
	{
		Host.LoadScene("level1", 1);
		BuildLevel();
		var end = AddEndLevel();
		Host.Step();
		scoreCounter.score = gems;
		// Runs to just under the given time before touching the finish; a run of 125 s then shows
		// YOUR TIME 00:02:05.
		Host.Run(seconds - 1 / 60f, 0.25f);
		Host.Trigger(Player, Finish.gameObject);
		Host.Step();
		return end;
	}

	[Fact]
	public void Finish_shows_time_best_time_gems_stars_and_new_record_and_Escape_returns_to_the_menu()
	{
		PlayerPrefs.SetInt("SaveTotalScore", 30);
		var end = RunToFinish(125, 12);
		Assert.Equal(new[] { "YOUR TIME: 00:02:05", "BEST TIME: 00:02:05", "GEMS: 12/100", "NEW RECORD!" }, Host.Texts);
		Assert.Equal("star3Gold", end.StarMat.mainTexture.name);
		Assert.True(end.endlevelGUI.activeSelf);
		Assert.False(end.guiButtons.activeSelf);
		// The saved total adds the run's gems to the earlier total: 30 + 12 = 42.
		Assert.Equal(42, PlayerPrefs.GetInt("SaveTotalScore"));
		Host.Press(KeyCode.Escape);
		Assert.Equal(new[] { "0" }, Host.LevelsLoaded);
		Assert.False(Finish.EndOfLevel);
	}

	[Theory]
	[InlineData(90, false, "00:01:30")]
	[InlineData(120, true, "00:01:40")]
	public void Best_time_is_kept_until_a_faster_run_beats_it(float first, bool record, string best)
	{
		RunToFinish(first, 0);
		Assert.True(Finish.newRecord);
		// The second run takes 100 s. After a first run of 90 s, it is no record and the best
		// stays 00:01:30. After a first run of 120 s, it is a record and the best becomes
		// 00:01:40.
		RunToFinish(100, 0);
		Assert.Equal(record, Finish.newRecord);
		Assert.Equal(best, Finish.FirstScoreString);
	}

	[Theory]
	[InlineData(1, 270, 1, 100)]
	[InlineData(1, 269, 2, 100)]
	[InlineData(1, 150, 3, 100)]
	[InlineData(2, 300, 1, 150)]
	[InlineData(2, 210, 3, 150)]
	[InlineData(3, 211, 2, 200)]
	[InlineData(4, 420, 1, 250)]
	[InlineData(4, 241, 2, 250)]
	[InlineData(5, 360, 3, 300)]
	[InlineData(5, 361, 2, 300)]
	[InlineData(6, 570, 1, 350)]
	[InlineData(6, 390, 3, 350)]
	[InlineData(7, 809, 2, 400)]
	[InlineData(7, 570, 3, 400)]
	[InlineData(8, 420, 1, 450)]
	[InlineData(8, 240, 3, 450)]
	[InlineData(1, 0, 0, 100)]
	[InlineData(9, 100, 0, 0)]
	public void Stars_by_time_and_gem_totals_for_each_level(int level, float time, int stars, int gemsInLevel)
	{
		// Setting EndOfLevel and newScore skips the run. Star bounds differ by level; level 1, for
		// example, gives 1 star at 270 s, 2 at 269 s, 3 at 150 s and none at 0 s. The gem total
		// rises by 50 per level, from 100 on level 1 to 450 on level 8.
		Host.LoadScene("level" + level, level);
		BuildLevel();
		var end = AddEndLevel();
		Host.Step();
		Finish.EndOfLevel = true;
		Finish.newScore = time;
		Host.Step();
		Assert.Equal(stars == 0 ? null : "star" + stars + "Gold", end.StarMat.mainTexture?.name);
		Assert.Equal(new[] { stars >= 1, stars >= 2, stars == 3 }, new[] { end.starParticle1.activeSelf, end.starParticle2.activeSelf, end.starParticle3.activeSelf });
		Assert.Contains("GEMS: 0/" + gemsInLevel, Host.Texts);
	}
}
