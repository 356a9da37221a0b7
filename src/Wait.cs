/*
 * Provides a coroutine that waits a given number of real seconds, unaffected by Time.timeScale.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Wait : MonoBehaviour
{
	public static IEnumerator WaitForSecRealtime (float sec)
	{
		var waitTime = Time.realtimeSinceStartup + sec;
		while (Time.realtimeSinceStartup < waitTime)
			yield return null;
	}
	
	public virtual void Main ()
	{
	}
}
