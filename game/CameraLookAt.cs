using UnityEngine;

/// <summary>
/// While enabled, turns the camera to the ball.
/// </summary>
public class CameraLookAt : MonoBehaviour {

	void LateUpdate () {
		transform.LookAt (GameManager.instance.ball.transform);
	}
}
