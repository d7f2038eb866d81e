/*
 * Support screen controls: on load it clears the stored support-screen flag; its buttons either
 * slide the panel away and return to scene 0 or open a store page.
 */
using UnityEngine;

public class supportController : MonoBehaviour {

	public GameObject supportSprite;

	public int supportScreen;

	//Player DATA
	string SPM = "supportScreen";

	// Use this for initialization
	void Start () {
		// This runs on every load, so the flag is 0 whenever this scene has opened.
		PlayerPrefs.SetInt (SPM, 0);
	}

	///////////////////////////////////////BUTTONS/////////////////////////////////////////////////
	public void notNowPressed(){
		supportSprite.GetComponent<movementController> ().targetY = -8f;
		// Scene 0 loads one second after the panel's target is moved down to y -8.
		Invoke ("returnToMenu", 1f);
	}

	void returnToMenu(){
		Application.LoadLevel (0);
	}

	public void buyButtonPressed(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ZalsaNor.PixelMatch");
	}

	public void rateButtonPressed(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ZalsaNor.PixelMatchFree");
	}
}
