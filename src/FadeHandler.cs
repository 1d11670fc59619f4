/*
 * Produces a fading value. Show and Hide reset time to 0 and pick the in or out speed, and each
 * Update advances time by deltaTime × speed and lerps. At speed 4 a fade therefore finishes in
 * 0.25 s, while Start jumps straight to its value by setting time to 1.
 */
using UnityEngine;

public class FadeHandler {

  public float from = 0;
  public float to = 0;
  public float time = 0;
  public float speedin;
  public float speedout;
  public float speed;

  public FadeHandler(float speedin = 1.0f, float speedout = 1.0f){
    speed = 1;
    this.speedin = speedin;
    this.speedout = speedout;
  }

  public void SetSpeed(float speedin = 1.0f, float speedout = 1.0f){
    speed = 1;
    this.speedin = speedin;
    this.speedout = speedout;
  }

  public void Start(float val){
    from = 0.0f;
    to = val;
    time = 1.0f;
  }

  public void Show(float val){
    from = 0.0f;
    to=val;
    time = 0.0f;
    speed = speedin;
  }

  public void Hide(float val){
    from = val;
    to = 0.0f;
    time = 0.0f;
    speed = speedout;
  }

  //return value is opacity/volume [0,1]
  public float Update(){
    time += Time.deltaTime * speed;
    // Mathf.Lerp clamps time to [0,1], so once time passes 1 the result stays at to even as time
    // keeps growing.
    return Mathf.Lerp(from, to, time);
  }
}
