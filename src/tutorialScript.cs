/*
 * Marks the tutorial as played as soon as the scene starts; on request it fades the text, moves
 * the button down and loads a chosen scene two seconds later.
 */
using UnityEngine;

public class tutorialScript : MonoBehaviour {

	public int playedTutorial = 0;

	//Player DATA
	string TUT = "playedTutorial";

	public GameObject text;
	public GameObject button;

	int level;

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt (TUT, 1);
	}

	public void goToNextTutorial(int loadLevel){
		text.GetComponent<opacityController> ().speed = 10f;
		text.GetComponent<opacityController> ().targetOpacity = 0f;
		//movement
		button.GetComponent<movementController> ().targetY = -7f;

		// Invoke cannot pass arguments, so the target scene waits in level until loadLevel runs.
		level = loadLevel;
		Invoke ("loadLevel", 2f);
	}

	void loadLevel(){
		Application.LoadLevel (level);
	}
}
