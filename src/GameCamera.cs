using UnityEngine;

public class GameCamera : MonoBehaviour {
  /// <summary>
  /// Same margin as CanvasScalerUtil.MARGIN_X; keep them equal.
  /// </summary>
  public const float MARGIN_X = 0.8f;
  public bool isMenu;

  // Use this for initialization
  void Awake () {

  }
}
