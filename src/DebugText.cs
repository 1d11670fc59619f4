/*
 * Any code can post a string through the static SetText. Update copies it into the Text only when
 * a new value has been flagged.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugText : MonoBehaviour {

  public Text text;
  static string debugText;
  static bool debugTextChanged;

	void Awake () {
    Destroy(gameObject);
	}

  void Update(){
    if(debugTextChanged){
      text.text=debugText;
      debugTextChanged=false;
    }
  }

  static public void SetText(string text){
    debugText = text;
    debugTextChanged = true;
  }
}
