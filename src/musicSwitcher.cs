using UnityEngine;

/// <summary>
/// The game's sound effects, each played once through this object's AudioSource.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class musicSwitcher : MonoBehaviour {

	public AudioClip gemClip;
	public AudioClip shieldClip;
	public AudioClip speedClip;
	public AudioClip scaryClip;
	public AudioClip cartoonFightClip;

	public void GemSound ()
	{
		// PlayOneShot layers clips instead of replacing the one playing. That way the gem and
		// shield sounds from a single GemBlue pickup both play.
		GetComponent<AudioSource>().PlayOneShot(gemClip);
	}

	public void ShieldSound ()
	{
		GetComponent<AudioSource>().PlayOneShot(shieldClip);
	}

	public void SpeedSound ()
	{
		GetComponent<AudioSource>().PlayOneShot(speedClip);
	}

	public void ScarySound ()
	{
		GetComponent<AudioSource>().PlayOneShot(scaryClip);
	}

	public void CartoonFightSound ()
	{
		GetComponent<AudioSource>().PlayOneShot(cartoonFightClip);
	}
}
