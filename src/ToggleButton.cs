/*
 * Forwards a click as a named message to another object, plays a click sound and swaps between on
 * and off sprites.
 */
using UnityEngine;

public class ToggleButton : MonoBehaviour {
	public Sprite SpriteOff;
	public Sprite SpriteOn;
	public GameObject MessageHandler;
	public string Message;

	void OnMouseDown()
	{
		MessageHandler.SendMessage(Message);
		AudioController.Play(AudioController.Audio.SFX_BUTTON);
	}

	public void Enable(bool enable)
	{
		GetComponent<Fader>().Enable(enable);
		GetComponent<Collider2D>().enabled = enable;
	}

	public void Toggle(bool on)
	{
		GetComponent<SpriteRenderer>().sprite = on ? SpriteOn : SpriteOff;
	}
}
