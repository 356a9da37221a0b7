using UnityEngine;

/// <summary>
/// The character in play: its normal speed, restored after the speed gem, and whether it is the
/// devil, which has no footsteps or animations.
/// </summary>
public class instCharacter : MonoBehaviour {

	public static bool isDevil;
	public float character_speed = 4.5f;
}
