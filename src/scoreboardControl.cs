/*
 * Counts play time and shows it, along with the move count taken from a sibling hexRenderer, on
 * text meshes. It keeps a best time and a fewest-moves record in PlayerPrefs under the keys held
 * in BTM, BTS and HS. Update advances the timer while timerON, redraws the text, checks the
 * records while the sibling gameOver reports a win, and stops the timer once it reports the game
 * has ended. restartScoreboard zeros the timer unless another component's tryCount equals
 * tryBeforeAd.
 */
using UnityEngine;

public class scoreboardControl : MonoBehaviour
{

    //score value initialization
    private int bestTimeMinutes;
    /// <summary>
    /// Public so that each board can point at its own keys. The defaults carry the suffix 8.
    /// </summary>
    public string BTM = "bestTimeMinutes8";
    public string BTS = "bestTimeSeconds8";
    public string HS = "highScore8";
    private int bestTimeSeconds;
    private int highScore;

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
    /// Compared with tryCount in restartScoreboard. With the default 9999, the reset happens for
    /// every tryCount except 9999.
    /// </summary>
    public int tryBeforeAd = 9999;

    // Use this for initialization
    void Start()
    {
        bestTimeMinutes = PlayerPrefs.GetInt(BTM, 0);
        bestTimeSeconds = PlayerPrefs.GetInt(BTS, 0);
        highScore = PlayerPrefs.GetInt(HS, 0);


        string tempMin;
        string tempSec;
        // Pads the value to two digits: 7 becomes "07" and 12 stays "12".
        if (bestTimeMinutes < 10)
        {
            tempMin = "0" + bestTimeMinutes.ToString();
        }
        else
        {
            tempMin = bestTimeMinutes.ToString();
        }

        if (bestTimeSeconds < 10)
        {
            tempSec = "0" + bestTimeSeconds.ToString();
        }
        else
        {
            tempSec = bestTimeSeconds.ToString();
        }

        bestTime.GetComponent<TextMesh>().text = tempMin + ":" + tempSec;

        string tempScore;
        if (highScore < 10)
        {
            tempScore = "0" + highScore.ToString();
        }
        else
        {
            tempScore = highScore.ToString();
        }
        highScoreText.GetComponent<TextMesh>().text = tempScore;
    }

    public void setTryBeforeAd(int BeforeAd)
    {
        tryBeforeAd = BeforeAd;
    }

    void Update()
    {
        if (timerON)
        {
            // fltSeconds holds only the seconds within the current minute. On the frame it reaches
            // 60, it restarts from 0 and Minutes goes up by one, so the display reads 01:00 at
            // that point.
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

        // The move count is read from hexRenderer.score on every frame rather than counted here.
        Moves = GetComponent<hexRenderer>().score;
        if (Moves < 10)
        {
            moveText.GetComponent<TextMesh>().text = "0" + Moves.ToString();
        }
        else
        {
            moveText.GetComponent<TextMesh>().text = Moves.ToString();
        }
        // Runs every frame, so the records are re-checked on each frame that the game stays won.
        // It writes only when the current run beats the stored record.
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
            // A stored 0 means there is no record yet, so the first win always saves. After that,
            // fewer moves replace the record: stored 20, won with 15, saves 15.
            if (Moves < highScore || highScore == 0)
            {
                PlayerPrefs.SetInt(HS, Moves);
                highScore = PlayerPrefs.GetInt(HS, 0);
            }

            // Compares minutes first, then seconds. For example, stored 1:30 against current 1:25
            // has equal minutes and 25 < 30, so 1:25 is saved. A stored 00:00 counts as no record.
            if (Minutes < bestTimeMinutes || (Minutes == bestTimeMinutes && Seconds < bestTimeSeconds) || (bestTimeMinutes == 0 && bestTimeSeconds == 0))
            {
                PlayerPrefs.SetInt(BTM, Minutes);
                PlayerPrefs.SetInt(BTS, Seconds);
                bestTimeMinutes = PlayerPrefs.GetInt(BTM, 0);
                bestTimeSeconds = PlayerPrefs.GetInt(BTS, 0);
            }

            string tempMin;
            string tempSec;
            if (bestTimeMinutes < 10)
            {
                tempMin = "0" + bestTimeMinutes.ToString();
            }
            else
            {
                tempMin = bestTimeMinutes.ToString();
            }

            if (bestTimeSeconds < 10)
            {
                tempSec = "0" + bestTimeSeconds.ToString();
            }
            else
            {
                tempSec = bestTimeSeconds.ToString();
            }

            bestTime.GetComponent<TextMesh>().text = tempMin + ":" + tempSec;

            string tempScore;
            if (highScore < 10)
            {
                tempScore = "0" + highScore.ToString();
            }
            else
            {
                tempScore = highScore.ToString();
            }
            highScoreText.GetComponent<TextMesh>().text = tempScore;
        }
    }

    public void restartScoreboard()
    {
        // When tryCount equals tryBeforeAd, the timer keeps its values and stays stopped if the
        // game had ended.
        if (GetComponent<admobController>().tryCount != tryBeforeAd)
        {
            fltSeconds = 0f;
            Seconds = 0;
            Minutes = 0;
            timerON = true;
        }
    }
}
