/*
 * Stores the player's colour-blind answer in PlayerPrefs, slides the prompt sprite down to y -10
 * and loads scene 14 one second later.
 */
using UnityEngine;

public class CBController : MonoBehaviour {

	public GameObject colorBlindSprite;

	//Player DATA
	string CB = "colorBlind";

	// Use this for initialization
	void Start () {
		
	}

	///////////////////////////////////////BUTTONS/////////////////////////////////////////////////
	public void yesPressed(){
		PlayerPrefs.SetInt (CB, 1);
		colorBlindSprite.GetComponent<movementController> ().targetY = -10f;
		Invoke ("playTutorial", 1f);
	}

	/// <summary>
	/// This differs from yesPressed only in storing 0 instead of 1 under the shared "colorBlind"
	/// key.
	/// </summary>
	public void noPressed(){
		PlayerPrefs.SetInt (CB, 0);
		colorBlindSprite.GetComponent<movementController> ().targetY = -10f;
		Invoke ("playTutorial", 1f);
	}

	void playTutorial(){
		Application.LoadLevel (14);
	}
}
