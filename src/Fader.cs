/*
 * Applies the same visible-flag fade as FadeCanvasGroup to the alpha of the Renderer's material
 * color. Awake leaves the object transparent, and each fade takes 0.25 s at speed 4.
 */
using UnityEngine;

public class Fader : MonoBehaviour {
  
  bool visible=false;
  FadeHandler fade = new FadeHandler(4,4);

  // Use this for initialization
  void Awake () {
    fade.Start(0.0f);
    SetAlpha(0.0f);
    visible=false;
  }

  void Start () {

  }

  void Update () {
    SetAlpha(fade.Update());
  }
  
  void SetAlpha(float val){
    // Color is a struct, so the modified copy has to be assigned back for the alpha change to take
    // effect.
    Color c = GetComponent<Renderer>().material.color;
    c.a = val;
    GetComponent<Renderer>().material.color = c;
  }

  void Show(){
    if(visible){
      return;
    }
    fade.Show(1);
    visible=true;
  }
  
  void Hide(){
    if(!visible){
      return;
    }
    fade.Hide(1);
    visible=false;
  }

  public void Enable(bool enable){
    if(enable){
      Show();
    } else {
      Hide();
    }
  }
}
