/*
 * Builds a grid of Square copies at start that works as a move counter. setScore marks the cell
 * for the current score with color 1, and resetScore sets every cell back to color 0.
 */
using UnityEngine;

public class scoreRendererShape : MonoBehaviour {

	public GameObject Square;
	GameObject[] scoreArray;
	public Vector2 startPosition = new Vector2(-1.575f,4.0f);
	public int scoreLimit = 20;
	float xDistance = 0.35f;
	float yDistance = 0.27f;
	public int yLimit = 2;
	public int xLimit = 10;

	float xRender;
	float yRender;

	int score;

	void Start () {
		// The loops fill yLimit times xLimit cells, which is 20 with the defaults, so scoreLimit
		// must be at least that product.
		scoreArray = new GameObject[scoreLimit];
		int x = 0;
		int y = 0;
		int arrayIndex = 0;

		xRender = startPosition.x;
		yRender = startPosition.y;
		while(y<yLimit){
			while(x<xLimit){
				// Cells go left to right by xDistance, and each new row restarts at
				// startPosition.x and moves down by yDistance.
				scoreArray[arrayIndex] = Instantiate(Square, new Vector2(xRender,yRender), transform.rotation);
				xRender += xDistance;
				scoreArray[arrayIndex].GetComponent<ColorSetter>().selectedColor = 0;
				arrayIndex++;
				x++;
			}
			xRender = startPosition.x;
			yRender = yRender-yDistance;
			x=0;
			y++;
		}
	}

	public void setScore(){
		score = gameObject.GetComponent<hexRendererShape>().score;
		// A score of n marks index n-1, so the score must be from 1 to scoreLimit when this is
		// called.
		scoreArray[score-1].GetComponent<ColorSetter>().selectedColor = 1;
	}

	public void resetScore(){
		int x = 0;
		int y = 0;
		int arrayIndex = 0;
		
		while(y<yLimit){
			while(x<xLimit){
				scoreArray[arrayIndex].GetComponent<ColorSetter>().selectedColor = 0;
				arrayIndex++;
				x++;
			}
			x=0;
			y++;
		}
	}

}
