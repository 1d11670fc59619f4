using UnityEngine;

/// <summary>
/// The background grid; fades in and out through its Fader.
/// </summary>
public class Grid : MonoBehaviour {

	public void Show() {
		GetComponent<Fader>().Enable(true);
	}

	public void Hide() {
		GetComponent<Fader>().Enable(false);
	}
}
