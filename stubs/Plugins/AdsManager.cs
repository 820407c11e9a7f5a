// Stand-in for the ads plug-in (AdMob, Unity Ads, Heyzap, AppLovin, AdColony): no network is
// reached and nothing is shown. Each call prints what would show, load or hide; a rewarded video
// plays at once and rewards the screen that asked, as the network's completion callback does.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

/// <summary>
/// The ad networks behind one object; keeps which banner and native ads are showing.
/// </summary>
public class AdsManager
{
	static AdsManager instance;
	public static bool BannerAtLeft;

	public bool bannerShowing;
	public bool smallNativeShowing;
	public bool mediumNativeShowing;
	public bool largeNativeShowing;
	List<string> nativeSetUp = new List<string>();

	public static AdsManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new AdsManager();
			}
			return instance;
		}
	}

	void Print(string what)
	{
		Console.WriteLine("ad: " + what);
	}

	public void initAdmobBanner(string id)
	{
		Print("admob banner set up (" + id + ")");
	}

	public void initAdmobInterstitial(string id)
	{
		Print("admob interstitial set up (" + id + ")");
	}

	public void InitUnityadd(string id)
	{
		Advertisement.Initialize(id);
	}

	public void InitHeyzap(string id)
	{
		Print("heyzap set up (" + id + ")");
	}

	public void InitAppLovin(string sdkKey)
	{
		Print("applovin set up (" + sdkKey + ")");
	}

	public void LoadAppLovin()
	{
		Print("applovin interstitial loaded");
	}

	public void initSmallNativeAd(string id, int width, int height, AdPosition position)
	{
		SetUpNative("small", id, width, height, position);
	}

	public void initMediumNativeAd(string id, int width, int height, AdPosition position)
	{
		SetUpNative("medium", id, width, height, position);
	}

	public void initLargeNativeAd(string id, int width, int height, AdPosition position)
	{
		SetUpNative("large", id, width, height, position);
	}

	void SetUpNative(string size, string id, int width, int height, AdPosition position)
	{
		nativeSetUp.Add(size);
		Print(size + " native ad set up (" + id + ", " + width + "x" + height + ", " + position + ")");
	}

	public void LoadApLovinRewardedVideo()
	{
		Print("applovin rewarded video loaded");
	}

	public void RequestRewardBasedVideo(string id)
	{
		Print("admob rewarded video requested (" + id + ")");
	}

	public void showBanner()
	{
		bannerShowing = true;
		Print("banner shown");
	}

	public void hideBanner()
	{
		bannerShowing = false;
		Print("banner hidden");
	}

	/// <summary>
	/// Size is "small", "medium" or "large"; one that was never set up shows nothing.
	/// </summary>
	public void showNativeAds(string size)
	{
		if (!nativeSetUp.Contains(size))
		{
			Print(size + " native ad not set up");
			return;
		}
		switch (size)
		{
		case "small":
			smallNativeShowing = true;
			break;
		case "medium":
			mediumNativeShowing = true;
			break;
		case "large":
			largeNativeShowing = true;
			break;
		}
		Print(size + " native ad shown");
	}

	public void hideSmallNativeAd()
	{
		smallNativeShowing = false;
		Print("small native ad hidden");
	}

	public void hideMediumNativeAd()
	{
		mediumNativeShowing = false;
		Print("medium native ad hidden");
	}

	public void hideLargeNativeAd()
	{
		largeNativeShowing = false;
		Print("large native ad hidden");
	}

	public void ShowInterstitail()
	{
		Print("admob interstitial shown");
	}

	public void ShowUnityADS()
	{
		Print("unity ads video shown");
	}

	public void ShowAppLovin()
	{
		Print("applovin interstitial shown");
	}

	public void heyzapShow()
	{
		Print("heyzap interstitial shown");
	}

	public void showAdcolonyAD()
	{
		Print("adcolony video shown");
	}

	public void showTestSuite()
	{
		Print("test suite shown");
	}

	public void showUnityApplovinHeyzap()
	{
		Print("interstitial shown (unity, applovin or heyzap)");
	}

	public void showUnityHeyzap()
	{
		Print("interstitial shown (unity or heyzap)");
	}

	public void showHeyzapUnityApplovin()
	{
		Print("interstitial shown (heyzap, unity or applovin)");
	}

	public void showUnityApplovinAdmob()
	{
		Print("interstitial shown (unity, applovin or admob)");
	}

	public void showRewardedUnityApplovin()
	{
		Reward("unity or applovin");
	}

	public void ShowRewardBasedVideo()
	{
		Reward("admob");
	}

	public void ShowApLovinRewardedVideo()
	{
		Reward("applovin");
	}

	/// <summary>
	/// The video is watched to the end: the store or the race that is loaded gets the reward.
	/// </summary>
	void Reward(string network)
	{
		Print("rewarded video played (" + network + ")");
		if (Store_Manager.st_manager)
		{
			Store_Manager.st_manager.grant_reward();
		}
		else if (Game_Manager.instance)
		{
			Game_Manager.instance.grant_revive_reward();
		}
	}
}
