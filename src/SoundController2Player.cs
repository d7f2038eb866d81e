/*
 * Plays two-player move and end-of-game sounds, but only while the saved sound-effects preference
 * is 1. playSound reads the current player and both scores from hexRenderer2Player and the end
 * flag from gameOver2Player, all on this object, then plays the clip indexed by the moving
 * player's score.
 */
using UnityEngine;
public class SoundController2Player : MonoBehaviour {
	public int soundEffects = 0;
	public AudioClip[] sfxArray; 
	public AudioClip endSound;
	public int maxScore;
	public int score;
	public int score2;
	private int currentPlayer;
	private string SFX = "soundEffects";
	void Start(){
		// A missing preference key returns 1, so sound stays on until a 0 is saved.
		soundEffects = PlayerPrefs.GetInt(SFX, 1);
	}
	public void playSound(){
		if(soundEffects == 1){
		score = gameObject.GetComponent<hexRenderer2Player>().score;
		score2 = gameObject.GetComponent<hexRenderer2Player>().score2;
		
		currentPlayer = gameObject.GetComponent<hexRenderer2Player>().currentPlayer;
		
		gameOver2Player cEnd =	gameObject.GetComponent<gameOver2Player>();
		bool end = cEnd.gameEnd;
		if(end == false && currentPlayer == 1){
			// Scores past the array end reuse the last clip; with 5 clips, a score of 7 plays
			// sfxArray[4].
			if(score < sfxArray.Length)
				AudioSource.PlayClipAtPoint(sfxArray[score], new Vector3(0,0,1));
			else
				AudioSource.PlayClipAtPoint(sfxArray[sfxArray.Length-1], new Vector3(0,0,1));
		}
		else if(end == false && currentPlayer == 2){
			if(score2 < sfxArray.Length)
				AudioSource.PlayClipAtPoint(sfxArray[score2], new Vector3(0,0,1));
			else
				AudioSource.PlayClipAtPoint(sfxArray[sfxArray.Length-1], new Vector3(0,0,1));
		
		}
		}
	}
	
	public void gameOverSound(){
		if(soundEffects == 1){
			AudioSource.PlayClipAtPoint(endSound, new Vector3(0,0,1));
		}
	}
}
