/*
 * Reads five integer settings from PlayerPrefs and lets UI buttons set or toggle them. The setters
 * write only to PlayerPrefs, and Update reloads all five values every frame and pushes them into
 * the indicators' ColorSetter.selectedColor, so the indicators follow a change on the next frame.
 * acceptOptions slides the panel away and reloads build index 0 one second later.
 */
using UnityEngine;

public class optionsMenu : MonoBehaviour
{

    public int soundEffects;
    public int musicEffects;
    public int colorScheme;
    public int drawEdges;
    public int colorBlind;
    /// <summary>
    /// PlayerPrefs key names. Any other component that reads these settings must use the same
    /// strings.
    /// </summary>
    private string SFX = "soundEffects";
    private string BGM = "musicEffects";
    private string COL = "colorScheme";
    private string CB = "colorBlind";
    private string EDG = "drawEdges";

	// Use this for initialization
    void Start()
    {
        // Defaults used when a key is missing: sound, music and edges on (1), dark scheme (0),
        // colour-blind mode off (0).
        soundEffects = PlayerPrefs.GetInt(SFX, 1);
        musicEffects = PlayerPrefs.GetInt(BGM, 1);
        colorScheme = PlayerPrefs.GetInt(COL, 0);
        drawEdges = PlayerPrefs.GetInt(EDG, 1);
        colorBlind = PlayerPrefs.GetInt(CB, 0);
}

    public void setDarkActive()
    {
        PlayerPrefs.SetInt(COL, 0);
    }
    public void setLightActive()
    {
        PlayerPrefs.SetInt(COL, 1);
    }
    public void setBorders()
    {
        // This and the other toggles read the cached field rather than PlayerPrefs, so two presses
        // within one frame write the same value twice. A stored value other than 0 or 1 is never
        // changed by a toggle.
        if (drawEdges == 0)
        {
            PlayerPrefs.SetInt(EDG, 1);
        }
        else if (drawEdges == 1)
        {
            PlayerPrefs.SetInt(EDG, 0);
        }
    }
    public void setSound()
    {
        if (soundEffects == 0)
        {
            PlayerPrefs.SetInt(SFX, 1);
        }
        else if(soundEffects == 1)
        {
            PlayerPrefs.SetInt(SFX, 0);
        }
    }

    public void setCB()
    {
        if (colorBlind == 0)
        {
            PlayerPrefs.SetInt(CB, 1);
        }
        else if (colorBlind == 1)
        {
            PlayerPrefs.SetInt(CB, 0);
        }
    }
    public void acceptOptions()
    {
        board.GetComponent<movementController>().targetY = -9f;
        policyText.GetComponent<movementController>().targetY = -12.5f;
        // The one-second delay gives the board and the policy text time to move before build index
        // 0 reloads.
        Invoke("restartGame", 1f);
    }
    public void policyButtonPressed()
    {
        // Opens a fixed external address with the platform's default handler.
        Application.OpenURL("https://drive.google.com/open?id=PRIVACY_POLICY_DOCUMENT_ID");
    }
    void restartGame()
    {
        Application.LoadLevel(0);
    }


    void Update()
    {
        soundEffects = PlayerPrefs.GetInt(SFX, 1);
        musicEffects = PlayerPrefs.GetInt(BGM, 1);
        colorScheme = PlayerPrefs.GetInt(COL, 0);
        drawEdges = PlayerPrefs.GetInt(EDG, 1);
        colorBlind = PlayerPrefs.GetInt(CB, 0);

        if(colorScheme ==0)
        {
            // Exactly one of the dark and light indicators is selected. A stored scheme other than
            // 0 or 1 leaves both indicators at their last values.
            darkIndicator.GetComponent<ColorSetter>().selectedColor=1;
            lightIndicator.GetComponent<ColorSetter>().selectedColor=0;
        }
        else if(colorScheme ==1)
        {
            darkIndicator.GetComponent<ColorSetter>().selectedColor = 0;
            lightIndicator.GetComponent<ColorSetter>().selectedColor = 1;
        }

        if (drawEdges == 0)
        {
            borderIndicator.GetComponent<ColorSetter>().selectedColor = 0;
        }
        else if (drawEdges == 1)
        {
            borderIndicator.GetComponent<ColorSetter>().selectedColor = 1;
        }

        if (soundEffects == 0)
        {
            soundIndicator.GetComponent<ColorSetter>().selectedColor = 0;
        }
        else if (soundEffects == 1)
        {
            soundIndicator.GetComponent<ColorSetter>().selectedColor = 1;
        }
        if (colorBlind == 0)
        {
            CBIndicator.GetComponent<ColorSetter>().selectedColor = 0;
        }
        else if (colorBlind == 1)
        {
            CBIndicator.GetComponent<ColorSetter>().selectedColor = 1;
        }
    }
    public GameObject board;
    public GameObject darkIndicator;
    public GameObject lightIndicator;
    public GameObject borderIndicator;
    public GameObject soundIndicator;
    public GameObject CBIndicator;
    public GameObject policyText;
}
