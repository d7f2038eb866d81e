/*
 * Builds a grid of randomly colored hex cells and runs a two-player flood game on it, player 1
 * growing a region from cell (0, 0) and player 2 from the opposite corner. A move repaints the
 * mover's region in the chosen color, spreads it over touching cells of that color until a pass
 * adds nothing, then recounts it to score and pass the turn. Both regions live in each cell's
 * ColorSetter flags, isSelected and isSelected2, and resetBoard rerolls the same cells for a new
 * round.
 */
using UnityEngine;

public class hexRenderer2Player : MonoBehaviour {
	
	public GameObject HEX;
	public Vector2 startPosition = new Vector2(-2f, 2f);
	public Vector2 hexScale = new Vector2 (1, 1);
	private GameObject[,] hexArray;

	// each region starts as its one corner cell
	private int lastSelection = 1;
	private int lastSelection2 = 1;
	
	public int score;
	public int score2;
	public int maxScore = 20;
	public int currentPlayer = 1;
	public int selection;
	public int selection2;
	/// <summary>
	/// Negative start values, so no non-negative color index is refused before each player's first
	/// move; afterwards each holds that player's last accepted color.
	/// </summary>
	private int player1LastColor = -1;
	private int player2LastColor = -2;
	
	/// <summary>
	/// Flips on every cell to alternate up and down offsets; it is never reset, so rows start in
	/// the same phase only while xLimit is even.
	/// </summary>
	private int swt;
	
	public float xRender;
	public float yRender;
	public float xDistance = 0.364f;
	public float yDistance = 0.22f;
	public float verticalDistance = 0.424f;
	
	public int yLimit = 12;
	public int xLimit = 12;
	
	public bool chalangeMode;

	private int variableX;
	private int variableY;
	/// <summary>
	/// Set by CheckVariable or CheckVariable2 when a pass adds a cell; both flood loops share it
	/// and clear it before each pass.
	/// </summary>
	private bool grown;

