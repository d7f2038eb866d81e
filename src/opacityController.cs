using UnityEngine;

/// <summary>
/// Fades the TextMesh on its object toward targetOpacity at speed per second, once waitTime
/// seconds have passed.
/// </summary>
public class opacityController : MonoBehaviour {

	public float speed = 1f;
	public float targetOpacity = 1f;
	public float waitTime;

	void Update () {
		if (waitTime > 0f) {
			waitTime -= Time.deltaTime;
			return;
		}
		Color textColor = GetComponent<TextMesh> ().color;
		float step = speed * Time.deltaTime;
		if (textColor.a < targetOpacity) {
			textColor.a += step;
			if (textColor.a > targetOpacity)
				textColor.a = targetOpacity;
		} else if (textColor.a > targetOpacity) {
			textColor.a -= step;
			if (textColor.a < targetOpacity)
				textColor.a = targetOpacity;
		}
		GetComponent<TextMesh> ().color = textColor;
	}
}
