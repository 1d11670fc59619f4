/*
 * Sizes this UI element to fill half the vertical space the target leaves on the screen, but no
 * less than minHeight. It is applied once at start in builds and every frame in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SetUIHeight : MonoBehaviour {
	public RectTransform screen;
	public RectTransform target;
	public float minHeight;

	void Start() {
		SetHeight();
	}

	void Update() {
		if(Application.isEditor) {
			SetHeight();
		}
	}

	void SetHeight() {
		var rt = GetComponent<RectTransform>();
		var size = rt.rect.size;
		// A 1920-tall screen and a 1280-tall target give 320, raised to minHeight if that is
		// larger.
		size.y = Mathf.Max((screen.rect.size.y - target.rect.size.y) / 2, minHeight);
		rt.sizeDelta = size;
	}
}
