/*
 * Tracks elapsed time, moves and the best results for the shape mode. Start shows the saved
 * records. Each Update advances the clock, copies hexRendererShape's score into Moves, checks for
 * new records on a win reported by gameOverShape, and freezes the clock once gameEnd is true.
 * restartScoreboard zeroes the clock unless the ad counter equals tryBeforeAd, which
 * admobController can set through setTryBeforeAd.
 */
using UnityEngine;

public class scoreboardControlShape : MonoBehaviour {

	int bestTimeMinutes;
	int bestTimeSeconds;
	int highScore;

	/// <summary>
	/// By default these match scoreboardControlHexagon's keys, so both read and write the same
	/// records unless they are changed in the inspector.
	/// </summary>
	public string BTM = "bestTimeMinutesHex";
	public string BTS = "bestTimeSecondsHex";
	public string HS = "highScoreHex";

	public GameObject gameTime;
	public GameObject bestTime;
	public GameObject moveText;
	public GameObject highScoreText;

	public int Seconds;
	private float fltSeconds;
	public int Minutes;
	public int Moves;
	public bool timerON = true;
	/// <summary>
	/// This stays 9999 until setTryBeforeAd is called. The admobController's Start passes
	/// showAdAfter, or 99999 when ads are off.
	/// </summary>
	public int tryBeforeAd = 9999;

	// Use this for initialization
	void Start () {
		// A missing key reads as 0, which the record checks treat as empty.
		bestTimeMinutes = PlayerPrefs.GetInt(BTM, 0);
		bestTimeSeconds = PlayerPrefs.GetInt(BTS, 0);
		highScore = PlayerPrefs.GetInt(HS, 0);
		string minutesText;
		string secondsText;
		// A leading zero is added below 10, so 4 shows as 04.
		if(bestTimeMinutes<10){
			minutesText = "0"+bestTimeMinutes.ToString();
		}else{
			minutesText = bestTimeMinutes.ToString();
		}
		if(bestTimeSeconds<10){
			secondsText = "0"+bestTimeSeconds.ToString();
		}else{
			secondsText = bestTimeSeconds.ToString();
		}
		bestTime.GetComponent<TextMesh>().text = minutesText+":"+secondsText;

		string HighScoreTexta;
		if(highScore<10){
			HighScoreTexta = "0"+highScore.ToString();
		}else{
			HighScoreTexta = highScore.ToString();
		}
		highScoreText.GetComponent<TextMesh>().text = HighScoreTexta;
	}

	public void setTryBeforeAd (int BeforeAd)
	{
		tryBeforeAd = BeforeAd;
	}
	// Update is called once per frame
	void Update () {
		if(timerON){
			fltSeconds += Time.deltaTime;
			Seconds = (int)fltSeconds;
			// Seconds is the truncated float. Reaching 60 adds a minute and restarts the float at
			// 0, dropping any fraction past 60.
			if(Seconds >= 60){
				Minutes++;
				Seconds = 0;
				fltSeconds = 0;
			}
		}

		string minutesText;
		string secondsText;
		if(Minutes<10){
			minutesText = "0"+Minutes.ToString();
		}else{
			minutesText = Minutes.ToString();
		}
		if(Seconds<10){
			secondsText = "0"+Seconds.ToString();
		}else{
			secondsText = Seconds.ToString();
		}

		gameTime.GetComponent<TextMesh>().text = minutesText+":"+secondsText;

		// The move count comes from hexRendererShape's score every frame.
		Moves = gameObject.GetComponent<hexRendererShape>().score;
		if(Moves<10){
			moveText.GetComponent<TextMesh>().text = "0"+Moves.ToString();
		}else{
			moveText.GetComponent<TextMesh>().text = Moves.ToString();
		}

		checkHighScore ();
		bool gameEnd = gameObject.GetComponent<gameOverShape>().gameEnd;
		if(gameEnd == true){
			timerON = false;
		}
	}

	void checkHighScore (){

		if(gameObject.GetComponent<gameOverShape>().gameWon){
			// Fewer moves beats the record. A stored 0 means there is no record, so the first win
			// always saves.
			if(Moves<highScore || highScore == 0){
				PlayerPrefs.SetInt(HS, Moves);
				highScore = PlayerPrefs.GetInt(HS, 0);
			}
			// The comparison goes by minutes, then seconds, so 00:45 beats 00:50 and 01:10. A
			// stored 00:00 is treated as empty.
			if( (Minutes<bestTimeMinutes || (Minutes==bestTimeMinutes && Seconds<bestTimeSeconds)) || (bestTimeMinutes==0 && bestTimeSeconds==0)){
				PlayerPrefs.SetInt(BTM, Minutes);
				PlayerPrefs.SetInt(BTS, Seconds);
				bestTimeMinutes = PlayerPrefs.GetInt(BTM, 0);
				bestTimeSeconds = PlayerPrefs.GetInt(BTS, 0);
			}

			string minutesText;
			string secondsText;
			if(bestTimeMinutes<10){
				minutesText = "0"+bestTimeMinutes.ToString();
			}else{
				minutesText = bestTimeMinutes.ToString();
			}
			if(bestTimeSeconds<10){
				secondsText = "0"+bestTimeSeconds.ToString();
			}else{
				secondsText = bestTimeSeconds.ToString();
			}
			bestTime.GetComponent<TextMesh>().text = minutesText+":"+secondsText;

			string HighScoreTexta;
			if(highScore<10){
				HighScoreTexta = "0"+highScore.ToString();
			}else{
				HighScoreTexta = highScore.ToString();
			}
			highScoreText.GetComponent<TextMesh>().text = HighScoreTexta;
		}


	}

	public void restartScoreboard(){
		// While tryCount equals tryBeforeAd, the clock keeps its values and stays stopped if it
		// had stopped.
		if (gameObject.GetComponent<admobController> ().tryCount != tryBeforeAd) {
			fltSeconds = 0;
			Seconds = 0;
			Minutes = 0;
			timerON = true;
		}
	}


}
