using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Button states of the classic and challenge boards: Retry and Return only once the round has
/// ended, the colour buttons off then.
/// </summary>
public class butonController : MonoBehaviour {

	public Button Retry;
	public Button Return;
	public Button Back;

	public int buttonSize = 8;
	public Button[] colorButtons = new Button[8];

	void Start () {
		Retry.interactable = false;
	}

	void Update () {
		gameOver go = GetComponent<gameOver>();
		if(go.gameEnd) {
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
			levelLoad go2 = gameObject.GetComponent<levelLoad>();
			go2.returnToMenu();
		}
	}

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
