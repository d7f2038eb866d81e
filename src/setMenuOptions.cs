using UnityEngine;

public class setMenuOptions : MonoBehaviour { //Load to the saved data before the menu is shown. Also used to colour elements like the buttons.
	public int soundEffects; //Storage of the preferences
	public int musicEffects;
	public int colorScheme;
	public int drawEdges;
	public int playedTutorial;

	private string SFX = "soundEffects"; //To save the preferences
	private string BGM = "musicEffects";
	private string COL = "colorScheme"; //How the game looks, e.g. If the colours are red, green, or cyan
	private string EDG = "drawEdges"; //How the hexagons look, if they have edges or not.
	private string TUT = "playedTutorial"; //If the tutorial has been played before

	/// <summary>
	/// Every array is indexed by colorScheme, so each needs an entry for every scheme value that
	/// can be stored, or Start throws an out of range error.
	/// </summary>
	public Sprite[] Logo; //Sets of image files for the game colours: red, green, and cyan
	public Sprite[] playButton;
	public Sprite[] VSButton;
	public Sprite[] tutorialButton;
	public Sprite[] optionsButton;
	public Sprite[] classicButton;
	public Sprite[] shapeButton;
	public Sprite[] challengeButton;
	public Sprite[] back1Button;
	public Sprite[] Green8Button;
	public Sprite[] Green12Button;
	public Sprite[] Green16Button;
	public Sprite[] back2Button;
	public Sprite[] hexagonButton;
	public Sprite[] xshapeButton;
	public Sprite[] insectButton;
	public Sprite[] back3Button;
	public Sprite[] Red8Button;
	public Sprite[] Red12Button;
	public Sprite[] Red16Button;
	public Sprite[] back4Button;
	public Sprite[] Cyan8Button;
	public Sprite[] Cyan12Button;
	public Sprite[] Cyan16Button;
	public Sprite[] back5Button;


	public Color darkColor;
	public Color lightColor;
	// Use this for initialization
	void Start () {
		//Retrieving the stored variables:
		soundEffects = PlayerPrefs.GetInt (SFX,1);
		musicEffects = PlayerPrefs.GetInt(BGM,1);
		colorScheme = PlayerPrefs.GetInt(COL, 0);
		drawEdges = PlayerPrefs.GetInt(EDG,1);
		playedTutorial = PlayerPrefs.GetInt(TUT, 0);

		if (playedTutorial == 0)//If they havent played the game before, it automatically loads the tutorial
		{
			// The scene switch does not stop this method, so the rest of Start still runs and must
			// not fail on a first launch.
			Application.LoadLevel(25);
		}

		// Only schemes 0 and 1 set the background; any other value keeps the camera's own colour.
		if (colorScheme == 0)//Change the camera to the right colour scheme
			Camera.main.GetComponent<Camera>().backgroundColor = darkColor;
		else if (colorScheme == 1)
			Camera.main.GetComponent<Camera>().backgroundColor = lightColor;

		//This changes the images (the logo) to the right colors, and access the sprite renderer and change the image
		GameObject Logo_Object = GameObject.Find("Logo");
		Logo_Object.GetComponent<SpriteRenderer>().sprite = Logo[colorScheme];

		//This does the same with the rest of the buttons in the scene:
		GameObject playButton_Object = GameObject.Find("PlayButton");
		playButton_Object.GetComponent<SpriteRenderer>().sprite = playButton[colorScheme];
		GameObject VSButton_Object = GameObject.Find("VSButton");
		VSButton_Object.GetComponent<SpriteRenderer>().sprite = VSButton[colorScheme];
		GameObject tutorialButton_Object = GameObject.Find("TutorialButton");
		tutorialButton_Object.GetComponent<SpriteRenderer>().sprite = tutorialButton[colorScheme];
		GameObject optionsButton_Object = GameObject.Find("OptionsButton");
		optionsButton_Object.GetComponent<SpriteRenderer>().sprite = optionsButton[colorScheme];

		GameObject classicButton_Object = GameObject.Find("classicButton");
		classicButton_Object.GetComponent<SpriteRenderer>().sprite = classicButton[colorScheme];
		GameObject shapeButton_Object = GameObject.Find("shapeButton");
		shapeButton_Object.GetComponent<SpriteRenderer>().sprite = shapeButton[colorScheme];
		GameObject challengeButton_Object = GameObject.Find("challengeButton");
		challengeButton_Object.GetComponent<SpriteRenderer>().sprite = challengeButton[colorScheme];
		GameObject back1Button_Object = GameObject.Find("back1Button");
		back1Button_Object.GetComponent<SpriteRenderer>().sprite = back1Button[colorScheme];

		GameObject hexagon_Object = GameObject.Find("hexagonButton");
		hexagon_Object.GetComponent<SpriteRenderer>().sprite = hexagonButton[colorScheme];
		GameObject xshape_Object = GameObject.Find("xshapeButton");
		xshape_Object.GetComponent<SpriteRenderer>().sprite = xshapeButton[colorScheme];
		GameObject insect_Object = GameObject.Find("insectButton");
		insect_Object.GetComponent<SpriteRenderer>().sprite = insectButton[colorScheme];
		GameObject back3_Object = GameObject.Find("back3Button");
		back3_Object.GetComponent<SpriteRenderer>().sprite = back3Button[colorScheme];

		// These scene names start with a digit, unlike the field names, so keep them as written
		// when renaming.
		GameObject Green8Button_Object = GameObject.Find("8GreenButton");
		Green8Button_Object.GetComponent<SpriteRenderer>().sprite = Green8Button[colorScheme];
		GameObject Green12Button_Object = GameObject.Find("12GreenButton");
		Green12Button_Object.GetComponent<SpriteRenderer>().sprite = Green12Button[colorScheme];
		GameObject Green16Button_Object = GameObject.Find("16GreenButton");
		Green16Button_Object.GetComponent<SpriteRenderer>().sprite = Green16Button[colorScheme];
		GameObject back2Button_Object = GameObject.Find("back2Button");
		back2Button_Object.GetComponent<SpriteRenderer>().sprite = back2Button[colorScheme];

		GameObject Red8Button_Object = GameObject.Find("8RedButton");
		Red8Button_Object.GetComponent<SpriteRenderer>().sprite = Red8Button[colorScheme];
		GameObject Red12Button_Object = GameObject.Find("12RedButton");
		Red12Button_Object.GetComponent<SpriteRenderer>().sprite = Red12Button[colorScheme];
		GameObject Red16Button_Object = GameObject.Find("16RedButton");
		Red16Button_Object.GetComponent<SpriteRenderer>().sprite = Red16Button[colorScheme];
		GameObject back4Button_Object = GameObject.Find("back4Button");
		back4Button_Object.GetComponent<SpriteRenderer>().sprite = back4Button[colorScheme];

		GameObject Cyan8Button_Object = GameObject.Find("8CyanButton");
		Cyan8Button_Object.GetComponent<SpriteRenderer>().sprite = Cyan8Button[colorScheme];
		GameObject Cyan12Button_Object = GameObject.Find("12CyanButton");
		Cyan12Button_Object.GetComponent<SpriteRenderer>().sprite = Cyan12Button[colorScheme];
		GameObject Cyan16Button_Object = GameObject.Find("16CyanButton");
		Cyan16Button_Object.GetComponent<SpriteRenderer>().sprite = Cyan16Button[colorScheme];
		GameObject back5Button_Object = GameObject.Find("back5Button");
		back5Button_Object.GetComponent<SpriteRenderer>().sprite = back5Button[colorScheme];
	}
}
