/*
 * Swaps tutorial captions as the region grows, reading lastSelection from the hexRendererTutorial
 * on the same object.
 */
using UnityEngine;

public class tutorialTextScript : MonoBehaviour {

	public GameObject text01;
	public GameObject text02;

	public void setNextText(){
		int lastSelection = gameObject.GetComponent<hexRendererTutorial> ().lastSelection;
		// Above 1, the first pick absorbed a hex. A jump straight to 4 or more runs both blocks in
		// one call, so text02 ends with a target opacity of 0.
		if (lastSelection > 1) {
			text01.GetComponent<opacityController> ().speed = 10f;
			text01.GetComponent<opacityController> ().targetOpacity = 0f;
			text02.GetComponent<opacityController> ().targetOpacity = 1f;
			text02.GetComponent<opacityController> ().waitTime = 1.5f;
		}
		if (lastSelection >= 4) {
			text02.GetComponent<opacityController> ().speed = 10f;
			text02.GetComponent<opacityController> ().targetOpacity = 0f;
		}
	}
}
