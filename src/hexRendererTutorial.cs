/*
 * Builds the tutorial's grid of hex objects and runs a flood fill on it. Picking a colour
 * recolours the region grown from corner hex (0,0), absorbs adjacent hexes of that colour, then
 * scores the turn and checks whether the board is finished. Start lays out and colours the grid.
 * CheckForColor drives each turn through CalculateEcuations and CheckVariable, which share the
 * grown flag. ScorePoints compares the region size with lastSelection from the previous turn.
 * Hexes coloured 9 are counted by calculateNullHex and left out of the total the region must
 * reach, and resetBoard rerolls the same objects in place.
 */
using UnityEngine;

public class hexRendererTutorial : MonoBehaviour {

	//Gameobjects
	public GameObject HEX;
	/// <summary>
	/// Indexed [column, row]; filled once in Start and reused by resetBoard.
	/// </summary>
	GameObject[,] hexArray;

	//Sabe scoreBoard values
	public int lastSelection;
	/// <summary>
	/// Read by soundControllerTutorial to pick its clip; rises by one on each turn that enlarges
	/// the region.
	/// </summary>
	public int score;
	/// <summary>
	/// Scene index loaded once the board is complete.
	/// </summary>
	public int levelLoad;
	/// <summary>
	/// Number of hexes coloured 9, recomputed by calculateNullHex.
	/// </summary>
	public int nullHex;

	//Position and scale
	int swt;
	float xRender;
	float yRender;
	public Vector2 startPosition = new Vector2 (-2, 2);
	public Vector2 hexScale = new Vector2 (1, 1);
	public float xDistance = .364f;
	public float yDistance = .22f;
	public float verticalDistance = .424f;
	/// <summary>
	/// The fixed challenge cells in Start and resetBoard need xLimit of at least 6 and yLimit of at
	/// least 5.
	/// </summary>
	public int yLimit = 12;
	public int xLimit = 12;

	//ChalangeMode Bool
	public bool chalangeMode;

	//Calculator
	int variableX;
	int variableY;
	/// <summary>
	/// Set by CheckVariable when a sweep selects a new hex; CheckForColor repeats sweeps while it
	/// is true.
	/// </summary>
	bool grown;

	// Use this for initialization
	void Start () {
		
		// A stored value other than 0 or 1 leaves HEX as assigned in the Inspector.
		int cb = PlayerPrefs.GetInt ("colorBlind", 0);
		if (cb == 0) {
			HEX = gameObject.GetComponent<setOptionsTutorial> ().hexColors [0];
		} else if (cb == 1) {
			HEX = gameObject.GetComponent<setOptionsTutorial> ().hexColors [1];
		}
	
		//Create the array
		hexArray = new GameObject[xLimit, yLimit];

		int xInt = 0;
		int yInt = 0;

		xRender = startPosition.x;
		yRender = startPosition.y;

		for(;yInt < yLimit;yInt++){
			for(;xInt < xLimit;xInt++){
				// Each column moves right by xDistance and alternately down or up by yDistance, so
				// odd columns sit yDistance lower than even ones; CalculateEcuations' neighbour
				// offsets rely on this. swt is not reset per row, so with an even xLimit such as
				// 12 each row starts on the same phase and ends at its starting height.
				if(swt == 0){
					hexArray[xInt, yInt] = Instantiate(HEX, new Vector2(xRender, yRender), this.transform.rotation) as GameObject;
					xRender = (xRender + xDistance);
					yRender = (yRender - yDistance);
					swt = 1;
				}else{
					hexArray[xInt, yInt] = Instantiate(HEX, new Vector2(xRender, yRender), this.transform.rotation) as GameObject;
					xRender = (xRender + xDistance);
					yRender = (yRender + yDistance);
					swt = 0;
				}
				if (chalangeMode) {
					// Random.Range with ints excludes its upper bound, so draws run from 1 to
					// hexColors.Length - 2; with 10 colours that is 1 to 8, never 0.
					hexArray[xInt, yInt].GetComponent<ColorSetter>().selectedColor = Random.Range(1, (hexArray[xInt, yInt].GetComponent<ColorSetter>().hexColors.Length - 1));
				}else{
					hexArray[xInt, yInt].GetComponent<ColorSetter>().selectedColor = Random.Range(1, (hexArray[xInt, yInt].GetComponent<ColorSetter>().hexColors.Length - 1));
				}
				hexArray[xInt, yInt].transform.localScale = hexScale;
			}
			xRender = startPosition.x;
			// The next row starts verticalDistance below the height where this row ended.
			yRender = (yRender - verticalDistance);
			xInt = 0;
		}

		if (chalangeMode) {
			///Set chalange hexes///
			hexArray [1, 0].GetComponent<ColorSetter> ().selectedColor = Random.Range (1, (hexArray [1, 0].GetComponent<ColorSetter> ().hexColors.Length - 1));
			// (1,0) and (0,1) are the start hex's only in-grid neighbours, and both are rerolled.
			// The six 9s mark null hexes, and the last two lines reroll the pair next to the
			// opposite corner.
			hexArray [0, 1].GetComponent<ColorSetter> ().selectedColor = Random.Range (1, (hexArray [0, 1].GetComponent<ColorSetter> ().hexColors.Length - 1));
			hexArray[3, 1].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[2, 1].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[1, 4].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[2, 4].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[5, 2].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[4, 4].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[xLimit - 2, yLimit - 1].GetComponent<ColorSetter>().selectedColor = Random.Range(1, (hexArray[xLimit - 2, yLimit - 1].GetComponent<ColorSetter>().hexColors.Length - 1));
			hexArray[xLimit - 1, yLimit - 2].GetComponent<ColorSetter>().selectedColor = Random.Range(1, (hexArray[xLimit - 1, yLimit - 2].GetComponent<ColorSetter>().hexColors.Length - 1));
		}	
		
		// Colour 0 is outside the random range, so the start hex is the only one with it until the
		// first pick recolours the region.
		hexArray[0, 0].GetComponent<ColorSetter>().selectedColor = 0;
		hexArray[0, 0].GetComponent<ColorSetter>().isSelected = true;
		// the region starts as that one hex, so a first pick that takes nothing scores nothing
		lastSelection = 1;

		// This runs after the 9s are placed so the null count matches the board.
		calculateNullHex();
	}
		
