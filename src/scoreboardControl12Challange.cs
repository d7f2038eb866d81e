using UnityEngine;

/// <summary>
/// Scoreboard for the 12 board in challenge mode: runs the game clock, shows the move count and
/// saves best time and fewest moves when a game is won.
/// </summary>
public class scoreboardControl12Challange : MonoBehaviour {
	private int bestTimeMinutes12C; //Time for a 12 game in challange mode
	private int bestTimeSeconds12C;
	private int highScore12C; //Move count for 12 in challange mode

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
	private string BTM12C = "bestTimeMinutes12C"; //Keywords to save the details in the game
	private string BTS12C = "bestTimeSeconds12C";
	private string HS12C = "highScore12C";

	public bool timerON = true; //Used to stop timing on the game end

	public int tryBeforeAd = 5;

	/// <summary>
	/// A stored value of 0 means no record yet, so a fresh install shows "00:00" and "00".
	/// </summary>
	void Start ()
	{
		//Retrieve the saved data:
		bestTimeMinutes12C = PlayerPrefs.GetInt(BTM12C,0); 
		bestTimeSeconds12C = PlayerPrefs.GetInt(BTS12C,0);
		highScore12C = PlayerPrefs.GetInt(HS12C,0);

		string BTMText;
		// Only values below 10 are padded, so 100 minutes or more shows three digits.
		if (bestTimeMinutes12C < 10) //Format the numerical values as strings with a 0 in front if they were below 10
			BTMText = "0" + bestTimeMinutes12C.ToString();
		else
			BTMText = bestTimeMinutes12C.ToString();
		
		string BTSText;
		if (bestTimeSeconds12C < 10)
			BTSText = "0" + bestTimeSeconds12C.ToString();
		else
			BTSText = bestTimeSeconds12C.ToString();
		

		bestTime.GetComponent<TextMesh>().text = BTMText + ":" + BTSText;

		string HSText;
		
		if (highScore12C < 10) //Format the numerical values as strings with a 0 in front if they were below 10
			HSText = "0" + highScore12C.ToString();
		else
			HSText = highScore12C.ToString();
		
		highScoreText.GetComponent<TextMesh>().text = "" + HSText;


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

		// Runs every frame while the game is won, not only once, so the save and text refresh
		// repeat until the scene changes.
		checkHighScore (); //Lookup if the player has set a new highscore

		// Checked after the score check, so on the winning frame the time saved already includes
		// that frame.
		if (GetComponent<gameOver>().gameEnd) //Stop timing once the game has ended
			timerON = false;

	}

	void checkHighScore()
	{
		if (GetComponent<gameOver>().gameWon) //Lookup if the player has set a new highscore
		{ //If yes, they have, and the variables need updating
			// 0 counts as no record, so the first win is always stored.
			if (Moves < highScore12C || highScore12C == 0)
			{
				PlayerPrefs.SetInt(HS12C, Moves);
				highScore12C = PlayerPrefs.GetInt(HS12C,0);
			}
			//Time scores are based of two keywords, so is first updated if the minutes are better, or if the minutes
			//are the same and the seconds are better.
			if (Minutes < bestTimeMinutes12C || Minutes == bestTimeMinutes12C && Seconds < bestTimeSeconds12C || bestTimeMinutes12C == 0 && bestTimeSeconds12C == 0)
			{
				PlayerPrefs.SetInt(BTM12C, Minutes);
				PlayerPrefs.SetInt(BTS12C, Seconds);
				// Reading back keeps the fields equal to what is stored.
				bestTimeMinutes12C = PlayerPrefs.GetInt(BTM12C,0);
				bestTimeSeconds12C = PlayerPrefs.GetInt(BTS12C,0);
			
			}
			
			string BTMText;
			if (bestTimeMinutes12C < 10) //Format the numerical values as strings with a 0 in front if they were below 10
				BTMText = "0" + bestTimeMinutes12C.ToString();
			else
				BTMText = bestTimeMinutes12C.ToString();
			
			string BTSText;
			if (bestTimeSeconds12C < 10)
				BTSText = "0" + bestTimeSeconds12C.ToString();
			else
				BTSText = bestTimeSeconds12C.ToString();
			
			
			bestTime.GetComponent<TextMesh>().text = BTMText + ":" + BTSText;
			
			string HSText;
			
			if (highScore12C < 10)
				HSText = "0" + highScore12C.ToString();
			else
				HSText = highScore12C.ToString();
			
			highScoreText.GetComponent<TextMesh>().text = "" + HSText;
			
		}
		
	}

	public void restartScoreboard()
	{
		// The clock is only reset when tryCount differs from tryBeforeAd; otherwise the previous
		// time and the stopped state stay.
		if(GetComponent<admobController>().tryCount != tryBeforeAd)
		{
			fltSeconds = 0;
			Seconds = 0;
			Minutes = 0;
			timerON = true;;
		}
	}
}
