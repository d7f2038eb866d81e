/*
 * Keeps the insect mode's game clock, move count and stored records. Update ticks the timer while
 * timerON is set, reads the move count from hexRendererShape, and lets checkHighScore save better
 * results when gameOverShape reports a win. The timer halts once gameEnd is set. restartScoreboard
 * clears the clock unless the ad counter matches tryBeforeAd.
 */
using UnityEngine;

public class scoreboardControlInsect : MonoBehaviour {
	
	int bestTimeMinutesI;
	int bestTimeSecondsI;
	int highScoreI;
	
	/// <summary>
	/// These are this mode's own PlayerPrefs keys, so its records never mix with the hexagon or X
	/// records.
	/// </summary>
	private string BTMI = "bestTimeMinutesI";
	private string BTSI = "bestTimeSecondsI";
	private string HSI = "highScoreI";
	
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
	/// This class has no setter, so the value 5 holds unless it is edited in the inspector.
	/// </summary>
	public int tryBeforeAd = 5;
	
	// Use this for initialization
	void Start () {
		// Keys that were never saved read as 0, meaning no record.
		bestTimeMinutesI = PlayerPrefs.GetInt(BTMI, 0);
		bestTimeSecondsI = PlayerPrefs.GetInt(BTSI, 0);
		highScoreI = PlayerPrefs.GetInt(HSI, 0);
		string minutesText;
		string secondsText;
		// Single-digit values get a leading zero, so 3 becomes 03.
		if(bestTimeMinutesI<10){
			minutesText = "0"+bestTimeMinutesI.ToString();
		}else{
			minutesText = bestTimeMinutesI.ToString();
		}
		if(bestTimeSecondsI<10){
			secondsText = "0"+bestTimeSecondsI.ToString();
		}else{
			secondsText = bestTimeSecondsI.ToString();
		}
		bestTime.GetComponent<TextMesh>().text = minutesText+":"+secondsText;
		
		string HighScoreTexta;
		if(highScoreI<10){
			HighScoreTexta = "0"+highScoreI.ToString();
		}else{
			HighScoreTexta = highScoreI.ToString();
		}
		highScoreText.GetComponent<TextMesh>().text = HighScoreTexta;
	}
	
	// Update is called once per frame
	void Update () {
		if(timerON){
			fltSeconds += Time.deltaTime;
			// The float keeps the fractions between frames. At 59.9 seconds the label reads 00:59,
			// and on reaching 60 the minute goes up and counting starts again from 0.
			Seconds = (int)fltSeconds;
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
		
		// Moves mirrors hexRendererShape's score on every frame rather than counting moves here.
		Moves = gameObject.GetComponent<hexRendererShape>().score;
		if(Moves<10){
			moveText.GetComponent<TextMesh>().text = "0"+Moves.ToString();
		}else{
			moveText.GetComponent<TextMesh>().text = Moves.ToString();
		}
		
		// checkHighScore runs every frame while gameWon holds. Once a record is stored the
		// comparisons usually fail, so later frames only redraw the labels.
		checkHighScore ();
		bool gameEnd = gameObject.GetComponent<gameOverShape>().gameEnd;
		if(gameEnd == true){
			timerON = false;
		}
	}
	
	void checkHighScore (){
		
		if(gameObject.GetComponent<gameOverShape>().gameWon){
			// A lower move count wins. A stored 0 means nothing is saved yet, so any first win is
			// written.
			if(Moves<highScoreI || highScoreI == 0){
				PlayerPrefs.SetInt(HSI, Moves);
				highScoreI = PlayerPrefs.GetInt(HSI, 0);
			}
			// A run at 02:10 replaces a record of 02:30 or 03:00, but not one of 01:59.
			if( (Minutes<bestTimeMinutesI || (Minutes==bestTimeMinutesI && Seconds<bestTimeSecondsI)) || (bestTimeMinutesI==0 && bestTimeSecondsI==0)){
				PlayerPrefs.SetInt(BTMI, Minutes);
				PlayerPrefs.SetInt(BTSI, Seconds);
				bestTimeMinutesI = PlayerPrefs.GetInt(BTMI, 0);
				bestTimeSecondsI = PlayerPrefs.GetInt(BTSI, 0);
			}
			
			string minutesText;
			string secondsText;
			if(bestTimeMinutesI<10){
				minutesText = "0"+bestTimeMinutesI.ToString();
			}else{
				minutesText = bestTimeMinutesI.ToString();
			}
			if(bestTimeSecondsI<10){
				secondsText = "0"+bestTimeSecondsI.ToString();
			}else{
				secondsText = bestTimeSecondsI.ToString();
			}
			bestTime.GetComponent<TextMesh>().text = minutesText+":"+secondsText;
			
			string HighScoreTexta;
			if(highScoreI<10){
				HighScoreTexta = "0"+highScoreI.ToString();
			}else{
				HighScoreTexta = highScoreI.ToString();
			}
			highScoreText.GetComponent<TextMesh>().text = HighScoreTexta;
		}
	}
	
	public void restartScoreboard(){
		// The reset is skipped when the admobController's tryCount equals tryBeforeAd.
		if (gameObject.GetComponent<admobController> ().tryCount != tryBeforeAd) {
			fltSeconds = 0;
			Seconds = 0;
			Minutes = 0;
			timerON = true;
		}
	}
	
}
