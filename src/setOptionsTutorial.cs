using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;

/// <summary>
/// Sets the filler sprite of "HEXBAR" from the colour-blind setting. hexColors holds the normal
/// prefab at 0 and the colour-blind prefab at 1, and hexRendererTutorial reads it.
/// </summary>
public class setOptionsTutorial : MonoBehaviour {

	//Options
	public int colorBlind;

	public GameObject[] hexColors;
	public Sprite[] hexBarActive;

	//Player DATA
	string CB = "colorBlind";

	// Use this for initialization
	void Start () {
		
		colorBlind = PlayerPrefs.GetInt(CB, 0);

		//Set Sprite for the Filler
		if (colorBlind == 0) {
			// A missing HEXBAR is only logged, so this script works in scenes without the bar.
			try{
				GameObject barSprite = GameObject.Find ("HEXBAR");
				barSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [0];
			}catch{
				Debug.Log ("HEXBAR not found");
			}
		} else if (colorBlind == 1) {
			// Colorblind
			try{
				GameObject barSprite = GameObject.Find ("HEXBAR");
				barSprite.GetComponent<ColorSetter> ().hexColors [0] = hexBarActive [1];
			}catch{
				Debug.Log ("HEXBAR not found");
			}
		}
	}
		
	// Update is called once per frame
	void Update () {

	}
}
