/*
 * Runs a multi-page title menu. Four fixed button slots call pressedButton1–4, and each of those
 * dispatches on the buttonMode page number to a per-page handler. Navigation handlers slide the
 * outgoing group of four button objects off screen and the incoming group on by setting targetX on
 * their movementController, then switch buttonMode. Leaf handlers also move the title logo, store
 * a build index in scene and schedule startGame half a second later, which loads that index. Start
 * keeps a launch counter in PlayerPrefs and loads another level once the stored count reads 5, and
 * Update quits while Cancel is held.
 */
using UnityEngine;
using UnityEngine.UI;

public class mainMenu : MonoBehaviour
{
    /// <summary>
    /// Build index that startGame loads. Leaf handlers set it before their delayed Invoke, and
    /// Start resets it to 0.
    /// </summary>
    private int scene;
    /// <summary>
    /// Launch counter mirrored from PlayerPrefs under the key held in SPM. Start overwrites
    /// whatever value the inspector gave it.
    /// </summary>
    public int supportScreen = 0;
    /// <summary>
    /// Build index that Start loads when the stored launch counter reads 5. It is set in the
    /// inspector and defaults to 23.
    /// </summary>
    public int supportScreenLevelNumber = 23;
    private string SPM = "supportScreen";
    public bool playStartupSound=false;
    public AudioClip startupSound;
    /// <summary>
    /// Current menu page. 1 is the main page, 2 the page after Play, 3 to 5 the three sub-pages
    /// reached from page 2, and 6 the page reached from VS. Every navigation handler must set this
    /// to the page it slides in, because pressedButton1–4 route only by this value. With a value
    /// outside 1–6, all four slots do nothing.
    /// </summary>
    private int buttonMode = 1;
 
	void Start()
    {
        // A missing key reads as 0, so a fresh install starts at 0 and stores 1.
        supportScreen = PlayerPrefs.GetInt(SPM, 0);
        // Trace: a stored 4 becomes 5 on that launch, and the next launch reads 5 and loads
        // supportScreenLevelNumber. This branch writes nothing, so every later Start takes it
        // again for as long as the stored value stays 5.
        if (supportScreen == 5)
        {
            Application.LoadLevel(supportScreenLevelNumber);
        }
        else
        {
            supportScreen = supportScreen + 1;
            PlayerPrefs.SetInt(SPM, supportScreen);
        }
        if (playStartupSound)
        {
            // Played as a one-shot clip at world position (0, 0, 1), so this object needs no
            // AudioSource of its own.
            AudioSource.PlayClipAtPoint(startupSound, new Vector3(0f, 0f, 1f));
        }
        
        // Clears the build index, so only a later leaf handler decides what startGame loads.
        scene = 0;
    }

