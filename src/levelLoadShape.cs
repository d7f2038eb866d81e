/*
 * Drives the level lifecycle. Start plays a startup clip when sound is on. restartLevel resets the
 * board, score, buttons, game-over flags, trophy and camera. returnToMenu clears state, pans the
 * camera to -7 and starts a countdown in Update that loads scene 0 once waitTime runs out.
 */
using UnityEngine;

public class levelLoadShape : MonoBehaviour {
	
	public int tryBeforeAd = 9999;
	private string SFX = "soundEffects";
	public  float waitTime = 1.0f;
	public int soundEffects;
	public AudioClip startupSound;
	private int startLoop;
	public GameObject Trophy;


	// Use this for initialization
	void Start () {
		// A missing soundEffects key reads as 1, so sound counts as on until it is saved as
		// something else.
		soundEffects = PlayerPrefs.GetInt(SFX, 1);
		if(soundEffects == 1){
			AudioSource.PlayClipAtPoint(startupSound, new  Vector3(0,0,1));
		}
		
	}

	public void setTryBeforeAd (int BeforeAd)
	{
		tryBeforeAd = BeforeAd;
	}

	public void restartLevel()
	{
		
		// Nothing resets while the admobController's tryCount equals tryBeforeAd. With tryBeforeAd
		// 3 and tryCount 3, the board is left as it is.
		if (gameObject.GetComponent<admobController> ().tryCount != tryBeforeAd) {
			hexRendererShape hrs = gameObject.GetComponent<hexRendererShape> ();
			hrs.resetBoard ();

			scoreRendererShape sr = gameObject.GetComponent<scoreRendererShape> ();
			sr.resetScore ();
		
			butonControllerShape bcs = gameObject.GetComponent<butonControllerShape> ();
			bcs.colorButtonEnable ();

			gameOverShape gos = gameObject.GetComponent<gameOverShape> ();
			gos.gameEnd = false;
			gos.gameWon = false;
			gos.playS = 0;
			Trophy.GetComponent<movementController>().targetY = 7f;

			Camera.main.GetComponent<cameraAnimator>().targetX = 0f;
		}
	}

	public void returnToMenu(){
		hexRendererShape hrs = gameObject.GetComponent<hexRendererShape> ();
		hrs.resetBoard ();
		
		scoreRendererShape sr = gameObject.GetComponent<scoreRendererShape> ();
		sr.resetScore ();

		gameOverShape gos = gameObject.GetComponent<gameOverShape> ();
		gos.gameEnd = false;
		gos.gameWon = false;

		Camera.main.GetComponent<cameraAnimator>().targetX = -7f;

		// Any value above zero arms the countdown. waitTime is not restored, so it counts down
		// from its inspector value.
		startLoop = 1;
	}

	void Update(){
		if(startLoop > 0){
			waitTime -= Time.deltaTime;
			if(waitTime <= 0){
				Application.LoadLevel(0);
			}
		}
	}
}
