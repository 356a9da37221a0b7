/*
 * Plays a looping footstep clip on the attached AudioSource on AudioFootsteps and stops it on
 * AudioFootstepsStop.
 */
using UnityEngine;

[System.Serializable]
public class audioFootsteps : MonoBehaviour
{
	private AudioSource audioSourceWalk;
	public AudioClip footsteps;
	
	public virtual void Start ()
	{
		// Start must run before either message, since both use this cached source.
		audioSourceWalk = (AudioSource)GetComponent(typeof(AudioSource));
	}
	
	public virtual void AudioFootsteps ()
	{
		audioSourceWalk.clip = footsteps;
		audioSourceWalk.loop = true;
		audioSourceWalk.Play();
	}
	
	public virtual void AudioFootstepsStop ()
	{
		audioSourceWalk.clip = footsteps;
		audioSourceWalk.Stop();
	}
	
	public virtual void Main ()
	{
	}
}
