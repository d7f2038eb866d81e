/*
 * Watches gameWon each frame. Once it is set, the code sets gameEnd, moves the camera target to x
 * = 7 and plays the end sound. It then writes win, loss or draw text to each player's TextMesh.
 * The result is found by comparing the selection counts read from hexRenderer2Player.
 */
using UnityEngine;

public class gameOver2Player : MonoBehaviour {
	private int score;
	private int score2;
	public bool gameWon;
	public bool gameEnd;
	
	public GameObject GameOverP1;
	public GameObject GameOverP2;

	public int playS;
	void Start () {
	
	}
	

	void Update () {	
		score = gameObject.GetComponent<hexRenderer2Player>().selection;
		score2 = gameObject.GetComponent<hexRenderer2Player>().selection2;
		if(gameWon){
			gameEnd = true;
			Camera.main.GetComponent<cameraAnimator>().targetX = 7.0f;
			playSound();
			if(score > score2){
				GameOverP1.GetComponent<TextMesh>().text = "YOU WON!";
				GameOverP2.GetComponent<TextMesh>().text = "YOU LOST!";
			}
			else if (score < score2){
				GameOverP1.GetComponent<TextMesh>().text = "YOU LOST!";
				GameOverP2.GetComponent<TextMesh>().text = "YOU WON!";
			}
			else if (score == score2){
				GameOverP1.GetComponent<TextMesh>().text = "DRAW!";
				GameOverP2.GetComponent<TextMesh>().text = "DRAW!";
			}
		}
	}
	
	//plays a vicory clip
	void playSound(){
		// Update calls this every frame after the win. playS latches at 1, so the end clip plays
		// once until something sets it back to 0.
		if(playS == 0){
			SoundController2Player currentSound = gameObject.GetComponent<SoundController2Player>();
			currentSound.gameOverSound();
			playS=1;
		}
	}
}
