// Plain stand-in for the Heyzap SDK's interstitials. This machine is offline, so a show finds no ad
// and hands the state "failed" to the listener that was set.
using System;

public static class HZInterstitialAd
{
	public delegate void AdDisplayListener(string adState, string adTag);

	static AdDisplayListener displayListener;

	public static void setDisplayListener(AdDisplayListener listener)
	{
		displayListener = listener;
	}

	public static void show(string tag)
	{
		Console.WriteLine("HZInterstitialAd show " + tag + ": offline, no ad");
		if (displayListener != null)
			displayListener("failed", tag);
	}
}
