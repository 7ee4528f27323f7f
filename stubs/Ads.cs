// Stand-in for the AdMob ad plug-in that the game calls, not the plug-in: it prints which ad would
// show, and no ad service is reached.
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
	public void showBanner()
	{
		Engine.Print("banner ad would show");
	}
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public void showInterstitial()
	{
		Engine.Print("interstitial ad would show");
	}
}

namespace GoogleMobileAds.Api
{
	public class AdSize { }

	public class AdRequest { }
}
