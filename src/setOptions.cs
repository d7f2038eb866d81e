/*
 * Applies the saved display options when the scene starts. It reads five PlayerPrefs values and
 * colours the camera background and listed text meshes for a dark or light scheme. It then copies
 * one active and one inactive sprite into the ColorSetter of the objects named HEXBAR and HEXBAR2.
 * The sprite pair is chosen from colour scheme, edge drawing and colour-blind mode together.
 * Failed lookups for the bars and the second title are caught, so the rest of Start still runs.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class setOptions : MonoBehaviour {
	
	//Options
	public int soundEffects;
	public int musicEffects;
	public int colorScheme;
	public int drawEdges;
	public int colorBlind;

	public GameObject[] hexColors;
	/// <summary>
	/// Both arrays are indexed by the choice in Start: 0 and 1 for normal colours, 2 and 3 for
	/// colour-blind, so they need four entries for every combination to succeed.
	/// </summary>
	public Sprite[] hexBarActive;
	public Sprite[] hexBarInactive;

	/// <summary>
	/// The dark scheme uses darkColor as background with white text; the light scheme uses
	/// lightColor as background and darkColor for text.
	/// </summary>
	public Color darkColor;
	public Color lightColor;

	public GameObject scoreboardTitle;
	public GameObject scoreboardTitle2;
	public GameObject scoreboardBack;

	/// <summary>
	/// Each entry needs a TextMesh; the loop is not guarded, so one without it throws and stops
	/// Start before the sprites are set.
	/// </summary>
	public GameObject[] otherText;

	//Player DATA
	string SFX = "soundEffects";
	/// <summary>
	/// These keys are the same ones read by setOptionsOptions and the tutorial scripts, so all of
	/// them see one stored setting.
	/// </summary>
	string BGM = "musicEffects";
	string COL = "colorScheme";
	string EDG = "drawEdges";
	string CB = "colorBlind";

	// Use this for initialization
	void Start () {

		// Defaults when nothing is stored: sound and music on, dark scheme, edges drawn,
		// colour-blind mode off.
		soundEffects = PlayerPrefs.GetInt(SFX, 1);
		musicEffects = PlayerPrefs.GetInt(BGM, 1);
		colorScheme = PlayerPrefs.GetInt(COL, 0);
		drawEdges = PlayerPrefs.GetInt(EDG, 1);
		colorBlind = PlayerPrefs.GetInt(CB, 0);

		// A scheme value other than 0 or 1 leaves the camera and text colours unchanged.
		if (colorScheme == 0) {
			Camera.main.GetComponent<Camera> ().backgroundColor = darkColor;
			scoreboardTitle.GetComponent<TextMesh> ().color = Color.white;
			scoreboardBack.GetComponent<TextMesh> ().color = Color.white;
			for (int i = 0; i < otherText.Length; i++) {
				otherText [i].GetComponent<TextMesh> ().color = Color.white;
			}
			// Any exception here, such as when scoreboardTitle2 is unassigned, is discarded
			// silently.
			try{
				scoreboardTitle2.GetComponent<TextMesh> ().color = Color.white;
			}catch{
			}
		} else if (colorScheme == 1) {
			Camera.main.GetComponent<Camera> ().backgroundColor = lightColor;
			scoreboardTitle.GetComponent<TextMesh> ().color = darkColor;
			scoreboardBack.GetComponent<TextMesh> ().color = darkColor;
			for (int i = 0; i < otherText.Length; i++) {
				otherText [i].GetComponent<TextMesh> ().color = darkColor;
			}
			try{
				scoreboardTitle2.GetComponent<TextMesh> ().color = darkColor;
			}catch{
			}	
		}

		//Set Sprite for the Filler
		if (colorScheme == 0 && drawEdges == 1 && colorBlind == 0) {
			// The sprite index works out as (colorScheme == drawEdges ? 1 : 0) + 2 * colorBlind;
			// for example, light scheme without edges and colour-blind off gives 0, and dark
			// scheme without edges with colour-blind on gives 3.
			try{
				// GameObject.Find returns null when no active object has this name, so the next
				// line throws and the catch logs it.
				GameObject barSprite = GameObject.Find ("HEXBAR");
				// Slot 0 of the bar's ColorSetter array gets the active sprite and slot 1 the
				// inactive one, written in place.
				barSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [0];
				barSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [0];
			}catch{
				Debug.Log ("HEXBAR not found");
			}try{
				GameObject scoreBarSprite = GameObject.Find ("HEXBAR2");
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [0];
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [0];
			}catch{
				Debug.Log("HEXBAR2 not found");
			}
		} else if (colorScheme == 0 && drawEdges == 0 && colorBlind == 0) {
			try{
				GameObject barSprite = GameObject.Find ("HEXBAR");
				barSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [1];
				barSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [1];
			}catch{
				Debug.Log("HEXBAR not found");
			}try{
				GameObject scoreBarSprite = GameObject.Find ("HEXBAR2");
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [1];
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [1];
			}catch{
				Debug.Log ("HEXBAR2 not found");
			}
		} else if (colorScheme == 1 && drawEdges == 0 && colorBlind == 0) {
			try{
				GameObject barSprite = GameObject.Find ("HEXBAR");
				barSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [0];
				barSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [0];
			}catch{
				Debug.Log("HEXBAR not found");
			}try{
				GameObject scoreBarSprite = GameObject.Find ("HEXBAR2");
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [0];
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [0];
			}catch{
				Debug.Log ("HEXBAR2 not found");
			}
		} else if (colorScheme == 1 && drawEdges == 1 && colorBlind == 0) {
			try{
				GameObject barSprite = GameObject.Find ("HEXBAR");
				barSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [1];
				barSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [1];
			}catch{
				Debug.Log ("HEXBAR not found");
			}try{
				GameObject scoreBarSprite = GameObject.Find ("HEXBAR2");
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [1];
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [1];
			}catch{
				Debug.Log ("HEXBAR2 not found");
			}
		}

		// Colorblind
		if (colorScheme == 0 && drawEdges == 1 && colorBlind == 1) {
			// This chain is separate from the one above: colorBlind 1 can match only here, 0 only
			// there, and any other stored value leaves both bars' sprites as they were.
			try{
				GameObject barSprite = GameObject.Find ("HEXBAR");
				barSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [2];
				barSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [2];
			}catch{
				Debug.Log ("HEXBAR not found");
			}try{
				GameObject scoreBarSprite = GameObject.Find ("HEXBAR2");
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [2];
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [2];
			}catch{
				Debug.Log ("HEXBAR2 not found");
			}
		} else if (colorScheme == 0 && drawEdges == 0 && colorBlind == 1) {
			try{
				GameObject barSprite = GameObject.Find ("HEXBAR");
				barSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [3];
				barSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [3];
			}catch{
				Debug.Log ("HEXBAR not found");
			}try{
				GameObject scoreBarSprite = GameObject.Find ("HEXBAR2");
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [3];
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [3];
			}catch{
				Debug.Log ("HEXBAR2 not found");
			}
		} else if (colorScheme == 1 && drawEdges == 0 && colorBlind == 1) {
			try{
				GameObject barSprite = GameObject.Find ("HEXBAR");
				barSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [2];
				barSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [2];
			}catch{
				Debug.Log ("HEXBAR not found");
			}try{
				GameObject scoreBarSprite = GameObject.Find ("HEXBAR2");
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [2];
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [2];
			}catch{
				Debug.Log ("HEXBAR2 not found");
			}
		} else if (colorScheme == 1 && drawEdges == 1 && colorBlind == 1) {
			// Light scheme with edges shares index 3 with dark scheme without edges, as in the
			// non-colour-blind pairing.
			try {
				GameObject barSprite = GameObject.Find ("HEXBAR");
				barSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [3];
				barSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [3];
			} catch {
				Debug.Log ("HEXBAR not found");
			}
			try {
				GameObject scoreBarSprite = GameObject.Find ("HEXBAR2");
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [3];
				scoreBarSprite.GetComponent<ColorSetter> ().hexColors [1] = hexBarInactive [3];
			} catch {
				Debug.Log ("HEXBAR2 not found");
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
