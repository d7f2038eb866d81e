using UnityEngine;

/// <summary>
/// Eases its object toward targetX and targetY, a share of the gap each frame, as cameraAnimator
/// does for the camera. The targets start where the scene put the object.
/// </summary>
public class movementController : MonoBehaviour {

	public float targetX;
	public float targetY;

	void Start () {
		targetX = transform.position.x;
		targetY = transform.position.y;
	}

	void Update () {
		Vector3 newPos = transform.position;
		newPos.x = Mathf.Lerp(transform.position.x, targetX, 3f * Time.deltaTime);
		newPos.y = Mathf.Lerp(transform.position.y, targetY, 3f * Time.deltaTime);
		transform.position = newPos;
	}
}
