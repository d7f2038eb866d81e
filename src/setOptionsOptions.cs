/*
 * Reads the four stored sound and display options at scene start and uses only the colour scheme,
 * to set the camera background.
 */
using UnityEngine;

public class setOptionsOptions : MonoBehaviour {

	//Options
	public int soundEffects;
	public int musicEffects;
	public int colorScheme;
	public int drawEdges;

	public Color darkColor;
	public Color lightColor;

	//Player DATA
	string SFX = "soundEffects";
	string BGM = "musicEffects";
	string COL = "colorScheme";
	string EDG = "drawEdges";

	// Use this for initialization
	void Start () {

		soundEffects = PlayerPrefs.GetInt(SFX, 1);
		musicEffects = PlayerPrefs.GetInt(BGM, 1);
		colorScheme = PlayerPrefs.GetInt(COL, 0);
		drawEdges = PlayerPrefs.GetInt(EDG, 1);

		// A scheme value other than 0 or 1 leaves the background as set in the scene.
		if (colorScheme == 0) {
			Camera.main.GetComponent<Camera> ().backgroundColor = darkColor;
		} else if (colorScheme == 1) {
			Camera.main.GetComponent<Camera> ().backgroundColor = lightColor;
		}
	}
}
