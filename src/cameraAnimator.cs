using UnityEngine;

public class cameraAnimator : MonoBehaviour {

	public float targetX;
	
	// Update is called once per frame
	void Update () {

		Vector3 newCameraPos = transform.position;
		// This moves a fixed share of the remaining gap each frame. At 60 fps that is about 5%, so
		// the camera eases in and slows near the target.
		newCameraPos.x = Mathf.Lerp(transform.position.x, targetX, 3f* Time.deltaTime);
		transform.position = newCameraPos;
	}
}
