/*
 * Runs the main menu: on start it resets time flow, sets up and preloads several ad networks,
 * shows a splash and a top-right banner, and gives its buttons handlers that load scene 1 or open
 * a store page.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {
	private float wait = 5f;
	// Use this for initialization
	void Start () 
	{
		// Time.timeScale carries across scene loads, so a scene left while paused would otherwise
		// open frozen.
		Time.timeScale = 1f;
		AdsManager.Instance.InitAdmob("YOUR_ADMOB_UNIT_ID_1","YOUR_ADMOB_UNIT_ID_2");
		AdsManager.Instance.LoadInterstitial ();

		AdsManager.Instance.InitUnityadd ("YOUR_UNITY_ADS_GAME_ID");
		AdsManager.Instance.InitHeyzappadd ("YOUR_HEYZAP_PUBLISHER_ID");
		AdsManager.Instance.InitAppLovin ("YOUR_APPLOVIN_SDK_KEY");
		AdsManager.Instance.LoadAppLovin ();
		AdsManager.Instance.LoadApLovinRewardedVideo ();
		
		
		StartApp.StartAppWrapper.loadAd ();
		StartApp.StartAppWrapper.showSplash ();


		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner,admob.AdPosition.TOP_RIGHT,0);
	}
	
	// Update is called once per frame
	void Update () 
	{ 
	}
	public void clickPlay()
	{
		Application.LoadLevel (1);
	}
	public void moreGames()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=ZALVORO+Top+Games+Developer");
	}
}