    /// <summary>
    /// Slot 1: on the main page it opens page 2, and on pages 3 to 6 it picks the first entry of
    /// that page (the hexagon level on page 4).
    /// </summary>
    public void pressedButton1()
    {
        if (buttonMode == 1) playButtonPressed();
        else if (buttonMode == 2) classicButtonPressed();
        else if (buttonMode == 3) Green8ButtonPressed();
        else if (buttonMode == 4) hexagonButtonPressed();
        else if (buttonMode == 5) Red8ButtonPressed();
        else if (buttonMode == 6) Cyan8ButtonPressed();
    }
    /// <summary>
    /// Slot 2: VS on the main page, Shape on page 2, the X-shape level on page 4, and the second
    /// entry on pages 3, 5 and 6.
    /// </summary>
    public void pressedButton2()
    {
        if (buttonMode == 1) VSButtonPressed();
        else if (buttonMode == 2) shapeButtonPressed(); 
        else if (buttonMode == 3) Green12ButtonPressed();
        else if (buttonMode == 4) xshapeButtonPressed();
        else if (buttonMode == 5) Red12ButtonPressed();
        else if (buttonMode == 6) Cyan12ButtonPressed();
    }
    /// <summary>
    /// Slot 3 is Tutorial on the main page and the back button on every other page.
    /// </summary>
    public void pressedButton3()
    {
        if (buttonMode == 1) tutorialButtonPressed();
        else if (buttonMode == 2) back1ButtonPressed();
        else if (buttonMode == 3) back2ButtonPressed();
        else if (buttonMode == 4) back3ButtonPressed();
        else if (buttonMode == 5) back4ButtonPressed();
        else if (buttonMode == 6) back5ButtonPressed();
    }
    /// <summary>
    /// Slot 4: Options on the main page, Challenge on page 2, and the third entry on pages 3 to 6.
    /// </summary>
    public void pressedButton4()
    {
        if (buttonMode == 1) optionButtonPressed();
        else if (buttonMode == 2) challengeButtonPressed();
        else if (buttonMode == 3) Green16ButtonPressed();
        else if (buttonMode == 4) insectButtonPressed();
        else if (buttonMode == 5) Red16ButtonPressed();
        else if (buttonMode == 6) Cyan16ButtonPressed();
        
    }
    /// <summary>
    /// Leaves the menu for build index 1. It sends the logo to y 6.8 and the main-page buttons to x
    /// ±7, then calls startGame after 0.5 s. Invoke finds the method by its name string, so
    /// renaming startGame breaks every delayed load without any compile error.
    /// </summary>
    public void optionButtonPressed()
    {
        titleLogo.GetComponent<movementController>().targetY = 6.8f;

        playButton.GetComponent<movementController>().targetX = -7f;
        vsButton.GetComponent<movementController>().targetX = 7f;
        tutorialButton.GetComponent<movementController>().targetX = -7f;
        optionsButton.GetComponent<movementController>().targetX = 7f;
        scene = 1;
        Invoke("startGame", .5f);
    }
    /// <summary>
    /// Uses the same exit animation as optionsButtonPressed but sets build index 25.
    /// </summary>
    public void tutorialButtonPressed()
    {
        titleLogo.GetComponent<movementController>().targetY = 6.8f;

        playButton.GetComponent<movementController>().targetX = -7f;
        vsButton.GetComponent<movementController>().targetX = 7f;
        tutorialButton.GetComponent<movementController>().targetX = -7f;
        optionsButton.GetComponent<movementController>().targetX = 7f;
        scene = 25;
        Invoke("startGame", .5f);
    }
    /// <summary>
    /// Moves from the main page to page 2. On-screen x is ±1.3 and off-screen x is ±7, with
    /// left-column buttons taking the negative value. All eight targets are set together so that no
    /// page is left half shown.
    /// </summary>
    private void playButtonPressed()
    {
        playButton.GetComponent<movementController>().targetX = -7f;
        vsButton.GetComponent<movementController>().targetX = 7f;
        tutorialButton.GetComponent<movementController>().targetX = -7f;
        optionsButton.GetComponent<movementController>().targetX = 7f;

        classicButton.GetComponent<movementController>().targetX = -1.3f;
        shapeButton.GetComponent<movementController>().targetX = 1.3f;
        back1Button.GetComponent<movementController>().targetX = -1.3f;
        challengeButton.GetComponent<movementController>().targetX = 1.3f;
        buttonMode = 2;
        
    }
    /// <summary>
    /// Moves from the main page to page 6, which shows the Cyan8, Cyan12, back5 and Cyan16 buttons.
    /// </summary>
    private void VSButtonPressed()
    {
        playButton.GetComponent<movementController>().targetX = -7f;
        vsButton.GetComponent<movementController>().targetX = 7f;
        tutorialButton.GetComponent<movementController>().targetX = -7f;
        optionsButton.GetComponent<movementController>().targetX = 7f;

        Cyan8Button.GetComponent<movementController>().targetX = -1.3f;
        Cyan12Button.GetComponent<movementController>().targetX = 1.3f;
        back5Button.GetComponent<movementController>().targetX = -1.3f;
        Cyan16Button.GetComponent<movementController>().targetX = 1.3f;
        buttonMode = 6;

    }
    /// <summary>
    /// Returns from page 2 to the main page by setting the exact opposite targets to
    /// playButtonPressed.
    /// </summary>
    private void back1ButtonPressed()
    {
        playButton.GetComponent<movementController>().targetX = -1.3f;
        vsButton.GetComponent<movementController>().targetX = 1.3f;
        tutorialButton.GetComponent<movementController>().targetX = -1.3f;
        optionsButton.GetComponent<movementController>().targetX = 1.3f;

        classicButton.GetComponent<movementController>().targetX = -7f;
        shapeButton.GetComponent<movementController>().targetX = 7f;
        back1Button.GetComponent<movementController>().targetX = -7f;
        challengeButton.GetComponent<movementController>().targetX = 7f;
        buttonMode = 1;
    }
    /// <summary>
    /// Returns from page 6 to the main page by mirroring VSButtonPressed.
    /// </summary>
    private void back5ButtonPressed()
    {
        playButton.GetComponent<movementController>().targetX = -1.3f;
        vsButton.GetComponent<movementController>().targetX = 1.3f;
        tutorialButton.GetComponent<movementController>().targetX = -1.3f;
        optionsButton.GetComponent<movementController>().targetX = 1.3f;

        Cyan8Button.GetComponent<movementController>().targetX = -7f;
        Cyan12Button.GetComponent<movementController>().targetX = 7f;
        back5Button.GetComponent<movementController>().targetX = -7f;
        Cyan16Button.GetComponent<movementController>().targetX = 7f;
        buttonMode = 1;

    }
    /// <summary>
    /// Moves from page 2 to page 3, which shows the Green buttons and back2.
    /// </summary>
    private void classicButtonPressed()
    {
        classicButton.GetComponent<movementController>().targetX = -7f;
        shapeButton.GetComponent<movementController>().targetX = 7f;
        back1Button.GetComponent<movementController>().targetX = -7f;
        challengeButton.GetComponent<movementController>().targetX = 7f;

        Green8Button.GetComponent<movementController>().targetX = -1.3f;
        Green12Button.GetComponent<movementController>().targetX = 1.3f;
        back2Button.GetComponent<movementController>().targetX = -1.3f;
        Green16Button.GetComponent<movementController>().targetX = 1.3f;
        buttonMode = 3;
    }
    /// <summary>
    /// Moves from page 2 to page 4, which shows the hexagon, X-shape and insect buttons and back3.
    /// </summary>
    private void shapeButtonPressed()
    {
        classicButton.GetComponent<movementController>().targetX = -7f;
        shapeButton.GetComponent<movementController>().targetX = 7f;
        back1Button.GetComponent<movementController>().targetX = -7f;
        challengeButton.GetComponent<movementController>().targetX = 7f;

        hexagonButton.GetComponent<movementController>().targetX = -1.3f;
        xshapeButton.GetComponent<movementController>().targetX = 1.3f;
        back3Button.GetComponent<movementController>().targetX = -1.3f;
        insectButton.GetComponent<movementController>().targetX = 1.3f;
        buttonMode = 4;
    }
    /// <summary>
    /// Returns from page 4 to page 2 by mirroring shapeButtonPressed.
    /// </summary>
    private void back3ButtonPressed()
    {
        classicButton.GetComponent<movementController>().targetX = -1.3f;
        shapeButton.GetComponent<movementController>().targetX = 1.3f;
        back1Button.GetComponent<movementController>().targetX = -1.3f;
        challengeButton.GetComponent<movementController>().targetX = 1.3f;

        hexagonButton.GetComponent<movementController>().targetX = -7f;
        xshapeButton.GetComponent<movementController>().targetX = 7f;
        back3Button.GetComponent<movementController>().targetX = -7f;
        insectButton.GetComponent<movementController>().targetX = 7f;
        buttonMode = 2;
    }
    /// <summary>
    /// Returns from page 3 to page 2 by mirroring classicButtonPressed.
    /// </summary>
    private void back2ButtonPressed()
    {
        classicButton.GetComponent<movementController>().targetX = -1.3f;
        shapeButton.GetComponent<movementController>().targetX = 1.3f;
        back1Button.GetComponent<movementController>().targetX = -1.3f;
        challengeButton.GetComponent<movementController>().targetX = 1.3f;

        Green8Button.GetComponent<movementController>().targetX = -7f;
        Green12Button.GetComponent<movementController>().targetX = 7f;
        back2Button.GetComponent<movementController>().targetX = -7f;
        Green16Button.GetComponent<movementController>().targetX = 7f;
        buttonMode = 2;
    }
    /// <summary>
    /// The three page-3 leaf handlers set build indices 2, 3 and 4 for the 8, 12 and 16 buttons.
    /// Each slides only its own page off and leaves buttonMode unchanged, so the slots keep routing
    /// to page 3 during the 0.5 s delay.
    /// </summary>
    private void Green8ButtonPressed()
    {
        titleLogo.GetComponent<movementController>().targetY = 6.8f;

        Green8Button.GetComponent<movementController>().targetX = -7f;
        Green12Button.GetComponent<movementController>().targetX = 7f;
        back2Button.GetComponent<movementController>().targetX = -7f;
        Green16Button.GetComponent<movementController>().targetX = 7f;
        scene =2;
        Invoke("startGame", .5f);
    }
    private void Green12ButtonPressed()
    {
        titleLogo.GetComponent<movementController>().targetY = 6.8f;

        Green8Button.GetComponent<movementController>().targetX = -7f;
        Green12Button.GetComponent<movementController>().targetX = 7f;
        back2Button.GetComponent<movementController>().targetX = -7f;
        Green16Button.GetComponent<movementController>().targetX = 7f;
        scene = 3;
        Invoke("startGame", .5f);
    }
    private void Green16ButtonPressed()
    {
        titleLogo.GetComponent<movementController>().targetY = 6.8f;

        Green8Button.GetComponent<movementController>().targetX = -7f;
        Green12Button.GetComponent<movementController>().targetX = 7f;
        back2Button.GetComponent<movementController>().targetX = -7f;
        Green16Button.GetComponent<movementController>().targetX = 7f;
        scene = 4;
        Invoke("startGame", .5f);
    }
    /// <summary>
    /// The page-5 leaf handlers set build indices 8, 9 and 10, in the same pattern as the Green
    /// handlers.
    /// </summary>
    private void Red8ButtonPressed()
    {
        titleLogo.GetComponent<movementController>().targetY = 6.8f;

        Red8Button.GetComponent<movementController>().targetX = -7f;
        Red12Button.GetComponent<movementController>().targetX = 7f;
        back4Button.GetComponent<movementController>().targetX = -7f;
        Red16Button.GetComponent<movementController>().targetX = 7f;
        scene = 8;
        Invoke("startGame", .5f);
    }
    private void Red12ButtonPressed()
    {
        titleLogo.GetComponent<movementController>().targetY = 6.8f;

        Red8Button.GetComponent<movementController>().targetX = -7f;
        Red12Button.GetComponent<movementController>().targetX = 7f;
        back4Button.GetComponent<movementController>().targetX = -7f;
        Red16Button.GetComponent<movementController>().targetX = 7f;
        scene = 9;
        Invoke("startGame", .5f);
    }
    private void Red16ButtonPressed()
    {
        titleLogo.GetComponent<movementController>().targetY = 6.8f;

        Red8Button.GetComponent<movementController>().targetX = -7f;
        Red12Button.GetComponent<movementController>().targetX = 7f;
        back4Button.GetComponent<movementController>().targetX = -7f;
        Red16Button.GetComponent<movementController>().targetX = 7f;
        scene = 10;
        Invoke("startGame", .5f);
    }
    /// <summary>
    /// The page-6 leaf handlers set build indices 5, 6 and 7. These are lower than page 5's indices
    /// even though the page number is higher.
    /// </summary>
    private void Cyan8ButtonPressed()
    {
        titleLogo.GetComponent<movementController>().targetY = 6.8f;

        Cyan8Button.GetComponent<movementController>().targetX = -7f;
        Cyan12Button.GetComponent<movementController>().targetX = 7f;
        back5Button.GetComponent<movementController>().targetX = -7f;
        Cyan16Button.GetComponent<movementController>().targetX = 7f;
        scene = 5;
        Invoke("startGame", .5f);
    }
    private void Cyan12ButtonPressed()
    {
        titleLogo.GetComponent<movementController>().targetY = 6.8f;

        Cyan8Button.GetComponent<movementController>().targetX = -7f;
        Cyan12Button.GetComponent<movementController>().targetX = 7f;
        back5Button.GetComponent<movementController>().targetX = -7f;
        Cyan16Button.GetComponent<movementController>().targetX = 7f;
        scene = 6;
        Invoke("startGame", .5f);
    }
    private void Cyan16ButtonPressed()
    {
        titleLogo.GetComponent<movementController>().targetY = 6.8f;

        Cyan8Button.GetComponent<movementController>().targetX = -7f;
        Cyan12Button.GetComponent<movementController>().targetX = 7f;
        back5Button.GetComponent<movementController>().targetX = -7f;
        Cyan16Button.GetComponent<movementController>().targetX = 7f;
        scene = 7;
        Invoke("startGame", .5f);
    }
    /// <summary>
    /// The page-4 leaf handlers set build indices 11, 12 and 13 for hexagon, X shape and insect.
    /// </summary>
    private void hexagonButtonPressed()
    {
        titleLogo.GetComponent<movementController>().targetY = 6.8f;

        hexagonButton.GetComponent<movementController>().targetX = -7f;
        xshapeButton.GetComponent<movementController>().targetX = 7f;
        back3Button.GetComponent<movementController>().targetX = -7f;
        insectButton.GetComponent<movementController>().targetX = 7f;
        scene = 11;
        Invoke("startGame", .5f);
    }
    private void xshapeButtonPressed()
    {
        titleLogo.GetComponent<movementController>().targetY = 6.8f;

        hexagonButton.GetComponent<movementController>().targetX = -7f;
        xshapeButton.GetComponent<movementController>().targetX = 7f;
        back3Button.GetComponent<movementController>().targetX = -7f;
        insectButton.GetComponent<movementController>().targetX = 7f;
        scene = 12;
        Invoke("startGame", .5f);
    }
    private void insectButtonPressed()
    {
        titleLogo.GetComponent<movementController>().targetY = 6.8f;

        hexagonButton.GetComponent<movementController>().targetX = -7f;
        xshapeButton.GetComponent<movementController>().targetX = 7f;
        back3Button.GetComponent<movementController>().targetX = -7f;
        insectButton.GetComponent<movementController>().targetX = 7f;
        scene = 13;
        Invoke("startGame", .5f);
    }
    /// <summary>
    /// Moves from page 2 to page 5, which shows the Red buttons and back4.
    /// </summary>
    private void challengeButtonPressed()
    {
        classicButton.GetComponent<movementController>().targetX = -7f;
        shapeButton.GetComponent<movementController>().targetX = 7f;
        back1Button.GetComponent<movementController>().targetX = -7f;
        challengeButton.GetComponent<movementController>().targetX = 7f;

        Red8Button.GetComponent<movementController>().targetX = -1.3f;
        Red12Button.GetComponent<movementController>().targetX = 1.3f;
        back4Button.GetComponent<movementController>().targetX = -1.3f;
        Red16Button.GetComponent<movementController>().targetX = 1.3f;
        buttonMode = 5;
    }
    /// <summary>
    /// Returns from page 5 to page 2 by mirroring challengeButtonPressed.
    /// </summary>
    private void back4ButtonPressed()
    {
        classicButton.GetComponent<movementController>().targetX = -1.3f;
        shapeButton.GetComponent<movementController>().targetX = 1.3f;
        back1Button.GetComponent<movementController>().targetX = -1.3f;
        challengeButton.GetComponent<movementController>().targetX = 1.3f;

        Red8Button.GetComponent<movementController>().targetX = -7f;
        Red12Button.GetComponent<movementController>().targetX = 7f;
        back4Button.GetComponent<movementController>().targetX = -7f;
        Red16Button.GetComponent<movementController>().targetX = 7f;
        buttonMode = 2;
    }

