/*
 * Drives one level-select button: it shows the level's label or a lock image, and can pulse when
 * it is the current level. It reports presses back through a callback with its own index.
 * Initialize must run before any press reaches MsgPressed.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class LevelWidget : MonoBehaviour {

	public Text text;
	public ScaleTween scaleTween;
	public Image locked;

	int index = -1;
	Action<int> onPressed;
	bool isLocked;

	public void Initialize(int index, Action<int> onPressed, string name, bool isCurrent, bool isLocked) {		
		this.index = index;
		this.onPressed = onPressed;
		// A null name falls back to the one-based index, so index 0 shows "1".
		text.text = name == null ? (index+1).ToString() : name;

		if(isCurrent) {
			scaleTween.Enable();
		}

		this.isLocked = isLocked;
		// The lock is switched off first, so only the isLocked argument decides whether it shows.
		locked.enabled = false;
		if(isLocked) {
			locked.enabled = true;
			text.enabled = false;
		}
	}

	public void MsgPressed() {
		// Locked widgets swallow presses, and the callback is never called for them.
		if(isLocked) return;

		onPressed(index);
	}

	public void Update() {

	}
}
