/*
 * Pulses an object's scale while enabled, mapping the tween value into a uniform scale each frame.
 */
using UnityEngine;

public class ScaleTween : MonoBehaviour {
	TweenHandler tween = new TweenHandler(2.0f);

	public void Enable() {
		tween.enabled = true;
	}

	public void Disable() {
		tween.enabled = false;
	}

	void Update() {
		if(tween.enabled) {
			// A tween value of 0 gives scale 0.9, and a value of 1 gives 1.1.
			float t = 0.9f + 0.2f * tween.Update();
			transform.localScale = t * Vector3.one;
		}
	}
}
