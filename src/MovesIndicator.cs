/*
 * One move slot in the moves bar, shown as unused, used or current by enabling exactly one of
 * three images. The Flashing type enables none of them. Pressing it asks the game widget to recall
 * the history entry matching its slot id.
 */
using UnityEngine;

public class MovesIndicator : MonoBehaviour {
	public enum Type {
		Unused, Used, Current, Flashing
	}

	public UnityEngine.UI.Image unused;
	public UnityEngine.UI.Image used;
	public UnityEngine.UI.Image current;

	/// <summary>
	/// The id stays -1 until MovesWidget assigns the slot index.
	/// </summary>
	int id = -1;

	public void SetId(int id) {
		this.id = id;
	}

	public void SetType(Type type) {
		unused.enabled = type == Type.Unused;
		used.enabled = type == Type.Used;
		current.enabled = type == Type.Current;
	}

	public void MsgPressed() {
		// The game widget is looked up by object name on each press, so it must be named exactly
		// "GameWidget".
		GameObject.Find("GameWidget").GetComponent<GameWidget>().RecallFromHistory(id);
		AudioController.Play(AudioController.Audio.SFX_BUTTON);
	}
}
