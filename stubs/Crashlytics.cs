// Stand-in for Fabric's Crashlytics crash reporting: no report service here. A non-fatal report is
// logged and the game goes on; a crash throws.
using System;
using UnityEngine;

namespace Fabric.Crashlytics
{
	public static class Crashlytics
	{
		public static void ThrowNonFatal ()
		{
			Debug.Log("Crashlytics: non-fatal report");
		}

		public static void Crash ()
		{
			throw new InvalidOperationException("Crashlytics: crash");
		}
	}
}
