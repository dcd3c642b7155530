// Plain stand-ins for the two remaining interstitial calls: the Melrovik ads plug-in and the
// AlternateAdCall fallback. This machine is offline, so each only says what was asked.
using System;

namespace SelteMex
{
	public static class MelrovikAds
	{
		public static void getInterestitial(string placement)
		{
			Console.WriteLine("MelrovikAds interstitial " + placement + " requested: offline, none shown");
		}
	}
}

public static class AlternateAdCall
{
	public static void CallInterstitialAd(string placement)
	{
		Console.WriteLine("AlternateAdCall fallback interstitial " + placement);
	}
}
