using UnityEngine;

public class CanvasAccessor : MonoBehaviour {
  /// <summary>
  /// Holds whichever canvas woke last; overwritten on each scene load.
  /// </summary>
  static public GameObject canvas;

	// Use this for initialization
	void Awake () {
    canvas = this.gameObject;
	}
}
