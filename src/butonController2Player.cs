/*
 * Each frame, enables the colour buttons of the player whose turn it is and disables the other
 * player's set. It reads currentPlayer from hexRenderer2Player and gameEnd from gameOver2Player on
 * this object. For the active player it sets the marker hex's selectedColor to 0, and the other
 * marker's to 1. Once the game ends, both button sets are disabled and only Retry and Return are
 * interactable. Holding Cancel calls levelLoad2Player.returnToMenu.
 */
using UnityEngine;
using UnityEngine.UI;
public class butonController2Player : MonoBehaviour {
	
	public Button Retry;
	public Button Return;
	
	
	
	private int currentPlayer;
	public GameObject hexPlayerOne;
	public GameObject hexPlayerTwo;
	
	
	//You should know the game to understand the buttonization ;)
	public int buttonSize = 8;
	/// <summary>
	/// The loops run from 0 to buttonSize - 1, so each array needs at least buttonSize entries.
	/// </summary>
	public Button[] colorButtons = new Button[8];
	public Button[] colorButtons2 = new Button[8];
	
	
	void Start () {
		// Update keeps these off every frame until gameEnd turns true.
		Retry.interactable = false;
		Return.interactable = false;
	
	}


	void Update () {
		
		currentPlayer = gameObject.GetComponent<hexRenderer2Player>().currentPlayer;
		
		gameOver2Player cEnd =	gameObject.GetComponent<gameOver2Player>();
		bool end = cEnd.gameEnd;
		
		
		if(currentPlayer == 1 && end == false){
			colorButtonEnable();
			colorButtonDisable2();
			
			hexPlayerOne.GetComponent<ColorSetter>().selectedColor =0;
			hexPlayerTwo.GetComponent<ColorSetter>().selectedColor =1;
		}
		if(currentPlayer == 2 && end == false){
			colorButtonEnable2();
			colorButtonDisable();
			
			hexPlayerOne.GetComponent<ColorSetter>().selectedColor =1;
			hexPlayerTwo.GetComponent<ColorSetter>().selectedColor =0;
		
		}
		// The turn branches above require end to be false, so at game end neither button set is
		// re-enabled this frame.
		if (end == true){
		 Retry.interactable = true;
		 Return.interactable = true;
		colorButtonDisable();
		colorButtonDisable2();
		 }
		 else{
		 Retry.interactable = false;
		 Return.interactable = false;
		 	}
		// GetButton stays true on every frame the key is held, so returnToMenu is called once per
		// frame while held.
		if(Input.GetButton("Cancel")){
			levelLoad2Player returnToMenu = gameObject.GetComponent<levelLoad2Player>();
			returnToMenu.returnToMenu();
		}
	}
	
	
	//enables the tiles to touch
	public void colorButtonEnable(){
		for(int hexX = 0; hexX < buttonSize; ++hexX){
			colorButtons[hexX].interactable = true;
		}
	}
	//disable buttons
	private void colorButtonDisable(){
		for(int hexX = 0; hexX < buttonSize; ++hexX){
			colorButtons[hexX].interactable = false;
		}	
	}
	//same thing from 2nd player
	public void colorButtonEnable2(){
		for(int hexX = 0; hexX < buttonSize; ++hexX){
			colorButtons2[hexX].interactable = true;
		}
	}
	private void colorButtonDisable2(){
		for(int hexX = 0; hexX < buttonSize; ++hexX){
			colorButtons2[hexX].interactable = false;
		}	
	}
}
