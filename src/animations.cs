/*
 * Plays the idle, run and jump clips on the attached Animation component in response to the
 * Move_Stop, Move_Run and Move_Jump messages. A jump starts a coroutine that keeps crossfading to
 * jump until the character referenced by JoyRightScript is grounded again. It then returns to a
 * ground clip.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class animations : MonoBehaviour
{
	public AnimationClip run;
	public AnimationClip idle;
	public AnimationClip jump;
	public Animation anim2;
	public CameraRelativeControl JoyRightScript;
	public bool mazeHitCollider;
	public string LevelName;
	public bool isOffGround;
	public audioFootsteps _audioFootsteps;
	
	public virtual void Start ()
	{
		LevelName = Application.loadedLevelName;
		anim2 = (Animation)GetComponent(typeof(Animation));
		anim2.Play("idle", PlayMode.StopAll);
	}
	
	public virtual void Move_Stop ()
	{
		anim2.CrossFade("idle", 0.2f, PlayMode.StopAll);
	}
	
	public virtual void Move_Run ()
	{
		anim2.CrossFade("run", 0.2f, PlayMode.StopAll);
	}
	
	/// <summary>
	/// A jump that starts while neither run nor idle is playing starts no coroutine.
	/// </summary>
	public virtual void Move_Jump ()
	{
		if (anim2.IsPlaying("run")) {
			StartCoroutine(Move_Run_AfterJump());
		} else if (anim2.IsPlaying("idle")) {
			StartCoroutine(Move_Idle_AfterJump());
		}
	}
	
	public virtual IEnumerator Move_Run_AfterJump ()
	{
		// The short delay gives the jump time to lift off before the grounded loop checks, which
		// would otherwise end at once.
		yield return new WaitForSeconds(0.01f);
		while (!JoyRightScript.character.isGrounded) {
			anim2.CrossFade("jump", 0.2f, PlayMode.StopAll);
			yield return null;
		}
		// Landing from a running jump restarts the looping footstep audio.
		_audioFootsteps.SendMessage("AudioFootsteps");
		anim2.CrossFade("run", 0.2f, PlayMode.StopAll);
	}
	
	public virtual IEnumerator Move_Idle_AfterJump ()
	{
		yield return new WaitForSeconds(0.01f);
		while (!JoyRightScript.character.isGrounded) {
			anim2.CrossFade("jump", 0.2f, PlayMode.StopAll);
			yield return null;
		}
		if (anim2.IsPlaying("run")) {
			anim2.CrossFade("run", 0.2f, PlayMode.StopAll);
		} else {
			anim2.CrossFade("idle", 0.2f, PlayMode.StopAll);
		}
	}
	
	public virtual void Main ()
	{
	}
}
