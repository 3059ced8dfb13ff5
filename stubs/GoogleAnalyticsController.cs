// Stand-in for the game's analytics, an outside service that can't be had here:
// each report is only written with Debug.Log.
using UnityEngine;

public static class GoogleAnalyticsController
{
	public static void reportGameplayScreen()
	{
		Debug.Log("Analytics: GameplayScreen");
	}

	public static void reportGameplayUnlockedScreen()
	{
		Debug.Log("Analytics: GameplayUnlockedScreen");
	}

	public static void reportOutOfLivesEvent()
	{
		Debug.Log("Analytics: OutOfLivesEvent");
	}
}
