using UnityEngine;

/// <summary>
/// On the player: counts one point for each red gem touched and removes that gem.
/// </summary>
public class scoreCounter : MonoBehaviour {

	public static int score;

	void OnTriggerEnter (Collider collision)
	{
		if (collision.gameObject.tag == "gem_red")
		{
			score++;
			Destroy(collision.gameObject);
		}
	}

	/// <summary>
	/// The 20 gems that "20 SAVE ME" costs.
	/// </summary>
	public static void SubtractScore ()
	{
		score -= 20;
	}
}
