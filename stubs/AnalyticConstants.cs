// Stand-in for the analytics service: each call sends one custom event through Analytics.
using UnityEngine.Analytics;

public static class AnalyticConstants
{
	public static void InitalCalls()
	{
		Analytics.CustomEvent("Game Opened");
	}

	public static void UpdateAnalytics()
	{
		Analytics.CustomEvent("Challange Started");
	}
}
