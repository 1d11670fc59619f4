/*
 * Fades a CanvasGroup's alpha through a FadeHandler at speed 4, so each fade takes a quarter
 * second. It starts fully transparent, and Show and Hide return early when the visible flag
 * already matches, so a running fade is not restarted.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeCanvasGroup : MonoBehaviour {
  bool visible=false;
  FadeHandler fade = new FadeHandler(4, 4);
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
    CanvasGroup cg = GetComponent<CanvasGroup>();
    cg.alpha=val;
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
