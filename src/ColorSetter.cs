/*
 * Every frame, sets this object's SpriteRenderer sprite to hexColors at index selectedColor.
 */
using UnityEngine;

public class ColorSetter : MonoBehaviour {
	public Sprite[] hexColors;
	public bool isSelected;
	public bool isSelected2;
	public int selectedColor;
	
	void Update (){
		gameObject.GetComponent<SpriteRenderer>().sprite = hexColors[selectedColor];
	}
}