	void Start () {
		// first we load the saved preferences
		int colorScheme = PlayerPrefs.GetInt("colorScheme", 0);
		// Reads PlayerPrefs directly instead of setOptions2Player's fields, so the choice does not
		// depend on that component's Start having run first.
		int colorBlind = PlayerPrefs.GetInt("colorBlind", 0);
		int drawEdges = PlayerPrefs.GetInt("drawEdges", 1);
		
		// then we set the HEX color, based on the options
		if(colorScheme == 0 && drawEdges == 1 && colorBlind == 0) { HEX = gameObject.GetComponent<setOptions2Player>().hexColors[1]; }
		else if(colorScheme == 0 && drawEdges == 0 && colorBlind == 0) { HEX = gameObject.GetComponent<setOptions2Player>().hexColors[0]; }
		else if(colorScheme == 1 && drawEdges == 0 && colorBlind == 0) { HEX = gameObject.GetComponent<setOptions2Player>().hexColors[1]; }
		else if(colorScheme == 1 && drawEdges == 1 && colorBlind == 0) { HEX = gameObject.GetComponent<setOptions2Player>().hexColors[0]; }
		
		// The block above takes prefab 1 when colorScheme and drawEdges differ and 0 when they
		// match; this colorblind block takes 3 and 2 the same way. Other stored values match no
		// branch and keep the inspector's HEX.
		if(colorScheme == 0 && drawEdges == 1 && colorBlind == 1) { HEX = gameObject.GetComponent<setOptions2Player>().hexColors[3]; }
		else if(colorScheme == 0 && drawEdges == 0 && colorBlind == 1) { HEX = gameObject.GetComponent<setOptions2Player>().hexColors[2]; }
		else if(colorScheme == 1 && drawEdges == 0 && colorBlind == 1) { HEX = gameObject.GetComponent<setOptions2Player>().hexColors[3]; }
		else if(colorScheme == 1 && drawEdges == 1 && colorBlind == 1) { HEX = gameObject.GetComponent<setOptions2Player>().hexColors[2]; }

		hexArray = new GameObject[xLimit, yLimit];
		
		int x = 0;
		int y = 0;
		
		xRender = startPosition.x;
		yRender = startPosition.y;
		
		for(y = 0; y < yLimit; y++) {
			for(x = 0; x < xLimit; x++) {
				// Cells zigzag: from (-2, 2), column 0 sits at y 2, column 1 at 1.78 and column 2
				// at 2 again, each 0.364 further right, so even columns stand higher.
				if(swt == 0) {
					hexArray[x, y] = Instantiate(HEX, 
					                             new Vector2(xRender, yRender), 
					                             transform.rotation) as GameObject;
					xRender += xDistance;
					yRender = yRender - yDistance;
					swt = 1;
				}
				else {
					hexArray[x, y] = Instantiate(HEX, 
					                             new Vector2(xRender, yRender), 
					                             transform.rotation) as GameObject;
					xRender += xDistance;
					yRender = yRender + yDistance;
					swt = 0;
				}
				
				if(chalangeMode) {
					// Int Random.Range excludes its top, so with 8 colors challenge mode draws 1
					// to 7 and normal mode 1 to 6; 0 is never drawn.
					hexArray[x, y].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[x, y].GetComponent<ColorSetter>().hexColors.Length);
				}
				else {
					hexArray[x, y].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[x, y].GetComponent<ColorSetter>().hexColors.Length - 1);
				}
				hexArray[x, y].transform.localScale = hexScale;
			}
			xRender = startPosition.x;
			yRender = yRender - verticalDistance;
			x=0;
		}
		
		hexArray[0, 0].GetComponent<ColorSetter>().selectedColor = 0;
		hexArray[0, 0].GetComponent<ColorSetter>().isSelected = true;
		
		hexArray[xLimit-1, yLimit-1].GetComponent<ColorSetter>().selectedColor = 0;
		hexArray[xLimit-1, yLimit-1].GetComponent<ColorSetter>().isSelected2 = true;
		
	}
	
	/// <summary>
	/// Takes a player 1 move unless the color is either player's last accepted one; currentPlayer
	/// is not read here.
	/// </summary>
	public void CheckForColor(int sentColor) {
		// Once the opponent has moved, their region is painted their last color, so refusing it
		// keeps the flood out of their cells, and refusing one's own repeat skips a move that
		// cannot grow.
		if(player2LastColor != sentColor &&
		   sentColor != player1LastColor) {
		
			int x = 0;
			int y = 0;
		
			selection = 0;
		
			for(y = 0; y < yLimit; y++) {
				for(x = 0; x < xLimit; x++) {
					if(hexArray[x, y].GetComponent<ColorSetter>().isSelected) {
						// we assign the color so it looks nice but doesn't do the match functionality
						hexArray[x, y].GetComponent<ColorSetter>().selectedColor = sentColor;
						selection++;
					}
				}
				x=0;
			}
			
			// calculate the area until a pass selects nothing new, so a winding area is taken whole
			do {
				grown = false;
				CalculateEcuations(sentColor);
			} while(grown);
			ScorePoints();
			

			player1LastColor = sentColor;
			// The turn passes only when the move was accepted; a refused color leaves
			// currentPlayer unchanged.
			currentPlayer = 2;
		}
	}

	/// <summary>
	/// One pass over the region, testing each member's six neighbours. Cells marked ahead of the
	/// scan spread in the same pass, but ones marked behind it wait for the next, which is why
	/// callers loop.
	/// </summary>
	void CalculateEcuations(int sentColor) {
		int x = 0;
		for(int y = 0; y < yLimit; y++) {
			for(x = 0; x < xLimit; x++) {
				if(hexArray[x, y].GetComponent<ColorSetter>().isSelected) {
					// if it is an even X
					if(x % 2 == 0) {
						// Even columns stand higher, so their side neighbours sit in rows y-1 and
						// y: for (2, 3) the six are (2,2), (3,2), (3,3), (2,4), (1,3) and (1,2).
						variableX = x;
						variableY = y-1;
						CheckVariable(variableX, variableY, sentColor);
						
						variableX = x + 1;
						variableY = y - 1;
						CheckVariable(variableX, variableY, sentColor);
						
						variableX = x + 1;
						variableY = y;
						CheckVariable(variableX, variableY, sentColor);
						
						variableX = x;
						variableY = y + 1;
						CheckVariable(variableX, variableY, sentColor);
						
						variableX = x - 1;
						variableY = y;
						CheckVariable(variableX, variableY, sentColor);
						
						variableX = x - 1;
						variableY = y - 1;
						CheckVariable(variableX, variableY, sentColor);
					}
					// if it is an odd X
					if(x % 2 != 0) {
						// Odd columns stand lower, so their side neighbours sit in rows y and y+1:
						// for (3, 3) the six are (3,2), (4,3), (4,4), (3,4), (2,4) and (2,3).
						variableX = x;
						variableY = y - 1;
						CheckVariable(variableX, variableY, sentColor);
						
						variableX = x + 1;
						variableY = y;
						CheckVariable(variableX, variableY, sentColor);
						
						variableX = x + 1;
						variableY = y + 1;
						CheckVariable(variableX, variableY, sentColor);
						
						variableX = x;
						variableY = y + 1;
						CheckVariable(variableX, variableY, sentColor);
						
						variableX = x - 1;
						variableY = y + 1;
						CheckVariable(variableX, variableY, sentColor);
						
						variableX = x - 1;
						variableY = y;
						CheckVariable(variableX, variableY, sentColor);
						
					}
				} // end of  if(hexArray[x, y].GetComponent<ColorSetter>().isSelected) 
			} // end of for(x = 0; x < xLimit; x++) 
			x = 0; // reset X
		} // end of for(y = 0; y < yLimit; y++) 



	}
	

	/// <summary>
	/// &amp;&amp; stops at the first failed bounds test, so edge cells never index outside
	/// hexArray; only cells of the chosen color not yet in this region join, and only they raise
	/// grown, which lets the flood loop end.
	/// </summary>
	void CheckVariable(int varX, int varY, int sentColor) {
		if( (varX >= 0 ) && 
		   (varX < xLimit) && 
		   (varY >= 0 ) && 
		   (varY < yLimit) && 
			hexArray[varX, varY].GetComponent<ColorSetter>().selectedColor == sentColor &&
			!hexArray[varX, varY].GetComponent<ColorSetter>().isSelected) {
				   	hexArray[varX, varY].GetComponent<ColorSetter>().isSelected = true;
				   	grown = true;
		}
	}
	
	/// <summary>
	/// Recounts the region and scores one point per move that grew it, not per cell: 1 to 5 cells
	/// adds 1, staying at 5 adds nothing.
	/// </summary>
	void ScorePoints() {
		int x = 0;
		int y = 0;
		
		selection = 0;
		
			for(y = 0; y < yLimit; y++) {
				for(x = 0; x < xLimit; x++) {
					if(hexArray[x, y].GetComponent<ColorSetter>().isSelected) {
						selection++;
					}
				}
				x=0;
			}
			if(selection > lastSelection) { score ++; }
			lastSelection = selection;
			// When the two region sizes add up to xLimit * yLimit (144 on the default 12 by 12
			// board), gameWon is set on gameOver2Player; ScorePoints2 repeats the test after
			// player 2's moves.
			if(selection + selection2 == xLimit * yLimit) {
				gameOver2Player go = gameObject.GetComponent<gameOver2Player>();
				go.gameWon = true;
			}
	}
	
	/// <summary>
	/// Player 2's copy of CheckForColor over isSelected2, selection2 and score2; it hands the turn
	/// back to player 1.
	/// </summary>
	public void CheckForColor2(int sentColor) {
		if(	sentColor != player1LastColor &&
		   	sentColor != player2LastColor) {
		
			int x = 0;
			int y = 0;
		
			selection2 = 0;
		
			for(y = 0; y < yLimit; y++) {
				for(x = 0; x < xLimit; x++) {
					if(hexArray[x, y].GetComponent<ColorSetter>().isSelected2) {
						// we assign the color so it looks nice but doesn't do the match functionality
						hexArray[x, y].GetComponent<ColorSetter>().selectedColor = sentColor;
						selection2++;
					}
				}
				x=0;
			}
			
			// calculate the area until a pass selects nothing new, so a winding area is taken whole
			do {
				grown = false;
				CalculateEcuations2(sentColor);
			} while(grown);
			ScorePoints2();
		 
			player2LastColor = sentColor;
			currentPlayer = 1;
		}
	}
	
	/// <summary>
	/// Same pass and neighbour table as CalculateEcuations, for the isSelected2 region.
	/// </summary>
	void CalculateEcuations2(int sentColor) {
		int x = 0;
		for(int y = 0; y < yLimit; y++) {
			for(x = 0; x < xLimit; x++) {
				if(hexArray[x, y].GetComponent<ColorSetter>().isSelected2) {
					// if it is an even X
					if(x % 2 == 0) {
						variableX = x;
						variableY = y-1;
						CheckVariable2(variableX, variableY, sentColor);
						
						variableX = x + 1;
						variableY = y - 1;
						CheckVariable2(variableX, variableY, sentColor);
						
						variableX = x + 1;
						variableY = y;
						CheckVariable2(variableX, variableY, sentColor);
						
						variableX = x;
						variableY = y + 1;
						CheckVariable2(variableX, variableY, sentColor);
						
						variableX = x - 1;
						variableY = y;
						CheckVariable2(variableX, variableY, sentColor);
						
						variableX = x - 1;
						variableY = y - 1;
						CheckVariable2(variableX, variableY, sentColor);
					}
					// if it is an odd X
					if(x % 2 != 0) {
						variableX = x;
						variableY = y - 1;
						CheckVariable2(variableX, variableY, sentColor);
						
						variableX = x + 1;
						variableY = y;
						CheckVariable2(variableX, variableY, sentColor);
						
						variableX = x + 1;
						variableY = y + 1;
						CheckVariable2(variableX, variableY, sentColor);
						
						variableX = x;
						variableY = y + 1;
						CheckVariable2(variableX, variableY, sentColor);

						variableX = x - 1;
						variableY = y + 1;
						CheckVariable2(variableX, variableY, sentColor);

						variableX = x - 1;
						variableY = y;
						CheckVariable2(variableX, variableY, sentColor);
						
					}
				} // end of  if(hexArray[x, y].GetComponent<ColorSetter>().isSelected2) 
			} // end of for(x = 0; x < xLimit; x++) 
			x = 0; // reset X
		} // end of for(y = 0; y < yLimit; y++) 
		
		
		
	}
	
	
	void CheckVariable2(int varX, int varY, int sentColor) {
		if( (varX >= 0 ) && 
		   (varX < xLimit) && 
		   (varY >= 0 ) && 
		   (varY < yLimit) && 
			hexArray[varX, varY].GetComponent<ColorSetter>().selectedColor == sentColor &&
			!hexArray[varX, varY].GetComponent<ColorSetter>().isSelected2) {
			hexArray[varX, varY].GetComponent<ColorSetter>().isSelected2 = true;
			grown = true;
		}
	}
	
	void ScorePoints2() {
		int x = 0;
		int y = 0;
		
		selection2 = 0;
		
		for(y = 0; y < yLimit; y++) {
			for(x = 0; x < xLimit; x++) {
				if(hexArray[x, y].GetComponent<ColorSetter>().isSelected2) {
					selection2++;
				}
			}
			x=0;
		}
		if(selection2 > lastSelection2) { score2 ++; }
		lastSelection2 = selection2;
		if(selection + selection2 == xLimit * yLimit) {
			gameOver2Player go = gameObject.GetComponent<gameOver2Player>();
			go.gameWon = true;
		}
	}
	
	/// <summary>
	/// Reuses the hex objects made in Start, so Start must have run; it rerolls every color, clears
	/// both regions and restores all turn and score state.
	/// </summary>
	public void resetBoard() {
		// make a new board
		int x = 0;
		int y = 0;
		
		for(y = 0; y < yLimit; y++) {
			for(x = 0; x < xLimit; x++) {
				
				if(chalangeMode) {
					hexArray[x, y].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[x, y].GetComponent<ColorSetter>().hexColors.Length);
				}
				else {
					hexArray[x, y].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[x, y].GetComponent<ColorSetter>().hexColors.Length - 1);
				}

				hexArray[x, y].GetComponent<ColorSetter>().isSelected = false;
				hexArray[x, y].GetComponent<ColorSetter>().isSelected2 = false;
			}
			x=0;
		}
		score = 0;
		score2 = 0;
		// These must go back to the one start cell, or the first growth after a reset scores
		// nothing until the old area size is passed.
		lastSelection = 1;
		lastSelection2 = 1;
		currentPlayer = 1;
		player1LastColor = -1;
		player2LastColor = -2;
		selection = 0;
		selection2 = 0;
		
		hexArray[0, 0].GetComponent<ColorSetter>().selectedColor = 0;
		hexArray[0, 0].GetComponent<ColorSetter>().isSelected = true;
		
		hexArray[xLimit-1, yLimit-1].GetComponent<ColorSetter>().selectedColor = 0;
		hexArray[xLimit-1, yLimit-1].GetComponent<ColorSetter>().isSelected2 = true;
		
		
	}
	
}
