// Stand-in for the ad SDKs (AdsManager with AdMob, Unity Ads, Heyzap and AppLovin; StartApp; the
// AdMob plugin; Unity Ads' Advertisement): the called members only. Nothing is shown and no
// network is reached, so no ad is ever loaded.

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void InitAdmob(string bannerId, string interstitialId) { }
	public void LoadInterstitial() { }
	public void InitUnityadd(string gameId) { }
	public void InitHeyzappadd(string publisherId) { }
	public void InitAppLovin(string sdkKey) { }
	public void LoadAppLovin() { }
	public void LoadApLovinRewardedVideo() { }
	public void ShowAppLovin() { }
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd() { }
		public static void showSplash() { }
	}
}

namespace admob
{
	public enum AdSize { Banner }

	public enum AdPosition { TOP_RIGHT }

	public class Admob
	{
		static readonly Admob instance = new Admob();

		public static Admob Instance() { return instance; }

		public void showBannerRelative(AdSize size, AdPosition position, int marginY) { }
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady() { return false; }
		public static void Show() { }
	}
}
