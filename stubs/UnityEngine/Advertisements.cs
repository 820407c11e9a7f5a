// Stand-in for Unity Ads (not Unity Ads): its set-up only; nothing is shown.
using System;

namespace UnityEngine.Advertisements
{
	/// <summary>
	/// Unity Ads' set-up.
	/// </summary>
	public static class Advertisement
	{
		public static bool isInitialized;

		public static void Initialize(string gameId)
		{
			isInitialized = true;
			Console.WriteLine("ad: unity ads set up (" + gameId + ")");
		}
	}
}
