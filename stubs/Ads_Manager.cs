// Stand-in for the ad service: no network and no ads, each call prints what it was asked.
using System;

public static class Ads_Manager
{
	public static void ADMOB_INT_REQUEST ()
	{
		Console.WriteLine ("ad: interstitial requested");
	}

	public static void ShowInterstitial ()
	{
		Console.WriteLine ("ad: interstitial shown");
	}
}