	/// <summary>
	/// Recolours the whole selected region, then grows it. A sweep spreads only from hexes already
	/// selected when the scan reaches them, so matches running against the scan order need further
	/// sweeps; they run until one selects nothing new.
	/// </summary>
	public void CheckForColor(int sentColor){
		int xInt = 0;
		int yInt = 0;
		int selectedHex = 0;

		for(;yInt < yLimit;yInt++){
			for(;xInt < xLimit;xInt++){
				if(hexArray[xInt, yInt].GetComponent<ColorSetter>().isSelected == true){
					hexArray[xInt, yInt].GetComponent<ColorSetter>().selectedColor = sentColor;
					selectedHex += 1;
				}
			}
			xInt = 0;		
		}
		// The loop ends because CheckVariable sets grown only for unselected hexes, and the grid
		// holds a finite number of them.
		do {
			grown = false;
			CalculateEcuations (sentColor);
		} while (grown);
		ScorePoints ();
	}

	void CalculateEcuations(int sentColor){
		int xInt = 0;

		for(int yInt = 0;yInt < yLimit;yInt++){
			for(;xInt < xLimit;xInt++){
				if(hexArray[xInt, yInt].GetComponent<ColorSetter>().isSelected == true){
					// Even columns sit higher, so their side neighbours are in rows y-1 and y; for
					// example, (2,3) checks (2,2), (3,2), (3,3), (2,4), (1,3) and (1,2).
					if(xInt % 2 == 0){
						variableX = xInt;
						variableY = yInt - 1;
						CheckVariable(variableX, variableY, sentColor);

						variableX = xInt + 1;
						variableY = yInt - 1;
						CheckVariable(variableX, variableY, sentColor);

						variableX = xInt + 1;
						variableY = yInt;
						CheckVariable(variableX, variableY, sentColor);

						variableX = xInt;
						variableY = yInt + 1;
						CheckVariable(variableX, variableY, sentColor);

						variableX = xInt - 1;
						variableY = yInt;
						CheckVariable(variableX, variableY, sentColor);

						variableX = xInt - 1;
						variableY = yInt - 1;
						CheckVariable(variableX, variableY, sentColor);
					}
					// Odd columns sit lower, so their side neighbours are in rows y and y+1; for
					// example, (3,3) checks (3,2), (4,3), (4,4), (3,4), (2,4) and (2,3).
					if(xInt % 2 != 0){
						variableX = xInt;
						variableY = yInt - 1;
						CheckVariable(variableX, variableY, sentColor);

						variableX = xInt + 1;
						variableY = yInt;
						CheckVariable(variableX, variableY, sentColor);

						variableX = xInt + 1;
						variableY = yInt + 1;
						CheckVariable(variableX, variableY, sentColor);

						variableX = xInt;
						variableY = yInt + 1;
						CheckVariable(variableX, variableY, sentColor);

						variableX = xInt - 1;
						variableY = yInt + 1;
						CheckVariable(variableX, variableY, sentColor);

						variableX = xInt - 1;
						variableY = yInt;
						CheckVariable(variableX, variableY, sentColor);
					}
				}
			}
			// xInt is declared outside the inner loop, so without this reset only row 0 would be
			// scanned.
			xInt = 0;
		}
	}