    /// <summary>
    /// Public quit entry point. Application.Quit has no effect inside the editor.
    /// </summary>
    public void endGame()
    {
        Application.Quit();        
    }
    /// <summary>
    /// Called only through the string-based Invoke calls. It loads whatever scene holds when the
    /// timer fires, so if two presses land inside the delay, the later value is used for both
    /// loads.
    /// </summary>
    private void startGame()
    {
        Application.LoadLevel(scene);           
    }
    void Update()
    {
        // GetButton stays true on every frame the input is held, so holding Cancel quits from any
        // page. The axis name must exist in the project's input settings.
        if (Input.GetButton("Cancel"))
        {
            Application.Quit();
        }
    }

    /// <summary>
    /// Scene references assigned in the inspector. Each one must carry a movementController,
    /// otherwise any handler that sets its target throws when the component lookup returns null.
    /// </summary>
    public GameObject titleLogo;
    public GameObject playButton;
    public GameObject vsButton;
    public GameObject tutorialButton;
    public GameObject optionsButton;
    public GameObject classicButton;
    public GameObject shapeButton;
    public GameObject challengeButton;
    public GameObject back1Button;
    public GameObject Green8Button;
    public GameObject Green12Button;
    public GameObject Green16Button;
    public GameObject back2Button;
    public GameObject hexagonButton;
    public GameObject xshapeButton;
    public GameObject insectButton;
    public GameObject back3Button;
    public GameObject Red8Button;
    public GameObject Red12Button;
    public GameObject Red16Button;
    public GameObject back4Button;
    public GameObject Cyan8Button;
    public GameObject Cyan12Button;
    public GameObject Cyan16Button;
    public GameObject back5Button;
}
