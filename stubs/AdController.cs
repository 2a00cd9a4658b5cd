// Stand-in for the display ad service: no network and no ads, each call prints what it was asked.
using System;

public static class AdController
{
	public const int TYPE_DISPLAY = 1;

	public static void initAdWithSectionId (string sectionId, int type)
	{
		Console.WriteLine ("ad: display ad set up for section " + sectionId + ", type " + type);
	}

	public static void loadAd ()
	{
		Console.WriteLine ("ad: display ad loaded");
	}
}
