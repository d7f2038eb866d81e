/*
 * Plays the startup clip when sound effects are on, resets the two-player round on restart, and on
 * return to the menu sets the camera's target x to -7 and counts waitTime down in Update before
 * loading scene 0.
 */
using UnityEngine;

public class levelLoad2Player : MonoBehaviour {
	private string SFX = "soundEffects";
	public int soundEffects;
	public float waitTime = 1.0f;
	private int startLoop;
	public AudioClip startupSound;
	public int tryBeforeAd = 9999;


	// Start is called before the first frame update

	void Start () {
		soundEffects = PlayerPrefs.GetInt(SFX, 1);
		if(soundEffects == 1) {
			AudioSource.PlayClipAtPoint(startupSound, new Vector3(0f, 0f, 1f));
		}
	}

	public void setTryBeforeAd(int BeforeAd) {
		tryBeforeAd = BeforeAd;
	}

	public void restartLevel () {
		// Restart is skipped only while admobController.tryCount equals tryBeforeAd (9999 unless
		// setTryBeforeAd changes it).
		if(GetComponent<admobController>().tryCount != tryBeforeAd) {
			hexRenderer2Player hr = gameObject.GetComponent<hexRenderer2Player>();
			hr.resetBoard();
			gameOver2Player go = gameObject.GetComponent<gameOver2Player>();
			go.gameEnd = false;
			go.gameWon = false;
			go.playS = 0;

			Camera.main.GetComponent<cameraAnimator>().targetX = 0;
		}
	}
	
	public void returnToMenu() {
		gameOver2Player go = gameObject.GetComponent<gameOver2Player>();
		go.gameEnd = false;
		go.gameWon = false;

		Camera.main.GetComponent<cameraAnimator>().targetX = -7;
		startLoop = 1;
	}
	
	void Update () {
		if(startLoop>0) {
			waitTime -= Time.deltaTime;
			if(waitTime <= 0) {
				Application.LoadLevel (0);
			}
		}
	}
}
