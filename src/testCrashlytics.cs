/*
 * Test hooks for Crashlytics: test sends a non-fatal report, testcrash forces a crash.
 */
using UnityEngine;

public class testCrashlytics : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	public void test()	{
		Fabric.Crashlytics.Crashlytics.ThrowNonFatal ();
	}

	public void testcrash()	{
		Fabric.Crashlytics.Crashlytics.Crash ();
	}

}
