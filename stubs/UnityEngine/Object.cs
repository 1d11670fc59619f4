// Stand-in for Unity's engine: Object, Component, Behaviour and MonoBehaviour.
using System;

namespace UnityEngine {
	public class Object {
		[NonSerialized] internal bool dead;
		string n;

		public virtual string name { get { return n; } set { n = value; } }

		// A destroyed object counts as null, as in Unity.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.dead; }
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || (!a && !b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Engine.Destroy(obj); }

		public static void DontDestroyOnLoad(Object target) {
			GameObject g = target as GameObject ?? (target as Component).gameObject;
			// For a child, this stub keeps the child's root; Unity applies DontDestroyOnLoad only
			// to root objects and warns for any other.
			g.Root.kept = true;
		}

		public static T Instantiate<T>(T original) where T : Object { return Engine.Clone(original, null); }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			// The rotation argument is ignored here, while Unity gives the copy that rotation.
			return Engine.Clone(original, position);
		}
	}

	public class Component : Object {
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
		public void SendMessage(string methodName) { go.SendMessage(methodName); }
	}

	public class Behaviour : Component {
		bool on = true;

		public bool enabled {
			get { return on; }
			set {
				if (on == value) return;
				on = value;
				if (this is MonoBehaviour && Engine.Live(go)) Engine.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		[NonSerialized] internal bool awoken, started;

		public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time, 0); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.Schedule(this, methodName, time, repeatRate); }
		public void CancelInvoke(string methodName = null) {
			Engine.calls.RemoveAll(c => c.b == (object)this && (methodName == null || c.m == methodName));
		}
	}
}
