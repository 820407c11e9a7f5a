/*
 * Hands its inspector-set ad IDs and native ad sizes to the shared AdsManager.Instance. It also
 * exposes parameterless methods that forward show, hide and load requests there. Awake runs the ad
 * SDK setup only for the first instance to wake in the process, guarded by a static flag, and
 * later instances skip it. The native ad methods choose small, medium or large by the string they
 * pass.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

public class adInitialize : MonoBehaviour {
    [SerializeField]
    private string BannerId;
    [SerializeField]
    private string InterstitialId;
    [SerializeField]
    private string unityid;
    [SerializeField]
    private string heyzappid;
    [SerializeField]
    private string admobRewardedVideo;

    /// <summary>
    /// Static, so it keeps its value across scene loads. It is cleared at the end of the first
    /// setup, after which every Awake skips the SDK calls.
    /// </summary>
    public static bool initializeOnce = true;

    public string smallNativeID;
    public string mediumNativeID;
    public string largeNativeID;

    public AdPosition smallNativePosition;
    public AdPosition mediumNativePosition;
    public AdPosition largeNativePosition;

    [SerializeField]
    private string AppLovin_sdk_Key = "YOUR_APPLOVIN_SDK_KEY";

    /// <summary>
    /// Native ad sizes are passed as width then height; for example, the small default is 280 wide
    /// by 80 high.
    /// </summary>
    public int smallheight = 80;
    public int smallwidth = 280;
    public int mediumheight = 132;
    public int mediumwidth = 280;
    public int largeheight = 250;
    public int largewidth = 280;
    void Awake() {
        
        // Resets the time scale to normal each time a scene with this component wakes, apart from
        // the one-time setup.
        Time.timeScale = 1;

        AdsManager instance = AdsManager.Instance;

        if (initializeOnce) //all that has to be initialize only once
        {
            AdsManager.BannerAtLeft = true;
            AdsManager.Instance.initAdmobBanner(BannerId);
            AdsManager.Instance.initAdmobInterstitial(InterstitialId);
            AdsManager.Instance.InitUnityadd(unityid);
            AdsManager.Instance.InitHeyzap(heyzappid);

            AdsManager.Instance.InitAppLovin(AppLovin_sdk_Key);
            AdsManager.Instance.LoadAppLovin();

			AdsManager.Instance.initSmallNativeAd (smallNativeID, smallwidth, smallheight, smallNativePosition);
			AdsManager.Instance.initMediumNativeAd (mediumNativeID, mediumwidth, mediumheight, mediumNativePosition);
			AdsManager.Instance.initLargeNativeAd (largeNativeID, largewidth, largeheight, largeNativePosition);

            AdsManager.Instance.LoadApLovinRewardedVideo();
            // Cleared only after every setup call above returns. If one throws, the flag stays set
            // and the next Awake repeats the whole setup.
            initializeOnce = false;
        }

    }

    public void adcolonyShow() {

        AdsManager.Instance.showAdcolonyAD();

    }

    public void requestAdmobRewarded()
    {
        AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);
    }

    public void showAdmobRewarded()
    {

        AdsManager.Instance.ShowRewardBasedVideo();
    }

    public void showSmallNativeAd()
    {
        // The size string selects which of the three native ads is shown.
        AdsManager.Instance.showNativeAds("small");
    }
    public void showmediumNativeAd()
    {
        AdsManager.Instance.showNativeAds("medium");
    }

    public void showlargeNativeAd()
    {
        AdsManager.Instance.showNativeAds("large");
    }

    public void showAdmobBanner()
    {
        AdsManager.Instance.showBanner();
    }



    public void hideSmallNativeAd()
    {
        AdsManager.Instance.hideSmallNativeAd();
    }
    public void hideMediumNativeAd()
    {
        AdsManager.Instance.hideMediumNativeAd();
    }

    public void hideLargeNativeAd()
    {
        AdsManager.Instance.hideLargeNativeAd();
    }
    public void hideAdmobBanner()
    {
        AdsManager.Instance.hideBanner();
    }


    public void showAdmobInterstitial()
    {
        AdsManager.Instance.ShowInterstitail();
    }

    public void showUnityAD()
    {
        AdsManager.Instance.ShowUnityADS();
    }

    public void showApplovin() {
        AdsManager.Instance.ShowAppLovin();
    }
    /// <summary>
    /// Requests another AppLovin ad; Awake already requests the first one during setup.
    /// </summary>
    public void loadApplovin() {
        AdsManager.Instance.LoadAppLovin();
    }

    public void showRewardedApplovin()
    {
        AdsManager.Instance.ShowApLovinRewardedVideo();
    }

    public void showHeyzap()
    {
        AdsManager.Instance.heyzapShow();
    }

    public void showTestSuite() {

        AdsManager.Instance.showTestSuite();
    }


}
