// Stand-in for Unity's engine: the UnityEngine.UI components that the scripts use.
namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text { get; set; } = "";
	}

	public class Image : MonoBehaviour { }

	public class ScrollRect : MonoBehaviour { }

	public class CanvasScaler : MonoBehaviour {
		float scale = 1;

		// Sizes the canvas' RectTransform to the screen in UI units, as Unity lays out a canvas.
		public float scaleFactor {
			get { return scale; }
			set {
				scale = value;
				RectTransform rt = GetComponent<RectTransform>();
				if (rt != null) rt.sizeDelta = new Vector2(Screen.width / value, Screen.height / value);
			}
		}
	}
}
