/*
 * Keeps the orthographic camera and UI canvas sized to the current window by recomputing both on
 * every GUI pass.
 */
using UnityEngine;

public class cameraController : MonoBehaviour {

	public Camera mainCamera;
	private float screenWidth;
	private float screenHeight;
	private float currentAspect;
	public Canvas mainCanvas;
	public float aspectMultiplyer = 2.6f;
	public float canvasMultiplier = 0.0030092592f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The screen sizes are copied into floats before dividing so the ratio is not cut off by
	/// integer division.
	/// </summary>
	void OnGUI(){
		float tempScreenWidth = Screen.width;
		float tempScreenHeight = Screen.height;
		// A 1080 by 1920 portrait screen gives about 1.78, so orthographicSize is about 4.62 with
		// the default 2.6.
		float tempCurentAspect = tempScreenHeight/tempScreenWidth;
		
		mainCamera.orthographicSize = tempCurentAspect*aspectMultiplyer; 
		// A width of 1080 times canvasMultiplier gives a scale factor of about 3.25.
		mainCanvas.scaleFactor = tempScreenWidth*canvasMultiplier;
	}
}
