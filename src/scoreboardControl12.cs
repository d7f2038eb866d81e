/*
 * Tracks play time and moves for the board that uses the fixed "12" PlayerPrefs keys, showing
 * current and best values on text meshes. Update runs the timer while timerON, mirrors
 * hexRenderer.score as the move count, checks the records while the sibling gameOver reports a
 * win, and stops the timer once it reports the game has ended. restartScoreboard zeros the timer
 * unless another component's tryCount matches tryBeforeAd.
 */
using UnityEngine;

public class scoreboardControl12 : MonoBehaviour
{

    //score value initialization
    private int bestTimeMinutes12;
    /// <summary>
    /// These keys are private and fixed, unlike in scoreboardControl, so the inspector cannot
    /// redirect this board to other records.
    /// </summary>
    private string BTM12 = "bestTimeMinutes12";
    private string BTS12 = "bestTimeSeconds12";
    private string HS12 = "highScore12";
    private int bestTimeSeconds12;
    private int highScore12;

    //objects for score avg
    public GameObject gameTime;
    public GameObject bestTime;
    public GameObject moveText;
    public GameObject highScoreText;

    //timer/move counter variables
    public int Seconds;
    private float fltSeconds;
    public int Minutes;
    public int Moves;
    public bool timerON = true;
    /// <summary>
    /// Compared with tryCount in restartScoreboard. With the default 5, a restart that happens
    /// while tryCount is 5 leaves the timer untouched.
    /// </summary>
    public int tryBeforeAd = 5;

    // Use this for initialization
    void Start()
    {
        bestTimeMinutes12 = PlayerPrefs.GetInt(BTM12, 0);
        bestTimeSeconds12 = PlayerPrefs.GetInt(BTS12, 0);
        highScore12 = PlayerPrefs.GetInt(HS12, 0);


        string tempMin;
        string tempSec;
        // Zero-pads to two digits: 3 shows as "03" and 45 stays "45".
        if (bestTimeMinutes12 < 10)
        {
            tempMin = "0" + bestTimeMinutes12.ToString();
        }
        else
        {
            tempMin = bestTimeMinutes12.ToString();
        }

        if (bestTimeSeconds12 < 10)
        {
            tempSec = "0" + bestTimeSeconds12.ToString();
        }
        else
        {
            tempSec = bestTimeSeconds12.ToString();
        }

        bestTime.GetComponent<TextMesh>().text = tempMin + ":" + tempSec;

        string tempScore;
        if (highScore12 < 10)
        {
            tempScore = "0" + highScore12.ToString();
        }
        else
        {
            tempScore = highScore12.ToString();
        }
        highScoreText.GetComponent<TextMesh>().text = tempScore;
    }

    void Update()
    {
        if (timerON)
        {
            // fltSeconds holds only the seconds within the current minute. When it reaches 60, it
            // restarts at 0 and Minutes goes up by one, so 59.9 s shows 00:59 and the next frame
            // past 60 shows 01:00.
            fltSeconds += Time.deltaTime;
            Seconds = (int)fltSeconds;


            if (Seconds >= 60)
            {
                Minutes++;
                Seconds = 0;
                fltSeconds = 0f;
            }
        }

        string newMin;
        string newSec;

        if (Minutes < 10)
        {
            newMin = "0" + Minutes.ToString();
        }
        else
        {
            newMin = Minutes.ToString();
        }

        if (Seconds < 10)
        {
            newSec = "0" + Seconds.ToString();
        }
        else
        {
            newSec = Seconds.ToString();
        }

        gameTime.GetComponent<TextMesh>().text = newMin + ":" + newSec;

        // The move count comes from hexRenderer.score on each frame, so this class never
        // increments it itself.
        Moves = GetComponent<hexRenderer>().score;
        if (Moves < 10)
        {
            moveText.GetComponent<TextMesh>().text = "0" + Moves.ToString();
        }
        else
        {
            moveText.GetComponent<TextMesh>().text = Moves.ToString();
        }
        // Called on every frame. While the game stays won, the record check repeats, but it stores
        // only results better than the saved ones.
        checkHighScore();

        bool gameEnd = GetComponent<gameOver>().gameEnd;
        if (gameEnd)
        {
            timerON = false;

        }

    }

    private void checkHighScore()
    {
        bool gameWon = GetComponent<gameOver>().gameWon;
        if (gameWon)
        {
            // A stored 0 stands for no record, so the first win is always saved. Later, for
            // example, a saved 30 is replaced by a win in 24 moves.
            if (Moves < highScore12 || highScore12 == 0)
            {
                PlayerPrefs.SetInt(HS12, Moves);
                highScore12 = PlayerPrefs.GetInt(HS12, 0);
            }

            // Minutes decide first, and seconds break a tie: saved 2:10 against current 2:05
            // stores 2:05. A saved 00:00 counts as empty.
            if (Minutes < bestTimeMinutes12 || (Minutes == bestTimeMinutes12 && Seconds < bestTimeSeconds12) || (bestTimeMinutes12 == 0 && bestTimeSeconds12 == 0))
            {
                PlayerPrefs.SetInt(BTM12, Minutes);
                PlayerPrefs.SetInt(BTS12, Seconds);
                bestTimeMinutes12 = PlayerPrefs.GetInt(BTM12, 0);
                bestTimeSeconds12 = PlayerPrefs.GetInt(BTS12, 0);
            }

            string tempMin;
            string tempSec;
            if (bestTimeMinutes12 < 10)
            {
                tempMin = "0" + bestTimeMinutes12.ToString();
            }
            else
            {
                tempMin = bestTimeMinutes12.ToString();
            }

            if (bestTimeSeconds12 < 10)
            {
                tempSec = "0" + bestTimeSeconds12.ToString();
            }
            else
            {
                tempSec = bestTimeSeconds12.ToString();
            }

            bestTime.GetComponent<TextMesh>().text = tempMin + ":" + tempSec;

            string tempScore;
            if (highScore12 < 10)
            {
                tempScore = "0" + highScore12.ToString();
            }
            else
            {
                tempScore = highScore12.ToString();
            }
            highScoreText.GetComponent<TextMesh>().text = tempScore;
        }
    }

    public void restartScoreboard()
    {
        // If tryCount equals tryBeforeAd, the timer is not reset and stays stopped after a
        // finished game.
        if (GetComponent<admobController>().tryCount != tryBeforeAd)
        {
            fltSeconds = 0f;
            Seconds = 0;
            Minutes = 0;
            timerON = true;
        }
    }
}
