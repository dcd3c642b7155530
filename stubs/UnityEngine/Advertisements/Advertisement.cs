// Plain stand-in for the engine's ad service (Unity Ads). This machine is offline, so no live ad is
// ever ready; an ad is ready only after a caller initializes the service in test mode.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool testMode;

		public static void Initialize(string gameId, bool testMode)
		{
			Advertisement.testMode = testMode;
			Console.WriteLine("Advertisement initialized " + gameId + (testMode ? " in test mode" : ""));
		}

		public static bool IsReady()
		{
			return testMode;
		}

		public static void Show()
		{
			Console.WriteLine("Advertisement shown");
		}
	}
}
