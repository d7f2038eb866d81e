using UnityEngine;

/// <summary>
/// Ends a classic or challenge round: a loss when the score reaches the limit without a win, a win
/// at any score. The end sound plays once a round, through playS.
/// </summary>
public class gameOver : MonoBehaviour {

	private int score;
	private int scoreLimit;
	public bool gameWon;
	public bool gameEnd;
	public GameObject ScoreboardText;
	public GameObject Trophy;
	public AudioClip endSound;
	public int soundEffects;
	private string SFX = "soundEffects";

	// Wether the end sound has played or not
	public int playS;

	void Start () {
		soundEffects = PlayerPrefs.GetInt(SFX, 1);
	}

	void Update () {
		score = GetComponent<hexRenderer>().score;
		scoreLimit = GetComponent<scoreRenderer>().scoreLimit;

		if(score >= scoreLimit && !gameWon) {
			gameEnd = true;
			ScoreboardText.GetComponent<TextMesh>().text = "YOU LOST!";
			Camera.main.GetComponent<cameraAnimator>().targetX = 7;
			playSound();
		}
		else if(gameWon) {
			gameEnd = true;
			ScoreboardText.GetComponent<TextMesh>().text = "YOU WON!";
			Camera.main.GetComponent<cameraAnimator>().targetX = 7;
			Trophy.GetComponent<movementController>().targetY = 3.3f;
			playSound();
		}
	}

	void playSound() {
		if(playS == 0) {
			if(soundEffects == 1)
				AudioSource.PlayClipAtPoint(endSound, new Vector3(0,0,1));
			playS = 1;
		}
	}
}
