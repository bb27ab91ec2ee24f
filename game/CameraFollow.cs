using UnityEngine;

/// <summary>
/// While enabled, keeps the camera at its starting offset from the ball.
/// </summary>
public class CameraFollow : MonoBehaviour {

	Vector3 offset;

	void Start () {
		offset = transform.position - GameObject.FindGameObjectWithTag ("ball").transform.position;
	}

	void LateUpdate () {
		transform.position = GameManager.instance.ball.transform.position + offset;
	}
}
