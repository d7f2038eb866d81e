/*
 * Each frame compares hexRendererShape's score with scoreRendererShape's scoreLimit and the
 * gameWon flag: reaching the limit without gameWon shows a loss, and gameWon shows a win and sets
 * the trophy's target y to 3.3; either ends the game and sets the camera's target x to 7.
 */
using UnityEngine;

public class gameOverShape : MonoBehaviour {
	
	private int score;
    private int scoreLimit;
	public bool gameWon;
	public bool gameEnd;
	public GameObject ScoreboardText;
	public GameObject Trophy;

	// Wether winscreen has played or not
	public int playS;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		score = GetComponent<hexRendererShape>().score;
        scoreLimit = GetComponent<scoreRendererShape>().scoreLimit;
		
		if(score >= scoreLimit && !gameWon) {
			gameEnd = true;
			ScoreboardText.GetComponent<TextMesh>().text = "YOU LOST!";
			Camera.main.GetComponent<cameraAnimator>().targetX = 7;
			
			playSound();
			
		}
		else if(score >= scoreLimit && gameWon) {	
			gameEnd = true;
			ScoreboardText.GetComponent<TextMesh>().text = "YOU WON!";
			Camera.main.GetComponent<cameraAnimator>().targetX = 7;
			Trophy.GetComponent<movementController>().targetY = 3.3f;
			playSound();

		}
		else if(score < scoreLimit && gameWon) {
			gameEnd = true;
			ScoreboardText.GetComponent<TextMesh>().text = "YOU WON!";
			Camera.main.GetComponent<cameraAnimator>().targetX = 7;
			Trophy.GetComponent<movementController>().targetY = 3.3f;
			
			playSound();
		}
	}
	
	/// <summary>
	/// Update repeats the end state every frame, so playS, set to 1 after the first call, keeps the
	/// sound from replaying.
	/// </summary>
	void playSound() {
		if(playS==0) {
			soundControllerShape sc = gameObject.GetComponent<soundControllerShape>();
			sc.gameOverSound();
			playS = 1;
		}
	}
}
