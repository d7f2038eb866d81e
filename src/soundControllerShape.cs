/*
 * Plays a clip chosen by the current score after each call to playSound while the game is running,
 * and an end clip on gameOverSound. Both play only when the soundEffects preference is 1, its
 * default.
 */
using UnityEngine;

public class soundControllerShape : MonoBehaviour {

	public int soundEffects;
	public AudioClip[] sfxArray;
	public AudioClip endSound;
	public int maxScore;
	public int score;
	private string SFX = "soundEffects";

	// Use this for initialization
	void Start () {
		soundEffects = PlayerPrefs.GetInt(SFX, 1);
	}
	
	public void playSound () {
		if(soundEffects == 1){
			score = gameObject.GetComponent<hexRendererShape>().score;
			bool gameEnd = gameObject.GetComponent<gameOverShape>().gameEnd;

			// The score indexes sfxArray, so maxScore must not exceed the array's length. A score
			// of 0 plays the first clip.
			if(score<maxScore  && gameEnd == false){
				AudioSource.PlayClipAtPoint(sfxArray[score], new  Vector3(0,0,1));
			}
		}
		
	}

	public void gameOverSound(){
		if(soundEffects == 1){
			AudioSource.PlayClipAtPoint(endSound, new  Vector3(0,0,1));
		}
	}
}
