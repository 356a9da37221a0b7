using System;
using UnityEngine;

/// <summary>
/// Times the level in scaled time, so a pause stops the clock. When the player enters this finish
/// trigger it ends the level: the run time, the level's best time kept in PlayerPrefs, and the
/// level's gems added to the total the menus show.
/// </summary>
public class EndTimer2 : MonoBehaviour {

	public bool EndOfLevel;
	public float newScore;
	public string scoreHMS;
	public string FirstScoreString;
	public bool newRecord;
	public Behaviour script2;

	private float levelTime;

	void Update ()
	{
		if (!EndOfLevel)
			levelTime += Time.deltaTime;
	}

	void OnTriggerEnter (Collider collision)
	{
		if (collision.gameObject.tag == "Player" && !EndOfLevel)
		{
			EndOfLevel = true;
			newScore = levelTime;
			scoreHMS = TimeSpan.FromSeconds((int)newScore).ToString();

			// The best time of each level is kept under its name; a first run is a record too.
			string bestKey = "BestTime_" + Application.loadedLevelName;
			newRecord = !PlayerPrefs.HasKey(bestKey) || newScore < PlayerPrefs.GetFloat(bestKey);
			if (newRecord)
				PlayerPrefs.SetFloat(bestKey, newScore);
			FirstScoreString = TimeSpan.FromSeconds((int)PlayerPrefs.GetFloat(bestKey)).ToString();

			PlayerPrefs.SetInt("SaveTotalScore", PlayerPrefs.GetInt("SaveTotalScore") + scoreCounter.score);
		}
	}
}
