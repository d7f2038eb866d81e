/*
 * Handles restarting the one-player level and returning to the menu. Start plays a startup clip
 * when sound effects are on. restartLevel does nothing when admobController's tryCount equals
 * tryBeforeAd. Otherwise it resets the board, score bar and game-over flags, re-enables the colour
 * buttons, and returns the trophy and camera targets to their start. returnToMenu resets the same
 * state, pans the camera to x = -7, and arms a countdown in Update that loads scene 0 once
 * waitTime runs out.
 */
using UnityEngine;

public class levelLoad : MonoBehaviour {
	
	public float waitTime = 1.0f;
	public int tryBeforeAd = 9999;
	public int soundEffects = 0;
	
	private string SFX = "soundEffects";
	private int startLoop = 0;
	
	public AudioClip startupSound;
	public GameObject Trophy;
	
	void Start () {
		soundEffects = PlayerPrefs.GetInt(SFX, 1);
		if(soundEffects == 1)
			AudioSource.PlayClipAtPoint(startupSound, new Vector3(0,0,1));
	}
	
	public void restartLevel(){
		if(GetComponent<admobController>().tryCount != tryBeforeAd){
			hexRenderer boardReset = gameObject.GetComponent<hexRenderer>();
			boardReset.resetBoard();
			scoreRenderer scoreReset = gameObject.GetComponent<scoreRenderer>();
			scoreReset.resetScore();
			
			butonController activateButtons = gameObject.GetComponent<butonController>();
			activateButtons.colorButtonEnable();
			
			gameOver disableGameOverState = gameObject.GetComponent<gameOver>();
			disableGameOverState.gameEnd = false;
			disableGameOverState.gameWon = false;
			// With playS back at 0, gameOver can play its end sound again on the next win.
			disableGameOverState.playS = 0;
			
			Trophy.GetComponent<movementController>().targetY = 7;
			Camera.main.GetComponent<cameraAnimator>().targetX = 0.0f;
		}
	}
	
	public void setTryBeforeAd(int BeforeAd){
		tryBeforeAd = BeforeAd;
	}
	
	public void returnToMenu(){
		hexRenderer boardReset = gameObject.GetComponent<hexRenderer>();
		boardReset.resetBoard();
		scoreRenderer scoreReset = gameObject.GetComponent<scoreRenderer>();
		scoreReset.resetScore();
		gameOver disableGameOverState = gameObject.GetComponent<gameOver>();
		disableGameOverState.gameEnd = false;
		disableGameOverState.gameWon = false;
		Camera.main.GetComponent<cameraAnimator>().targetX = -7.0f;
		startLoop = 1;
		
	}
	
	void Update(){
		if(startLoop > 0){
			waitTime -= Time.deltaTime;
			if(waitTime <=0)
				Application.LoadLevel(0);
			
		}
		
	}
}
