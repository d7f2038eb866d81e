using UnityEngine;

public class soundControllerTutorial : MonoBehaviour {

	//Sound info
	public int soundEffects;
	public AudioClip[] sfxArray;
	public AudioClip endSound;

	//ScoreBoard
	public int maxScore;
	public int score;

	public bool finished;

	//Player DATA
	string SFX = "soundEffects";

	// Use this for initialization
	void Start () {
		// Sound defaults to on when the key is absent, matching setOptions.
		soundEffects = PlayerPrefs.GetInt (SFX, 1);
	}

	public void playSound(){
		// The guard checks the renderer's current score, the one that then indexes the clip.
		score = gameObject.GetComponent<hexRendererTutorial> ().score;
		if (soundEffects == 1 && score < maxScore && !finished) {
			AudioSource.PlayClipAtPoint (sfxArray [score], new Vector3 (0, 0, 1f));
		}
	}

	public void gameOverSound(){
		if (soundEffects == 1) {
			AudioSource.PlayClipAtPoint (endSound, new Vector3 (0, 0, 1f));
		}
	}
}
