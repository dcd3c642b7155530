// Plain stand-in for the Tenlogix (GSS) ad SDK. When the handler's object wakes it makes its
// network call, finds no network (this machine is offline) and answers NetworkCallFailure.
using System;
using UnityEngine;

namespace GssAdSdk
{
	public class GSSNetworkHandlerDelegate : MonoBehaviour
	{
		void Awake()
		{
			Console.WriteLine("GSS network call failed: offline");
			NetworkCallFailure("offline");
		}

		public virtual void NetworkCallSuccess(string data)
		{
		}

		public virtual void NetworkCallFailure(string errorMsg)
		{
		}
	}

	public static class TenlogixAds
	{
		public static bool tenlogixAdsSdk_initialized;

		public static void init(string data)
		{
			tenlogixAdsSdk_initialized = true;
			Console.WriteLine("TenlogixAds initialized" + (data == null ? " without data" : " with " + data));
		}

		public static void onApplicationQuit()
		{
			Console.WriteLine("TenlogixAds quit");
		}
	}
}
