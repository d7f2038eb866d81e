using UnityEngine;

/// <summary>
/// Scoreboard for the 8 board in free mode: runs the game clock, shows moves and saves best time
/// and fewest moves on a win.
/// </summary>
public class scoreboardControl8 : MonoBehaviour {
	private int bestTimeMinutes; //Time for a 8 game in free mode
	private int bestTimeSeconds;
	private int highScore; //Move count for 8 in free mode

	public GameObject gameTime; //The text objects on the menu
	public GameObject bestTime;
	public GameObject moveText;
	public GameObject highScoreText;

	public int Seconds; //Counting variables
	private float fltSeconds;
	public int Minutes;
	public int Moves;

	/// <summary>
	/// These keys are public, so a value set in the Inspector overrides the default and decides
	/// where records are saved.
	/// </summary>
	public string BTM8 = "bestTimeMinutes8"; //Keywords to save the details in the game
	public string BTS8 = "bestTimeSeconds8";
	public string HS8 = "highScore8";

	public bool timerON = true; //Used to stop timing on the game end

	/// <summary>
	/// With 9999 the reset in restartScoreboard only gets skipped if tryCount reaches that value;
	/// setTryBeforeAd can change it.
	/// </summary>
	public int tryBeforeAd = 9999;

	/// <summary>
	/// A stored 0 means no record yet, so a fresh install shows "00:00" and "00".
	/// </summary>
	void Start ()
	{
		//Retrieve the saved data:
		bestTimeMinutes = PlayerPrefs.GetInt(BTM8,0);
		bestTimeSeconds = PlayerPrefs.GetInt(BTS8,0);
		highScore = PlayerPrefs.GetInt(HS8,0);

		string BTMText;
		// Only values below 10 are padded, so 100 minutes or more shows three digits.
		if (bestTimeMinutes < 10) //Format the numerical values as strings with a 0 in front if they were below 10
			BTMText = "0" + bestTimeMinutes.ToString();
		else
			BTMText = bestTimeMinutes.ToString();

		string BTSText;
		if (bestTimeSeconds < 10)
			BTSText = "0" + bestTimeSeconds.ToString();
		else
			BTSText = bestTimeSeconds.ToString();


		bestTime.GetComponent<TextMesh>().text = BTMText + ":" + BTSText;

		string HSText;

		if (highScore < 10)  //Format the numerical values as strings with a 0 in front if they were below 10
			HSText = "0" + highScore.ToString();
		else
			HSText = highScore.ToString();

		highScoreText.GetComponent<TextMesh>().text = "" + HSText;

	}

	public void setTryBeforeAd(int BeforeAd)
	{
		tryBeforeAd = BeforeAd;
	}

	void Update ()
	{

		if (timerON) //Go until the game has been won or lost
		{
			//Increment the counter:
			fltSeconds += Time.deltaTime;
			// Truncated, so 59.9 seconds still shows 59.
			Seconds = (int)fltSeconds;
			// The float is reset to 0 rather than reduced by 60, so a frame landing on 60.03 drops
			// the 0.03 seconds.
			if (Seconds >= 60) //Secondss equal to 60 equals a minute, this resets seconds, and incements minutes.
			{
				Minutes++;
				Seconds = 0;
				fltSeconds = 0;
			}
		}

		string MinText;
		if (Minutes < 10) //Format the numerical values as strings with a 0 in front if they were below 10
			MinText = "0" + Minutes.ToString();
		else
			MinText = Minutes.ToString();
		
		string SecText;
		if (Seconds < 10)
			SecText = "0" + Seconds.ToString();
		else
			SecText = Seconds.ToString();
		
		
		gameTime.GetComponent<TextMesh>().text = "" + MinText + ":" + SecText;

		Moves = GetComponent<hexRenderer>().score; //Get the move counts

		if (Moves < 10)
			moveText.GetComponent<TextMesh>().text = "0" + Moves.ToString();
		else
			moveText.GetComponent<TextMesh>().text = "" + Moves.ToString();

		// Runs every frame while the game is won, so the save and text refresh repeat until the
		// scene changes.
		checkHighScore (); //Lookup if the player has set a new highscore

		// Checked after the score check, so on the winning frame the time saved includes that
		// frame.
		if (GetComponent<gameOver>().gameEnd)  //Stop timing once the game has ended
			timerON = false;

	}

	void checkHighScore()
	{
		if (GetComponent<gameOver>().gameWon) //Lookup if the player has set a new highscore
		{ //If yes, they have, and the variables need updating
			// 0 counts as no record, so the first win is always stored.
			if (Moves < highScore || highScore == 0)
			{
				PlayerPrefs.SetInt(HS8, Moves);
				highScore = PlayerPrefs.GetInt(HS8,0);
			}
			//Time scores are based of two keywords, so is first updated if the minutes are better, or if the minutes
			//are the same and the seconds are better.
			if (Minutes < bestTimeMinutes || Minutes == bestTimeMinutes && Seconds < bestTimeSeconds || bestTimeMinutes == 0 && bestTimeSeconds == 0)
			{
				PlayerPrefs.SetInt(BTM8, Minutes);
				PlayerPrefs.SetInt(BTS8, Seconds);
				bestTimeMinutes = PlayerPrefs.GetInt(BTM8,0);
				bestTimeSeconds = PlayerPrefs.GetInt(BTS8,0);
			
			}
			
			string BTMText;
			if (bestTimeMinutes < 10) //Format the numerical values as strings with a 0 in front if they were below 10
				BTMText = "0" + bestTimeMinutes.ToString();
			else
				BTMText = bestTimeMinutes.ToString();
			
			string BTSText;
			if (bestTimeSeconds < 10)
				BTSText = "0" + bestTimeSeconds.ToString();
			else
				BTSText = bestTimeSeconds.ToString();
			
			
			bestTime.GetComponent<TextMesh>().text = BTMText + ":" + BTSText;
			
			string HSText;
			
			if (highScore < 10)
				HSText = "0" + highScore.ToString();
			else
				HSText = highScore.ToString();
			
			highScoreText.GetComponent<TextMesh>().text = "" + HSText;
			
		}
		
	}

	public void restartScoreboard()
	{
		// The clock is only reset when tryCount differs from tryBeforeAd; otherwise the old time
		// and stopped state stay.
		if(GetComponent<admobController>().tryCount != tryBeforeAd)
		{
			//Reset the scores on the game restart:
			fltSeconds = 0;
			Seconds = 0;
			Minutes = 0;
			timerON = true;;
		}
	}
}
