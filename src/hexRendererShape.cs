using UnityEngine;

/// <summary>
/// The shape boards' flood fill, with hexRenderer's rules on a board given by shape: one string a
/// row, top row first, one character a column, '#' a hex and '.' none. Only the shape's cells are
/// made and can join the region.
/// </summary>
public class hexRendererShape : MonoBehaviour {

	public string[] shape;
	public Vector2 startPosition = new Vector2(-2.0f, 2.0f);
	public Vector2 hexScale = new Vector2(1.0f, 1.0f);
	public int score = 0;
	public int maxScore = 20;

	public float xDistance = 0.364f;
	public float yDistance = 0.22f;
	public float verticalDistance = 0.424f;

	private GameObject HEX;
	private GameObject[,] hexArray;
	private int xLimit;
	private int yLimit;
	private int shapeHexes;
	private int lastSelection = 0;
	private bool grown;

	// Neighbour offsets (x, y) by column parity, the same six as hexRenderer's.
	private int[] evenNeighbours = {0,-1, 1,-1, 1,0, 0,1, -1,0, -1,-1};
	private int[] oddNeighbours = {0,-1, 1,0, 1,1, 0,1, -1,1, -1,0};

	void Start () {
		int colorVariable = PlayerPrefs.GetInt("colorScheme", 0);
		int colorBlind = PlayerPrefs.GetInt("colorBlind", 0);
		int drawEdge = PlayerPrefs.GetInt("drawEdges", 1);

		// The same prefab as hexRenderer picks: the reverse scheme swaps the edge and no-edge
		// prefabs, and the colour-blind ones sit two places on.
		if((colorVariable == 0 || colorVariable == 1) && (drawEdge == 0 || drawEdge == 1) && (colorBlind == 0 || colorBlind == 1))
			HEX = gameObject.GetComponent<setOptions>().hexColors[(colorVariable != drawEdge ? 1 : 0) + 2 * colorBlind];

		yLimit = shape.Length;
		xLimit = 0;
		for(int hexY = 0; hexY < yLimit; ++hexY){
			if(shape[hexY].Length > xLimit)
				xLimit = shape[hexY].Length;
		}
		hexArray = new GameObject[xLimit, yLimit];
		for(int hexY = 0; hexY < yLimit; ++hexY){
			for(int hexX = 0; hexX < shape[hexY].Length; ++hexX){
				if(shape[hexY][hexX] != '#')
					continue;
				// Even columns sit higher by yDistance than the odd ones beside them, as on
				// hexRenderer's board.
				float xRender = startPosition.x + hexX * xDistance;
				float yRender = startPosition.y - hexY * verticalDistance - (hexX % 2) * yDistance;
				hexArray[hexX, hexY] = Instantiate(HEX, new Vector2(xRender, yRender), transform.rotation) as GameObject;
				hexArray[hexX, hexY].transform.localScale = hexScale;
				shapeHexes++;
			}
		}
		resetBoard();
	}

	//after color selection call this method
	public void CheckForColor(int sentColor){
		for(int hexY = 0; hexY < yLimit; ++hexY){
			for(int hexX = 0; hexX < xLimit; ++hexX){
				if(hexArray[hexX, hexY] != null && hexArray[hexX, hexY].GetComponent<ColorSetter>().isSelected)
					hexArray[hexX, hexY].GetComponent<ColorSetter>().selectedColor = sentColor;
			}
		}
		// passes repeat until one selects nothing new, so a winding region is taken whole
		do{
			grown = false;
			CalculateEcuations(sentColor);
		}while(grown);
		ScorePoints();
	}

	//finds new tiles and select them if they are the same color
	private void CalculateEcuations(int sentColor){
		for(int hexY = 0; hexY < yLimit; ++hexY){
			for(int hexX = 0; hexX < xLimit; ++hexX){
				if(hexArray[hexX, hexY] == null || !hexArray[hexX, hexY].GetComponent<ColorSetter>().isSelected)
					continue;
				int[] neighbours = hexX % 2 == 0 ? evenNeighbours : oddNeighbours;
				for(int i = 0; i < neighbours.Length; i += 2)
					CheckVariable(hexX + neighbours[i], hexY + neighbours[i + 1], sentColor);
			}
		}
	}

	//cells off the board or outside the shape never join
	private void CheckVariable(int varX, int varY, int sentColor){
		if(varX < xLimit && varY < yLimit && varX >= 0 && varY >= 0 && hexArray[varX, varY] != null){
			if(hexArray[varX, varY].GetComponent<ColorSetter>().selectedColor == sentColor && !hexArray[varX, varY].GetComponent<ColorSetter>().isSelected){
				hexArray[varX, varY].GetComponent<ColorSetter>().isSelected = true;
				grown = true;
			}
		}
	}

	private void ScorePoints(){
		int selection = 0;
		for(int hexY = 0; hexY < yLimit; ++hexY){
			for(int hexX = 0; hexX < xLimit; ++hexX){
				if(hexArray[hexX, hexY] != null && hexArray[hexX, hexY].GetComponent<ColorSetter>().isSelected)
					selection++;
			}
		}
		if(selection > lastSelection && score <= maxScore)
			score += 1;
		lastSelection = selection;

		//game ends when every shape cell is selected
		if(selection == shapeHexes)
			gameObject.GetComponent<gameOverShape>().gameWon = true;
	}

	//new colours, and the region back to the start cell, the first '#' in reading order
	public void resetBoard(){
		GameObject startHex = null;
		for(int hexY = 0; hexY < yLimit; ++hexY){
			for(int hexX = 0; hexX < xLimit; ++hexX){
				if(hexArray[hexX, hexY] == null)
					continue;
				hexArray[hexX, hexY].GetComponent<ColorSetter>().selectedColor = Random.Range(1, hexArray[hexX, hexY].GetComponent<ColorSetter>().hexColors.Length-1);
				hexArray[hexX, hexY].GetComponent<ColorSetter>().isSelected = false;
				if(startHex == null)
					startHex = hexArray[hexX, hexY];
			}
		}
		score = 0;
		lastSelection = 0;
		startHex.GetComponent<ColorSetter>().selectedColor = 0;
		startHex.GetComponent<ColorSetter>().isSelected = true;
	}
}
