/*
 * At start, turns shadow casting on for this object's renderers and sets whether the sprite
 * receives shadows from recieveShadows.
 */
using UnityEngine;

public class SpriteShadow : MonoBehaviour {
	public bool recieveShadows = false;
	public bool castShadows = true;
	
	// Use this for initialization
	void Start () {
		gameObject.GetComponent<SpriteRenderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
		gameObject.GetComponent<SpriteRenderer>().receiveShadows = recieveShadows;
		gameObject.GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
	}
}
