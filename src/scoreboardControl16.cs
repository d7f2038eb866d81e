using UnityEngine;

/// <summary>
/// Scoreboard for the 16 board in free mode: runs the game clock, shows moves and saves best time
/// and fewest moves on a win.
/// </summary>
public class scoreboardControl16 : MonoBehaviour {
	private int bestTimeMinutes16; //Time for a 16 game in free mode
	private int bestTimeSeconds16;
	private int highScore16; //Move count for 16 in free mode

	public GameObject gameTime; //The text objects on the menu
	public GameObject bestTime;
	public GameObject moveText;
	public GameObject highScoreText;

	public int Seconds; //Counting variables
	private float fltSeconds;
	public int Minutes;
	public int Moves;

	/// <summary>
	/// These PlayerPrefs keys hold the records, so renaming one makes earlier saved records
	/// unreachable.
	/// </summary>
	private string BTM16 = "bestTimeMinutes16"; //Keywords to save the details in the game
	private string BTS16 = "bestTimeSeconds16";
	private string HS16 = "highScore16";

	public bool timerON = true; //Used to stop timing on the game end

	public int tryBeforeAd = 5;

	/// <summary>
	/// A stored 0 means no record yet, so a fresh install shows "00:00" and "00".
	/// </summary>
	void Start ()
	{
		//Retrieve the saved data:
		bestTimeMinutes16 = PlayerPrefs.GetInt(BTM16,0);
		bestTimeSeconds16 = PlayerPrefs.GetInt(BTS16,0);
		highScore16 = PlayerPrefs.GetInt(HS16,0);
		
		string BTMText;
		// Only values below 10 are padded, so 100 minutes or more shows three digits.
		if (bestTimeMinutes16 < 10) //Format the numerical values as strings with a 0 in front if they were below 10
			BTMText = "0" + bestTimeMinutes16.ToString();
		else
			BTMText = bestTimeMinutes16.ToString();
		
		string BTSText;
		if (bestTimeSeconds16 < 10)
			BTSText = "0" + bestTimeSeconds16.ToString();
		else
			BTSText = bestTimeSeconds16.ToString();
		
		
		bestTime.GetComponent<TextMesh>().text = BTMText + ":" + BTSText;
		
		string HSText;
		
		if (highScore16 < 10) //Format the numerical values as strings with a 0 in front if they were below 10
			HSText = "0" + highScore16.ToString();
		else
			HSText = highScore16.ToString();
		
		highScoreText.GetComponent<TextMesh>().text = "" + HSText;

	}
	
	void Update ()
	{
		
		if (timerON) //Go until the game has been won or lost
		{
			//Increment the counter:
			fltSeconds += Time.deltaTime;
			// Truncated, so 59.9 seconds still shows 59.
			Seconds = (int) fltSeconds;
			// The float is reset to 0 rather than reduced by 60, so a frame landing on 60.03 drops
			// the 0.03 seconds.
			if (Seconds >= 60) //Secondss equal to 60 equals a minute, this resets seconds, and incements minutes.
			{
				Minutes ++;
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
		if (GetComponent<gameOver>().gameEnd) //Stop timing once the game has ended
			timerON = false;

	}

	void checkHighScore()
	{
		if (GetComponent<gameOver>().gameWon) //Lookup if the player has set a new highscore
		{ //If yes, they have, and the variables need updating
			// 0 counts as no record, so the first win is always stored.
			if (Moves < highScore16 || highScore16 == 0)
			{
				PlayerPrefs.SetInt(HS16, Moves);
				highScore16 = PlayerPrefs.GetInt(HS16,0);
			}
			//Time scores are based of two keywords, so is first updated if the minutes are better, or if the minutes
			//are the same and the seconds are better.
			if (Minutes < bestTimeMinutes16 || Minutes == bestTimeMinutes16 && Seconds < bestTimeSeconds16 || bestTimeMinutes16 == 0 && bestTimeSeconds16 == 0)
			{
				PlayerPrefs.SetInt(BTM16, Minutes);
				PlayerPrefs.SetInt(BTS16, Seconds);
				// Reading back keeps the fields equal to what is stored.
				bestTimeMinutes16 = PlayerPrefs.GetInt(BTM16,0);
				bestTimeSeconds16 = PlayerPrefs.GetInt(BTS16,0);

			}
			
			string BTMText;
			if (bestTimeMinutes16 < 10) //Format the numerical values as strings with a 0 in front if they were below 10
				BTMText = "0" + bestTimeMinutes16.ToString();
			else
				BTMText = bestTimeMinutes16.ToString();
			
			string BTSText;
			if (bestTimeSeconds16 < 10)
				BTSText = "0" + bestTimeSeconds16.ToString();
			else
				BTSText = bestTimeSeconds16.ToString();
			
			
			bestTime.GetComponent<TextMesh>().text = BTMText + ":" + BTSText;
			
			string HSText;
			
			if (highScore16 < 10)
				HSText = "0" + highScore16.ToString();
			else
				HSText = highScore16.ToString();
			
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
