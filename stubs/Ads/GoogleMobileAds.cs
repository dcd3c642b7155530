// Plain stand-in for the Google Mobile Ads SDK's interstitials. This machine is offline, so a
// requested ad never loads.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("InterstitialAd " + adUnitId + " requested: offline, none loaded");
		}

		public bool IsLoaded()
		{
			return false;
		}

		public void Show()
		{
			Console.WriteLine("InterstitialAd " + adUnitId + " shown");
		}
	}
}
