/*
 * Sizes the UI canvas and the main camera against a 640×1136 reference, and reruns every frame in
 * the editor.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class CanvasScalerUtil : MonoBehaviour {

  public const float MARGIN_X = 0.8f;
  public float width = 640;
  public float height = 1136;

	// Use this for initialization
	void Awake () {
    UpdateScale();
	}

  void Update(){
    if(Application.isEditor){
      UpdateScale();
    }
  }

  void UpdateScale (){
    float val = 1;

    // A screen wider than the reference (aspect above about 0.563) scales by height, and any other
    // scales by width. For example, 1080×1920 (0.5625) gives 1080/640 = 1.6875.
    if(Camera.main.aspect > width / height){
      val = Screen.height / height;
    }else{
      val = Screen.width / width;
    }

    GetComponent<CanvasScaler>().scaleFactor = val;

    float myposx = 5;
    float myposy = 6;

    Camera.main.transform.position = new Vector3(myposx, myposy, -10);

    float vh = height / width;


    // Narrow screens get a half-width of myposx + MARGIN_X = 5.8 units. Wide screens keep the
    // reference half-height, 5.8 × 1136/640 ≈ 10.3.
    if(Camera.main.aspect > width/height){
      Camera.main.orthographicSize = vh * (myposx + MARGIN_X);
    }else{
      Camera.main.orthographicSize = (myposx + MARGIN_X) / Camera.main.aspect;
    }

  }
}
