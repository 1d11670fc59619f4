/*
 * Pulses the object's scale by adding curve(time × scaleX) × scaleY to every axis, and wraps time
 * every interval seconds. The scale and position saved on enable are restored on disable. When
 * once is set, the component turns itself off after one cycle.
 */
using UnityEngine;

public class CurvedAnimation : MonoBehaviour {

	public AnimationCurve curve = new AnimationCurve();
  public float scaleY = 0.2f;
  public float scaleX = 1.0f;
  public float interval = 5;
  public bool once = false;
  private float time = 0;

  private Vector3 originalPos;
  private Vector3 originalScale;

  void OnEnable() {
    originalPos = this.transform.position;
    originalScale = this.transform.localScale;
  }

  void OnDisable() {
    this.transform.position = originalPos;
    this.transform.localScale = originalScale;
  }

  void Update(){
    time += Time.deltaTime;
    Vector3 newScale = originalScale;
    // For example, a curve value of 0.5 with scaleY 0.2 adds 0.1 to each axis.
    newScale += Vector3.one * scaleY * curve.Evaluate(time * scaleX);
    this.transform.localScale = newScale;

    if(time > interval){
      time = 0;
      if(once){
        this.enabled = false;
      }
    }
  }

}
