/*
 * Each frame reads gameOverShape's gameEnd flag on the same object and sets the buttons to match:
 * once the game ends Retry and Return turn on, the colour buttons turn off and Back moves to a
 * second offset from the camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class butonControllerShape : MonoBehaviour {
	
	public Button Retry;
	public Button Return;
	public Button Back;

	public int buttonSize = 8;
	public Button[] colorButtons = new Button[8];


	// Use this for initialization
	void Start () {
		Retry.interactable = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		gameOverShape go = GetComponent<gameOverShape>();
		bool gameEnd= go.gameEnd;
		
		if(gameEnd) {
			Retry.interactable = true;
			Return.interactable = true;
			colorButtonDisable();
			Back.transform.position = new Vector3(Camera.main.transform.position.x-9.2f, Camera.main.transform.position.y+6.8f, 0);
		}
		else {
			Retry.interactable = false;
			Return.interactable = false;
			Back.transform.position = new Vector3(Camera.main.transform.position.x-2.2f, Camera.main.transform.position.y+3.7f, 0);
		}

        if (Input.GetButton("Cancel")) {
			levelLoadShape go2 = gameObject.GetComponent<levelLoadShape>();
			go2.returnToMenu();
		}
	}
	
	/// <summary>
	/// Walks the first buttonSize entries, so buttonSize must stay at or below colorButtons.Length.
	/// </summary>
	public void colorButtonEnable() {
		for(int i=0; i<buttonSize; i++) {
			colorButtons[i].interactable = true;
		}
	}
	
	void colorButtonDisable() {
		for(int i=0; i<buttonSize; i++) {
			colorButtons[i].interactable = false;
		}
	}
}
