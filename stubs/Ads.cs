// Stand-in for the ad service: it keeps the ad state asked for, prints it and shows no ad.
using UnityEngine;

public static class AdConstants
{
	public enum States { OnGameOver }
	public static States currentState;
}

public class AdController : MonoBehaviour
{
	public void ChangeState()
	{
		Host.output("ad: " + AdConstants.currentState + " (no ad is shown)");
	}
}
