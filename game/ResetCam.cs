using UnityEngine;

/// <summary>
/// Puts the camera back at its starting view.
/// </summary>
public class ResetCam : MonoBehaviour {

	Vector3 startPosition, startForward;

	void Awake () {
		startPosition = transform.position;
		startForward = transform.forward;
	}

	public void reset () {
		transform.position = startPosition;
		transform.forward = startForward;
	}
}
