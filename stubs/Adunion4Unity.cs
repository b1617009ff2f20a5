/*
 * Stand-in for the ad service's Unity plug-in (Adunion4Unity). No ad is shown: each call prints
 * what it was asked.
 */
using UnityEngine;

public class Adunion4Unity
{
	static Adunion4Unity instance;
	public static Adunion4Unity Instance { get { return instance ?? (instance = new Adunion4Unity()); } }

	public void showInterstitialAd(string placement) { Debug.Log("Ad: interstitial '" + placement + "'"); }
	public void showBannerAd(int position) { Debug.Log("Ad: banner at " + position); }
	public void closeBannerAd() { Debug.Log("Ad: banner closed"); }
	public void linkTo(string page) { Debug.Log("Ad: link to '" + page + "'"); }
	public void destroy() { Debug.Log("Ad: destroyed"); }
}
