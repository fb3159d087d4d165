// Stand-in for the game's ad service, which is not rebuilt here: it shows no ad and prints one line a call. A
// rewarded ad counts as watched at once.
using System;

public class _ads_manager
{
	public static readonly _ads_manager Instance = new _ads_manager();

	/// <summary>
	/// Set when a rewarded ad is watched; the menu reads it.
	/// </summary>
	public static bool givereward;

	/// <summary>
	/// Set when a rewarded ad is watched; GameManager reads and clears it.
	/// </summary>
	public static bool GiveArmour;

	public void HideBanner()
	{
		Say("HideBanner");
	}

	public void RequestBanner()
	{
		Say("RequestBanner");
	}

	public void ShowInterstitial()
	{
		Say("ShowInterstitial");
	}

	public void pause_ads()
	{
		Say("pause_ads");
	}

	public void complete_ads()
	{
		Say("complete_ads");
	}

	public void ShowUnityRewardedAd()
	{
		Say("ShowUnityRewardedAd, watched");
		givereward = true;
		GiveArmour = true;
	}

	private static void Say(string call)
	{
		Console.WriteLine("ads: " + call);
	}
}
