// Plain stand-in for the Chartboost SDK's interstitials. This machine is offline, so none is ever
// cached.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		public static bool hasInterstitial(CBLocation location)
		{
			return false;
		}

		public static void showInterstitial(CBLocation location)
		{
			Console.WriteLine("Chartboost interstitial shown at " + location);
		}

		public static void cacheInterstitial(CBLocation location)
		{
			Console.WriteLine("Chartboost interstitial cache requested at " + location + ": offline, none cached");
		}
	}
}
