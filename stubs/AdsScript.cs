// Stand-in for the game's ad script, an ad service: prints which ad would show. The store links are the
// store's address and the game's own id.
using UnityEngine;

public class AdsScript : MonoBehaviour {

	public static string MarketLink = "market://details?id=";
	public static string CurrentGamePackageName = "com.cymefen.counterterroristattack";

	public static void ShowTopRightBanner () { print ("Ad: top right banner"); }
	public static void RemoveTopRightBanner () { print ("Ad: top right banner removed"); }
	public static void ShowCenterBanner () { print ("Ad: center banner"); }
	public static void RemoveCenterBanner () { print ("Ad: center banner removed"); }
	public static void ShowAdmob () { print ("Ad: AdMob interstitial"); }
	public static void ShowAdOnLevelFail () { print ("Ad: level failed"); }
	public static void ShowAdOnLevelCompleteOrPause () { print ("Ad: level complete or pause"); }
}
