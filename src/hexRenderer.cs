using UnityEngine;

public class hexRenderer : MonoBehaviour {

	public Vector2 startPosition = new Vector2(-2.0f, 2.0f);	
	public Vector2 hexScale = new Vector2(1.0f, 1.0f);
	public int score = 0;

	public int maxScore = 20;
	public int nullHex;
	
	public float xDistance = 0.364f;
	public float yDistance = 0.22f;
	public float verticalDistance = 0.424f;
		
	public int yLimit = 12;
	public int xLimit = 12;
	
	private GameObject HEX;
	private GameObject[,] hexArray;
	private int[,] oldColor;
	private int[,] oldStatus;
	private int lastColor = 0;
	private int currentColor = 0;
	private int swt = 0;
	private float xRender;
	private float yRender;
	private bool canRedo = false;
	private int lastScore = 0;
	private int currentScore = 0;
	private int lastSelection = 0;
	public bool chalangeMode = false;
	
	private int variableX;
	private int variableY;
	private bool grown;

	/// <summary>
	/// Picks the tile prefab from saved options; reverse scheme swaps the edge and no-edge prefabs,
	/// so prefab index depends on all three settings.
	/// </summary>
	void Start () {
		
		//Render The Hex Board
		int colorVariable = PlayerPrefs.GetInt("colorScheme", 0);
		int colorBlind = PlayerPrefs.GetInt("colorBlind", 0);
		int drawEdge = PlayerPrefs.GetInt("drawEdges", 1);
		
		//selecting Hex prefab from setOptions
		//color normal with edges
		if(colorVariable == 0 && drawEdge == 1 && colorBlind == 0) 		
			HEX = gameObject.GetComponent<setOptions>().hexColors[1];
		//color normal without edges
		else if(colorVariable == 0 && drawEdge == 0 && colorBlind == 0) 
			HEX = gameObject.GetComponent<setOptions>().hexColors[0];
		//color reverse without edges
		else if(colorVariable == 1 && drawEdge == 0 && colorBlind == 0) 
			HEX = gameObject.GetComponent<setOptions>().hexColors[1];
		//color reverse with edges
		else if(colorVariable == 1 && drawEdge == 1 && colorBlind == 0)
			HEX = gameObject.GetComponent<setOptions>().hexColors[0];
		
		//colorblind normal with edges
		if(colorVariable == 0 && drawEdge == 1 && colorBlind == 1)
			HEX = gameObject.GetComponent<setOptions>().hexColors[3];
		//colorblind normal without edges
		else if(colorVariable == 0 && drawEdge == 0 && colorBlind == 1) 
			HEX = gameObject.GetComponent<setOptions>().hexColors[2];
		//colorblind reverse without edges
		else if(colorVariable == 1 && drawEdge == 0 && colorBlind == 1) 
			HEX = gameObject.GetComponent<setOptions>().hexColors[3];
		//colorblind reverse with edges
		else if(colorVariable == 1 && drawEdge == 1 && colorBlind == 1) 
			HEX = gameObject.GetComponent<setOptions>().hexColors[2];
		
		// All three grids share the xLimit by yLimit shape; the undo arrays mirror hexArray tile
		// for tile.
		hexArray = new GameObject[xLimit, yLimit];
		oldColor = new int [xLimit, yLimit];
		oldStatus = new int [xLimit, yLimit];
		int hexX = 0;
		int hexY = 0;
		xRender = startPosition.x;
		yRender = startPosition.y;
		
		//ojb loop starter
		for(hexY = 0; hexY < yLimit; ++hexY){
			for(hexX = 0; hexX < xLimit; ++hexX){
			
				//Tile position algoritm
				if(swt == 0){
					// Tiles alternate between a high and a low row position so columns interlock
					// like hexes; even columns sit higher by yDistance than the odd ones beside
					// them.
					hexArray[hexX, hexY] = Instantiate(HEX, new Vector2(xRender, yRender), transform.rotation) as GameObject;
					xRender += xDistance;
					yRender -= yDistance;
					swt = 1;
				}
				else{
					hexArray[hexX, hexY] = Instantiate(HEX, new Vector2(xRender, yRender), transform.rotation) as GameObject;
					xRender += xDistance;
					yRender += yDistance;
					swt = 0;
				}
				
				//assigned color to board tiles
				if(chalangeMode)
					hexArray[hexX, hexY].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[hexX, hexY].GetComponent<ColorSetter>().hexColors.Length);
				else
					hexArray[hexX, hexY].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[hexX, hexY].GetComponent<ColorSetter>().hexColors.Length-1);	
				//and resizing Board tiles
				hexArray[hexX, hexY].transform.localScale = hexScale;
				
			}
			//reseting the loops in every line
			xRender = startPosition.x;
			// Each row starts again at startPosition.x and drops by verticalDistance; swt is not
			// reset here, so with an odd xLimit the zigzag would start on the other phase in the
			// next row.
			yRender -= verticalDistance;
			hexX = 0;
			
		}
		
		//first player hex is assigned
		hexArray[0, 0].GetComponent<ColorSetter>().selectedColor=0;
		hexArray[0, 0].GetComponent<ColorSetter>().isSelected=true;
		
		// Challenge mode may roll colour 9, the blocked tile, anywhere; the tiles next to both
		// corners are rerolled without it so the flood can always leave the start and reach the
		// far corner.
		if(chalangeMode){
			//first generated hex are guaranteed to not be null
			hexArray[1, 0].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[1, 0].GetComponent<ColorSetter>().hexColors.Length-1);
			hexArray[0, 1].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[0, 1].GetComponent<ColorSetter>().hexColors.Length-1);
			hexArray[xLimit-2, yLimit-1].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[xLimit-2, yLimit-1].GetComponent<ColorSetter>().hexColors.Length-1);
			hexArray[xLimit-1, yLimit-2].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[xLimit-1, yLimit-2].GetComponent<ColorSetter>().hexColors.Length-1);
			// Must run after the corner rerolls, or nullHex would count blocked tiles that were
			// then replaced.
			calculateNullHex();
		}
	}
		
	/// <summary>
	/// Restores the one snapshot taken by SaveLastStatus; canRedo is cleared so a second undo does
	/// nothing until another move.
	/// </summary>
	public void redoMove (){
		try{
			if(canRedo){
				int hexX = 0;
				int hexY=0;
				//set previous hex statuss when the user moves
				for(hexY = 0; hexY < yLimit; ++hexY){
					for(hexX = 0; hexX < xLimit; ++hexX){
						if(oldStatus[hexX, hexY] ==1)
							hexArray[hexX, hexY].GetComponent<ColorSetter>().isSelected = true;
						else
							hexArray[hexX, hexY].GetComponent<ColorSetter>().isSelected = false;
						hexArray[hexX, hexY].GetComponent<ColorSetter>().selectedColor = oldColor[hexX, hexY];
					}
					hexX = 0;
				}
				//set the last slected tiles before the moves
				lastSelection =0;
				for(hexY = 0; hexY < yLimit; ++hexY){
					for(hexX = 0; hexX < xLimit; ++hexX){
						if(hexArray[hexX, hexY].GetComponent<ColorSetter>().isSelected == true)
							lastSelection ++;
					}
					hexX =0;
				}
				//and lastly scores
				score = lastScore;
				currentScore = lastScore;
				currentColor = lastColor;
				canRedo = false;
			}
		} catch{
			Debug.Log("Error Redoing Move");
		}
		
	}
	
	
	//save last status
	public void SaveLastStatus(){
		int hexX = 0;
		for(int hexY = 0; hexY < yLimit; ++hexY){
			for(hexX = 0; hexX < xLimit; ++hexX){
				if(	hexArray[hexX, hexY].GetComponent<ColorSetter>().isSelected == true)
					oldStatus[hexX, hexY] = 1;
				else
					oldStatus[hexX, hexY] = 0;
				oldColor[hexX, hexY] = hexArray[hexX, hexY].GetComponent<ColorSetter>().selectedColor;
			}
			hexX = 0;
		}
		
	}
	
	//after color selection call this method
	public void CheckForColor(int sentColor){
		int hexX = 0;
		int hexY= 0;
		int selection = 0;
		
		//save last move status
		lastColor = currentColor;
		currentColor = sentColor;
		lastScore = currentScore;
		// Picking the same colour again changes nothing, so undo is not armed for it.
		if(currentColor != lastColor){
			canRedo=true;
		}
		SaveLastStatus();

		SaveLastStatus();
		//and check all tiles for new selcections
		for(hexY = 0; hexY < yLimit; ++hexY){
			for(hexX = 0; hexX < xLimit; ++hexX){
				if(hexArray[hexX, hexY].GetComponent<ColorSetter>().isSelected == true){
					hexArray[hexX, hexY].GetComponent<ColorSetter>().selectedColor=sentColor;
					selection ++;
				}
			}
			hexX = 0;
		}
		
		// Each pass grows the region only by tiles next to already-selected ones in scan order, so
		// passes repeat until one selects nothing new; a long winding path of one colour is taken whole.
		do{
			grown = false;
			CalculateEcuations(sentColor);
		}while(grown);
		//and score them
		ScorePoints();
		currentScore = score;
	}
	
	//finds new tiles and select them if they are the same color
	private void CalculateEcuations(int sentColor){
		for (int hexY=0; hexY < yLimit; ++hexY){
			for (int hexIteratorX =0; hexIteratorX < xLimit; ++hexIteratorX){
				if(hexArray[hexIteratorX,hexY].GetComponent<ColorSetter>().isSelected==true){
					if(hexIteratorX%2==0){
						variableX = hexIteratorX;
						variableY = (hexY - 1);
						CheckVariable(variableX, variableY, sentColor);

						variableX = (hexIteratorX + 1);
						variableY = (hexY - 1);
						CheckVariable(variableX, variableY, sentColor);

						variableX = (hexIteratorX + 1);
						variableY = (hexY);
						CheckVariable(variableX, variableY, sentColor);

						variableX = (hexIteratorX);
						variableY = (hexY + 1);
						CheckVariable(variableX, variableY, sentColor);

						variableX = (hexIteratorX - 1);
						variableY = (hexY);
						CheckVariable(variableX, variableY, sentColor);

						variableX = (hexIteratorX - 1);
						variableY = (hexY - 1);
						CheckVariable(variableX, variableY, sentColor);

				}
				if (hexIteratorX % 2 != 0){
					variableX = (hexIteratorX);
					variableY = (hexY - 1);
					CheckVariable(variableX, variableY, sentColor);


					variableX = (hexIteratorX + 1);
					variableY = (hexY);
					CheckVariable(variableX, variableY, sentColor);

					variableX = (hexIteratorX + 1);
					variableY = (hexY + 1);
					CheckVariable(variableX, variableY, sentColor);

					variableX = (hexIteratorX);
					variableY = (hexY + 1);
					CheckVariable(variableX, variableY, sentColor);

					variableX = (hexIteratorX - 1);
					variableY = (hexY + 1);
					CheckVariable(variableX, variableY, sentColor);

					variableX = (hexIteratorX - 1);
					variableY = (hexY);
					CheckVariable(variableX, variableY, sentColor);
				}
					
				}
				
			}
	
		}
		
	}
		
	//it is a start function that only start color checking if variables are in limits
	private void CheckVariable(int varX, int varY, int sentColor){
		// Out-of-board neighbour coordinates are dropped here, so edge tiles need no special case.
		if (varX < xLimit && varY < yLimit && varX >=0 && varY>=0 ){
			if(hexArray[varX,varY].GetComponent<ColorSetter>().selectedColor==sentColor && !hexArray[varX,varY].GetComponent<ColorSetter>().isSelected){
				hexArray[varX,varY].GetComponent<ColorSetter>().isSelected=true;
				grown = true;
			}
		}

	}
	private void ScorePoints(){
		int hexX = 0;
		int hexY= 0;
		int selection = 0;
		
		for(hexY = 0; hexY < yLimit; ++hexY){
			for(hexX = 0; hexX < xLimit; ++hexX){
				if(hexArray[hexX, hexY].GetComponent<ColorSetter>().isSelected == true)
					selection ++;
			}
			hexX = 0;
		}
		
		// A move scores only if the region grew; score stops increasing once it passes maxScore,
		// at most maxScore+1.
		if (selection > lastSelection && score<=maxScore)
			score +=1;		
		lastSelection = selection;
		
		//game ends when all done
		if(selection == (xLimit*yLimit-nullHex)){
			gameOver gameLoop = gameObject.GetComponent<gameOver>();
			gameLoop.gameWon = true;
		}
		
	}
	
	//clean all tiles to start a new game
	public void resetBoard(){
		int hexX = 0;
		for (int hexY=0; hexY < yLimit; ++hexY){
			for (hexX =0; hexX < xLimit; ++hexX){
				if(chalangeMode){
					//random color for chalange mode
					hexArray[hexX,hexY].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[hexX, hexY].GetComponent<ColorSetter>().hexColors.Length);
				}
				//regular random color generation
				else
					hexArray[hexX,hexY].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[hexX, hexY].GetComponent<ColorSetter>().hexColors.Length-1);
				hexArray[hexX, hexY].GetComponent<ColorSetter>().isSelected = false;
			}
			hexX=0;
		}
		//reset all related internal datas
		score= 0;
		lastSelection = 0;
		currentScore = 0;
		lastScore = 0;
		canRedo = false;
		hexArray[0, 0].GetComponent<ColorSetter>().selectedColor=0;
		hexArray[0, 0].GetComponent<ColorSetter>().isSelected=true;
		// the new board has its own blocked tiles, kept off the tiles next to both corners as in Start
		if(chalangeMode){
			hexArray[1, 0].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[1, 0].GetComponent<ColorSetter>().hexColors.Length-1);
			hexArray[0, 1].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[0, 1].GetComponent<ColorSetter>().hexColors.Length-1);
			hexArray[xLimit-2, yLimit-1].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[xLimit-2, yLimit-1].GetComponent<ColorSetter>().hexColors.Length-1);
			hexArray[xLimit-1, yLimit-2].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[xLimit-1, yLimit-2].GetComponent<ColorSetter>().hexColors.Length-1);
			calculateNullHex();
		}
	}
	
	//calculate how many null tiles on map
	private void calculateNullHex(){
		int hexX = 0;
		int hexY = 0;
		nullHex = 0;
		for(hexY = 0; hexY < yLimit; ++hexY){
			for(hexX = 0; hexX < xLimit; ++hexX){
				if(hexArray[hexX,hexY].GetComponent<ColorSetter>().selectedColor == 9)
					nullHex++;
			}
			hexX = 0;
		}
		
	}
}
