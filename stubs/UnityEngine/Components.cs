// Stand-in for Unity's engine: the built-in components and assets that the scripts use.
using System;
using System.Linq;

namespace UnityEngine {
	// Always projects orthographically; orthographic is only stored.
	public sealed class Camera : Behaviour {
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>
		/// Unity returns the first enabled camera tagged MainCamera; this stub ignores tags and
		/// takes any enabled camera on an active object.
		/// </summary>
		public static Camera main {
			get {
				return Engine.all.Where(g => !g.IsPrefab && g.activeInHierarchy)
					.SelectMany(g => g.comps.OfType<Camera>()).FirstOrDefault(c => c.enabled);
			}
		}

		// Orthographic: the screen spans 2 * orthographicSize in height around the camera.
		public Vector3 ScreenToWorldPoint(Vector3 s) {
			// Camera rotation is ignored, and s.z is added to the camera's z rather than measured
			// along its forward axis as in Unity.
			Vector3 p = transform.position;
			return new Vector3(p.x + (s.x / Screen.width * 2 - 1) * orthographicSize * aspect,
				p.y + (s.y / Screen.height * 2 - 1) * orthographicSize, p.z + s.z);
		}
	}

	public sealed class Mesh : Object {
		public Vector3[] vertices;
		public Vector2[] uv;
		public int[] triangles;

		public void RecalculateNormals() { }
	}

	public sealed class MeshFilter : Component {
		public Mesh mesh;
	}

	public class Renderer : Component {
		Material mat;
		[NonSerialized] bool own;

		// The first get gives this renderer its own copy, as in Unity.
		public Material material {
			get {
				if (!own) {
					mat = mat == null ? new Material() : new Material(mat);
					own = true;
				}
				return mat;
			}
		}
	}

	public sealed class MeshRenderer : Renderer { }

	public sealed class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public sealed class Sprite : Object { }

	public sealed class Material : Object {
		public Color color = new Color(1, 1, 1, 1);
		public Shader shader;

		internal Material() { }

		internal Material(Material source) {
			name = source.name;
			color = source.color;
			shader = source.shader;
		}
	}

	public sealed class Shader : Object {
		/// <summary>
		/// Always returns a new shader, where Unity gives null for a name it cannot find.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public sealed class TextMesh : Component {
		public string text = "";
		public int fontSize;
		public Color color = new Color(1, 1, 1, 1);
	}

	public sealed class LineRenderer : Renderer {
		public Color startColor, endColor;
		public Vector3[] positions = new Vector3[0];
		public bool useWorldSpace = true;

		public void SetVertexCount(int count) { Array.Resize(ref positions, count); }
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }

		public void SetColors(Color start, Color end) {
			startColor = start;
			endColor = end;
		}
	}

	public class Collider : Component {
		public bool enabled { get; set; } = true;
	}

	public sealed class MeshCollider : Collider {
		public Mesh sharedMesh;
	}

	public class Collider2D : Behaviour { }

	public sealed class AudioSource : Behaviour {
		public float volume { get; set; } = 1;

		public void Play() {
			Console.WriteLine("Audio: " + name + " source " + Array.IndexOf(gameObject.GetComponents<AudioSource>(), this) + " plays");
		}
	}

	// Only curves without keys are made, and those evaluate to 0.
	public sealed class AnimationCurve {
		public float Evaluate(float time) { return 0; }
	}

	public sealed class CanvasGroup : Behaviour {
		public float alpha { get; set; } = 1;
		public bool interactable { get; set; } = true;
	}

	public sealed class Canvas : Behaviour {
		public static void ForceUpdateCanvases() { }
	}

	public sealed class HeaderAttribute : Attribute {
		public HeaderAttribute(string header) { }
	}

	public sealed class ExecuteInEditMode : Attribute { }

	// The Android bridge: each call is printed.
	public class AndroidJavaObject : IDisposable {
		internal string id;

		internal AndroidJavaObject(string id) { this.id = id; }

		// No Java VM here, so there is no reference to release.
		public void Dispose() { }

		public T Call<T>(string methodName, params object[] args) {
			Console.WriteLine("Android: " + id + "." + methodName + "(" + string.Join(", ", args) + ")");
			// Gives default(T) instead of a result from Java.
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }

		public T GetStatic<T>(string fieldName) {
			Console.WriteLine("Android: " + id + "." + fieldName);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(fieldName) : default(T);
		}
	}
}
