/*
 * Caches a Chartboost interstitial for the default location at start, toasts a reminder if the
 * Android app id still equals the placeholder text, and shows that cached interstitial on request.
 */
using UnityEngine;

public class CBMessages : MonoBehaviour {


	void Start () {
		ChartboostSDK.Chartboost.cacheInterstitial( ChartboostSDK.CBLocation.Default );
		Debug.Log ("renlatia chartboost cacheInterstitials");
		if(ChartboostSDK.CBSettings.getAndroidAppId() == "YOUR_CHARTBOOST_APP_ID")
		{
			gameConfigs.mee.jarToast ("Check: You forgot to change ChartBoost ID's and Setup SDK"); 
		}

	}
	
	public void showInterstitial()
	{
		ChartboostSDK.Chartboost.showInterstitial( ChartboostSDK.CBLocation.Default );
		Debug.Log ("renlatia chartboost showInterstitial");
	} 

}
