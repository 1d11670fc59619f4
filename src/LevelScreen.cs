/*
 * Builds the level-select list when the screen wakes, creating one widget per level in the
 * sequence. Levels past the saved maximum are locked, one widget is highlighted, and the list is
 * scrolled toward it. Pressing an unlocked widget saves its index as the current level and loads
 * the game scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelScreen : MonoBehaviour {
	public GameObject levelWidgetPrefab;
	public RectTransform levelWidgetContainer;
	public ScrollRect scrollRect;

	public void Awake() {
		var currentLevel = PersistenceManager.GetMaxLevel();
		var maxLevel = PersistenceManager.GetMaxLevel();
		var levels = LevelSequence.GetInstance().levels;
		GameObject current = null;

		for(int i=0; i<levels.Count; i++) {
			var widget = Instantiate(levelWidgetPrefab);
			widget.GetComponent<LevelWidget>().Initialize(
				i,
				LoadLevel,
				(i+1).ToString(),
				i == currentLevel,
				i > maxLevel
			);
			// Scale is reset after parenting because SetParent keeps the world transform by
			// default, which can leave a canvas-scaled widget at the wrong size.
			widget.transform.SetParent(levelWidgetContainer);
			widget.transform.localScale = Vector3.one;
			// Instantiate adds a clone suffix to the name, so the prefab's name is copied back.
			widget.name = levelWidgetPrefab.name;

			if(i == currentLevel) {
				current = widget;
			}
		}

		if(current != null) {
			// Layout is forced to update first so the container's position reflects every widget
			// just added before it is overwritten.
			Canvas.ForceUpdateCanvases();

			var scrollPosition = levelWidgetContainer.anchoredPosition;
			// Integer division groups indices in sixes, for example index 40 gives 40/6=6, then
			// 600-300=300, while any index below 12 gives 0.
			scrollPosition.y = Mathf.Max(currentLevel/6*100 - 300, 0);
			levelWidgetContainer.anchoredPosition = scrollPosition;
		}
	}

	void LoadLevel(int index) {
		PersistenceManager.SetCurrentLevel(index);
		Application.LoadLevel("Game");
	}

	public void MsgBackPressed() {
		Application.LoadLevel("Menu");
	}
}