	void CheckVariable(int varX, int varY, int sentColor){
		//Check legal distances for the new hexes
		if (varX >= 0 && varX < xLimit && varY >= 0 && varY < yLimit) {
			// Offsets that fall off the grid edge are dropped by the bounds test above; a hex
			// joins only if it already has the sent colour.
			if (hexArray[varX, varY].GetComponent<ColorSetter>().selectedColor == sentColor && !hexArray[varX, varY].GetComponent<ColorSetter>().isSelected) {
				hexArray[varX, varY].GetComponent<ColorSetter>().isSelected = true;	
				grown = true;
			}
		}
	}

	void ScorePoints(){
		int xInt = 0;
		int yInt = 0;
		int currentSelection = 0;

		for(;yInt < yLimit;yInt++){
			for(;xInt < xLimit;xInt++){
				if(hexArray[xInt, yInt].GetComponent<ColorSetter>().isSelected == true){
					currentSelection += 1;
				}
			}
			xInt = 0;
		}

		// Only growth counts, however many hexes were added.
		if (currentSelection > lastSelection) {
			score += 1;
		}

		lastSelection = currentSelection;

		//If the board is completed
		if (currentSelection == (xLimit * yLimit) - nullHex) {
			// The board is done when every non-null hex is selected: on a 12x12 board with six
			// null hexes that is 144 - 6 = 138.
			Camera.main.GetComponent<cameraAnimator> ().targetX = 7f;
			
			//Add soundController on success sound
			soundControllerTutorial soundControl = gameObject.GetComponent<soundControllerTutorial> ();
			// Setting finished stops soundControllerTutorial.playSound from playing further turn
			// clips.
			soundControl.finished = true;
			soundControl.gameOverSound ();

			// The scene changes half a second later, after the camera target and end sound are
			// set.
			Invoke ("loadNextTutorial", 0.5f);
		}
	}

	public void loadNextTutorial(){
		Application.LoadLevel (levelLoad);
	}

	///////////////////////////////////////BUTTONS/////////////////////////////////////////////////
	public void resetBoard(){
		int xInt = 0;

		for(int yInt = 0;yInt < yLimit;yInt++){
			for(;xInt < xLimit;xInt++){
				//Set random colors for every new hex
				if (chalangeMode) {
					hexArray[xInt, yInt].GetComponent<ColorSetter>().selectedColor = Random.Range(1, (hexArray[xInt, yInt].GetComponent<ColorSetter>().hexColors.Length - 1));
				}else{
					hexArray[xInt, yInt].GetComponent<ColorSetter>().selectedColor = Random.Range(1, (hexArray[xInt, yInt].GetComponent<ColorSetter>().hexColors.Length - 1));
				}
				// Every selection is cleared before (0,0) is reselected below, so the region is
				// again just the start hex.
				hexArray[xInt, yInt].GetComponent<ColorSetter>().isSelected = false;
			}
			xInt = 0;
		}

		score = 0;
		// This matches Start, so the first turn after a reset scores only if it absorbs a hex.
		lastSelection = 1;

		// the challenge hexes go back where Start put them
		if (chalangeMode) {
			hexArray[3, 1].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[2, 1].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[1, 4].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[2, 4].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[5, 2].GetComponent<ColorSetter>().selectedColor = 9;
			hexArray[4, 4].GetComponent<ColorSetter>().selectedColor = 9;
		}
		hexArray[0, 0].GetComponent<ColorSetter>().selectedColor = 0;
		hexArray[0, 0].GetComponent<ColorSetter>().isSelected = true;
		// The count is redone because the rerolled colours replace the board the previous count
		// came from.
		calculateNullHex();
	}

	void calculateNullHex(){
		int xInt = 0;
		int yInt = 0;

		// The counter is zeroed first so repeated calls do not add to an earlier total.
		nullHex = 0;

		for(;yInt < yLimit;yInt++){
			for(;xInt < xLimit;xInt++){
				if (hexArray [xInt, yInt].GetComponent<ColorSetter> ().selectedColor == 9) {
					nullHex += 1;
				}
			}
			xInt = 0;
		}
	}
}
