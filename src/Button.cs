/*
 * On a mouse press, calls the method named by Message on MessageHandler and plays the button
 * sound. Enable fades the object through whichever fade component it carries and switches its
 * input on or off to match.
 */
using UnityEngine;

public class Button : MonoBehaviour {
	public GameObject MessageHandler;
	public string Message;

	void OnMouseDown(){
		MessageHandler.SendMessage(Message);
    AudioController.Play(AudioController.Audio.SFX_BUTTON);
	}

	public void Enable(bool enable){
		if(this.GetComponent<Fader>()!=null){
			this.GetComponent<Fader>().Enable(enable);
			this.GetComponent<Collider>().enabled=enable;
		}
    if(this.GetComponent<FadeCanvasGroup>()!=null){
      this.GetComponent<FadeCanvasGroup>().Enable(enable);
      this.GetComponent<CanvasGroup>().interactable = enable;
    }
	}
}
