/*
 * Decides what happens when the player enters this enemy's trigger. With the shield on, the enemy
 * is beaten at once; otherwise the score picks a popup that asks whether to save the player or
 * not. Update then polls two flags on GUIscript2script: SavedFromGhost finishes removing the
 * enemy, and PlayerKilled runs the death sequence. triggeredGhost is set by each contact coroutine
 * and never cleared here, so only the first contact counts.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ghost : MonoBehaviour
{
	public GameObject bm;

	public GameObject ghost_parent;

	public GameObject player;

	public GameObject playerBlob;

	public GUIscript2 GUIscript2script;

	public Vector3 targetPosition;

	public GameObject fightParticle;

	public GameObject soulParticle;

	public GameObject soulPlayerParticle;

	public GameObject explosionParticle;

	public string LevelIsLoaded;

	public CameraRelativeControl CameraRelativeControlScript;

	public musicSwitcher musicSwitcherScript;

	public bool triggeredGhost;

	public virtual void Start()
	{
		// Keeps the starting scene's name so KillPlayer can reload this same scene.
		LevelIsLoaded = Application.loadedLevelName;
	}

	public virtual void Update()
	{
		// Clearing SavedFromGhost inside ContinueDestroyGhost stops this from running again on the
		// next frame.
		if (GUIscript2script.SavedFromGhost && triggeredGhost)
		{
			ContinueDestroyGhost();
		}
		if (GUIscript2script.PlayerKilled)
		{
			StartCoroutine(KillPlayer());
		}
	}

	public virtual void OnTriggerEnter(Collider collision)
	{
		// With no shield, a score of 7 leads to LackOf20p and a score of 20 to DestroyGhost20p. A
		// negative score matches no branch, so nothing happens.
		if (collision.gameObject.CompareTag("Player") && GemBlue.shieldOnBool && !triggeredGhost)
		{
			StartCoroutine(DestroyGhost());
		}
		else if (collision.gameObject.CompareTag("Player") && !triggeredGhost && !GemBlue.shieldOnBool && scoreCounter.score >= 0 && scoreCounter.score < 20)
		{
			StartCoroutine(LackOf20p());
		}
		else if (collision.gameObject.CompareTag("Player") && !triggeredGhost && !GemBlue.shieldOnBool && scoreCounter.score >= 20)
		{
			StartCoroutine(DestroyGhost20p());
		}
	}

	public virtual IEnumerator DestroyGhost()
	{
		triggeredGhost = true;
		CameraRelativeControlScript.moveForward = false;
		CameraRelativeControlScript.isMovementEnabled = false;
		musicSwitcherScript.CartoonFightSound();
		fightParticle.SetActive(true);
		// Both bm and ghost_parent go at 3.8 seconds after contact, since ghost_parent's 1.4 is
		// counted from after the 2.4 wait.
		UnityEngine.Object.Destroy(bm, 3.8f);
		yield return new WaitForSeconds(2.4f);
		fightParticle.SetActive(false);
		CameraRelativeControlScript.isMovementEnabled = true;
		bm.SetActive(false);
		soulParticle.SetActive(true);
		UnityEngine.Object.Destroy(ghost_parent, 1.4f);
	}

	public virtual IEnumerator DestroyGhost20p()
	{
		triggeredGhost = true;
		musicSwitcherScript.CartoonFightSound();
		CameraRelativeControlScript.moveForward = false;
		CameraRelativeControlScript.isMovementEnabled = false;
		fightParticle.SetActive(true);
		yield return new WaitForSeconds(1.3f);
		// Movement stays off here and is turned back on only in ContinueDestroyGhost.
		GUIscript2script.PopupKilledSaveMe = true;
		fightParticle.SetActive(false);
	}

	public virtual IEnumerator LackOf20p()
	{
		triggeredGhost = true;
		musicSwitcherScript.CartoonFightSound();
		CameraRelativeControlScript.isMovementEnabled = false;
		CameraRelativeControlScript.moveForward = false;
		fightParticle.SetActive(true);
		yield return new WaitForSeconds(1.3f);
		GUIscript2script.PopupKilledNoSave = true;
		fightParticle.SetActive(false);
	}

	public virtual void ContinueDestroyGhost()
	{
		bm.SetActive(false);
		UnityEngine.Object.Destroy(bm, 1.2f);
		soulParticle.SetActive(true);
		CameraRelativeControlScript.isMovementEnabled = true;
		GUIscript2script.SavedFromGhost = false;
		UnityEngine.Object.Destroy(ghost_parent, 1.3f);
	}

	public virtual IEnumerator KillPlayer()
	{
		player.SetActive(false);
		playerBlob.SetActive(false);
		explosionParticle.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		soulPlayerParticle.SetActive(true);
		yield return new WaitForSeconds(3);
		Application.LoadLevel(LevelIsLoaded);
	}

	public virtual void Main()
	{
	}
}
