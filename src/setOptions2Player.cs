/*
 * Loads the stored sound, color, edge and colorblind settings and applies the visual ones at scene
 * start: the camera background and scoreboard text follow the color scheme, and the sprites of the
 * objects named HEXBAR and HEXBAR2 are swapped by scheme, edges and colorblind mode. The hexColors
 * prefabs held here are read by hexRenderer2Player to build the board.
 */
using UnityEngine;

public class setOptions2Player : MonoBehaviour {
	
	/// <summary>
	/// These keys are also read as literals by hexRenderer2Player and levelLoad2Player, so all
	/// copies must stay identical.
	/// </summary>
	private string SFX = "soundEffects";
	private string BGM = "musicEffects";
	private string COL = "colorScheme";
	private string EDG = "drawEdges";
	private string CB = "colorBlind";

	public int soundEffects;
	public int musicEffects;
	public int colorScheme;
	public int drawEdges;
	public int colorBlind;

	/// <summary>
	/// Hex prefabs indexed 0 to 3; hexRenderer2Player picks one by scheme, edges and colorblind
	/// mode.
	/// </summary>
	public GameObject[] hexColors;
	/// <summary>
	/// Paired sprite sets: the branches below copy one entry from each into ColorSetter.hexColors
	/// slots 0 and 1 of each bar.
	/// </summary>
	public Sprite[] hexBarActive;
	public Sprite[] hexBarInactive;

	public Color darkColor;
	public Color lightColor;
	public GameObject scoreboardTitle;
	public GameObject scoreboardTitle2;
	public GameObject scoreboardBack;

	// Use this for initialization
	void Start () {
		// Defaults when nothing is stored: sound and music on, scheme 0, edges drawn, colorblind
		// off.
		soundEffects = PlayerPrefs.GetInt(SFX, 1);
		musicEffects = PlayerPrefs.GetInt(BGM, 1);
		colorScheme = PlayerPrefs.GetInt(COL, 0);
		drawEdges = PlayerPrefs.GetInt(EDG, 1);
		colorBlind = PlayerPrefs.GetInt(CB, 0);

		// Scheme 0 is the dark background with white text, 1 the light background with dark text;
		// any other value changes neither.
		if(colorScheme == 0) {
			Camera.main.GetComponent<Camera>().backgroundColor = darkColor;
			scoreboardTitle.GetComponent<TextMesh>().color = Color.white;
			scoreboardBack.GetComponent<TextMesh>().color = Color.white;
			// The empty catch drops any exception, such as one from an unassigned
			// scoreboardTitle2, so the rest of Start still runs.
			try {scoreboardTitle2.GetComponent<TextMesh>().color = Color.white;} catch {}
		}
		else if(colorScheme == 1) {
			Camera.main.GetComponent<Camera>().backgroundColor = lightColor;
			scoreboardTitle.GetComponent<TextMesh>().color = darkColor;
			scoreboardBack.GetComponent<TextMesh>().color = darkColor;
			try {scoreboardTitle2.GetComponent<TextMesh>().color = darkColor;} catch {}
		}

		// The active sprite index is 1 when colorScheme equals drawEdges and 0 when they differ,
		// while the inactive index equals colorScheme: scheme 1 with edges 0 gives active[0] and
		// inactive[1].
		if(colorScheme == 0 && drawEdges == 1) {
			try {
				// GameObject.Find returns null when no active object has this name; the next line
				// then throws and the catch logs it instead.
				GameObject hexBar = GameObject.Find ("HEXBAR");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[0];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[0];
			} catch {
				Debug.Log ("HEXBAR not found");
			}
			
			// Each bar has its own try, so a missing HEXBAR does not stop HEXBAR2 being set.
			try {
				GameObject hexBar = GameObject.Find ("HEXBAR2");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[0];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[0];
			} catch {
				Debug.Log ("HEXBAR2 not found");
			}
		}
		else if(colorScheme == 0 && drawEdges == 0) {
			try {
				GameObject hexBar = GameObject.Find ("HEXBAR");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[1];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[0];
			} catch {
				Debug.Log ("HEXBAR not found");
			}
			
			try {
				GameObject hexBar = GameObject.Find ("HEXBAR2");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[1];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[0];
			} catch {
				Debug.Log ("HEXBAR2 not found");
			}
		}
		else if(colorScheme == 1 && drawEdges == 0) {
			try {
				GameObject hexBar = GameObject.Find ("HEXBAR");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[0];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[1];
			} catch {
				Debug.Log ("HEXBAR not found");
			}
			
			try {
				GameObject hexBar = GameObject.Find ("HEXBAR2");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[0];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[1];
			} catch {
				Debug.Log ("HEXBAR2 not found");
			}
		}
		else if(colorScheme == 1 && drawEdges == 1) {
			try {
				GameObject hexBar = GameObject.Find ("HEXBAR");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[1];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[1];
			} catch {
				Debug.Log ("HEXBAR not found");
			}
			
			try {
				GameObject hexBar = GameObject.Find ("HEXBAR2");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[1];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[1];
			} catch {
				Debug.Log ("HEXBAR2 not found");
			}
		}

		// Special colors for color blindness
		if(colorScheme == 0 && drawEdges == 1 && colorBlind == 1) {
			// Runs after the block above and overwrites both slots when colorblind is on: index 2
			// when scheme and edges differ, 3 when they match, with the active and inactive
			// sprites sharing one index.
			try {
				GameObject hexBar = GameObject.Find ("HEXBAR");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[2];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[2];
			} catch {
				Debug.Log ("HEXBAR not found");
			}
			
			try {
				GameObject hexBar = GameObject.Find ("HEXBAR2");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[2];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[2];
			} catch {
				Debug.Log ("HEXBAR2 not found");
			}
		}
		else if(colorScheme == 0 && drawEdges == 0 && colorBlind == 1) {
			try {
				GameObject hexBar = GameObject.Find ("HEXBAR");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[3];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[3];
			} catch {
				Debug.Log ("HEXBAR not found");
			}
			
			try {
				GameObject hexBar = GameObject.Find ("HEXBAR2");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[3];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[3];
			} catch {
				Debug.Log ("HEXBAR2 not found");
			}
		}
		else if(colorScheme == 1 && drawEdges == 0 && colorBlind == 1) {
			try {
				GameObject hexBar = GameObject.Find ("HEXBAR");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[2];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[2];
			} catch {
				Debug.Log ("HEXBAR not found");
			}
			
			try {
				GameObject hexBar = GameObject.Find ("HEXBAR2");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[2];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[2];
			} catch {
				Debug.Log ("HEXBAR2 not found");
			}
		}
		else if(colorScheme == 1 && drawEdges == 1 && colorBlind == 1) {
			try {
				GameObject hexBar = GameObject.Find ("HEXBAR");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[3];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[3];
			} catch {
				Debug.Log ("HEXBAR not found");
			}
			
			try {
				GameObject hexBar = GameObject.Find ("HEXBAR2");
				hexBar.GetComponent<ColorSetter>().hexColors[0] = hexBarActive[3];
				hexBar.GetComponent<ColorSetter>().hexColors[1] = hexBarInactive[3];
			} catch {
				Debug.Log ("HEXBAR2 not found");
			}
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
