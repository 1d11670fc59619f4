// Stand-in for Unity's engine: GameObject, Transform and RectTransform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public sealed class GameObject : Object {
		internal List<Component> comps = new List<Component>();
		internal bool self = true, born, prefab, kept;

		public GameObject(string name, params Type[] components) {
			this.name = name;
			born = !Engine.building;
			Engine.all.Add(this);
			Add(typeof(Transform));
			foreach (Type t in components) Add(t);
		}

		public Transform transform { get { return (Transform)comps[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return self; } }
		public bool activeInHierarchy { get { return self && (transform.p == null || transform.p.go.activeInHierarchy); } }
		internal GameObject Root { get { return transform.p == null ? this : transform.p.go.Root; } }
		internal bool IsPrefab { get { return Root.prefab; } }

		internal IEnumerable<GameObject> Tree() {
			yield return this;
			foreach (Transform k in transform)
				foreach (GameObject g in k.go.Tree()) yield return g;
		}

		internal Component Add(Type t) {
			Component c = (Component)Activator.CreateInstance(t);
			c.go = this;
			if (c is Transform && comps.Count > 0) {
				// Like Unity, adding a RectTransform replaces the Transform.
				((Transform)c).Take(transform);
				comps[0] = c;
				return c;
			}
			comps.Add(c);
			if (c is MonoBehaviour && Engine.Live(this)) Engine.Wake((MonoBehaviour)c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)Add(typeof(T)); }

		public T GetComponent<T>() {
			foreach (Component c in comps) if (c is T) return (T)(object)c;
			return default(T);
		}

		public T[] GetComponents<T>() { return comps.OfType<T>().ToArray(); }

		public T[] GetComponentsInChildren<T>() {
			return Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.comps.OfType<T>()).ToArray();
		}

		public void SetActive(bool value) {
			if (self == value) return;
			List<GameObject> was = Tree().Where(Engine.Live).ToList();
			self = value;
			if (value) {
				foreach (GameObject g in Tree().ToList())
					if (Engine.Live(g)) foreach (MonoBehaviour b in g.comps.OfType<MonoBehaviour>().ToList()) Engine.Wake(b);
			} else {
				foreach (GameObject g in was)
					foreach (MonoBehaviour b in g.comps.OfType<MonoBehaviour>().ToList()) if (b.enabled) Engine.Send(b, "OnDisable");
			}
		}

		// Messages reach disabled components too, but not inactive objects.
		public void SendMessage(string methodName) {
			if (!activeInHierarchy) return;
			bool found = false;
			foreach (MonoBehaviour b in comps.OfType<MonoBehaviour>().ToList()) found |= Engine.Send(b, methodName);
			if (!found) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// A name containing '/' is matched here as a whole name, while Unity treats it as a path
		/// through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) {
			return Engine.all.FirstOrDefault(g => g.name == name && !g.IsPrefab && g.activeInHierarchy);
		}
	}

	// World position is the parents' positions plus localPosition; parents' rotation and scale are ignored.
	public class Transform : Component, IEnumerable {
		[NonSerialized] internal Transform p;
		[NonSerialized] internal List<Transform> kids = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 localEulerAngles { get; set; }

		public Vector3 position {
			get { return p == null ? localPosition : p.position + localPosition; }
			set { localPosition = p == null ? value : value - p.position; }
		}

		public Transform parent { get { return p; } set { SetParent(value); } }

		public void SetParent(Transform parent) {
			Vector3 world = position;
			if (p != null) p.kids.Remove(this);
			p = parent;
			if (p != null) p.kids.Add(this);
			position = world;
		}

		public IEnumerator GetEnumerator() { return kids.ToArray().GetEnumerator(); }

		internal void Take(Transform old) {
			localPosition = old.localPosition;
			localScale = old.localScale;
			localEulerAngles = old.localEulerAngles;
			p = old.p;
			if (p != null) p.kids[p.kids.IndexOf(old)] = this;
			kids = old.kids;
			foreach (Transform k in kids) k.p = this;
		}
	}

	public sealed class RectTransform : Transform {
		public Vector2 anchoredPosition { get; set; }
		public Vector2 sizeDelta { get; set; }
		/// <summary>
		/// Here rect always starts at 0,0 and is as large as sizeDelta. Unity derives rect from the
		/// anchors and pivot, so its origin is usually negative and its size equals sizeDelta only
		/// when the anchors meet.
		/// </summary>
		public Rect rect { get { return new Rect(0, 0, sizeDelta.x, sizeDelta.y); } }
	}
}
