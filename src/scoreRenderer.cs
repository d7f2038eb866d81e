/*
 * Builds a bar of Square cells, xLimit per row over yLimit rows, all starting with selectedColor
 * 0. setScore lights the cell for hexRenderer's current score. redoScore clears the cell just
 * above the score after a lower score is restored. resetScore turns every cell back to 0.
 */
using UnityEngine;

public class scoreRenderer : MonoBehaviour {
	//Score Bar
	public Vector2 startPosition = new Vector2(-1.575f, 4.0f);	
	public GameObject Square;	
	/// <summary>
	/// scoreArray has scoreLimit slots but Start fills xLimit * yLimit of them, so these must
	/// agree; the defaults give 10 * 2 = 20.
	/// </summary>
	public int scoreLimit = 20;
	private int score = 0;
	
	public float xDistance = 0.35f;
	public float yDistance = 0.27f;
	
	
	public int yLimit = 2;
	public int xLimit = 10;
	
	private GameObject[] scoreArray;
	private float xRender;
	private float yRender;

	// Use this for initialization
	void Start () {
		//Render Score Bar
		scoreArray = new GameObject[scoreLimit];
		int hexX = 0;
		int hexY = 0;
		int loopsInsideLoop = 0;
		xRender = startPosition.x;
		yRender = startPosition.y;
		
		for(hexY = 0; hexY < yLimit; ++hexY){
			for(hexX = 0; hexX < xLimit; ++hexX){

				scoreArray[loopsInsideLoop] = Instantiate(Square, new Vector2(xRender, yRender), transform.rotation) as GameObject;
				xRender += xDistance;
				scoreArray[loopsInsideLoop].GetComponent<ColorSetter>().selectedColor = 0;			
				loopsInsideLoop++;
			}
			xRender = startPosition.x;
			yRender -= yDistance;
			hexX = 0;
		}	
	}
	
	public void setScore(){
		
		score = gameObject.GetComponent<hexRenderer>().score;
		// Score 1 lights index 0, so a score of 0 or one above scoreLimit has no cell.
		scoreArray[score-1].GetComponent<ColorSetter>().selectedColor=1;
		
	}
	public void redoScore(){
		score = gameObject.GetComponent<hexRenderer>().score;
		// After score falls from 4 back to 3, this clears index 3, the cell that setScore lit for
		// score 4.
		scoreArray[score].GetComponent<ColorSetter>().selectedColor=0;
		
	}
	
	public void resetScore(){
		int hexX = 0;
		int hexY = 0;
		int loopsInsideLoop = 0;
		for(hexY = 0; hexY < yLimit; ++hexY){
			for(hexX = 0; hexX < xLimit; ++hexX){
				scoreArray[loopsInsideLoop].GetComponent<ColorSetter>().selectedColor = 0;	
				loopsInsideLoop++;
			}
			hexX = 0;
		}
	}
	
	
}
