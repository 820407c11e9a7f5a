// Stand-in for the AdMob plug-in's types that the interfaces in src/GoogleMobileAds name.
using System;

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Where an ad view stands on the screen.
	/// </summary>
	public enum AdPosition
	{
		Top,
		Bottom
	}

	/// <summary>
	/// A request for an ad.
	/// </summary>
	public class AdRequest
	{
	}

	/// <summary>
	/// The size of an ad view.
	/// </summary>
	public class AdSize
	{
	}

	/// <summary>
	/// Why an ad did not load.
	/// </summary>
	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	/// <summary>
	/// A custom native ad that loaded.
	/// </summary>
	public class CustomNativeEventArgs : EventArgs
	{
	}
}
