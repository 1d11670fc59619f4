// Stand-in for Unity's engine: the host side that builds scenes and runs frames by Unity's rules.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal class Call {
			public MonoBehaviour b;
			public string m;
			public double due;
			public float rate;
		}

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal static readonly List<Call> calls = new List<Call>();
		internal static bool building;
		internal static string load;
		static long frame;

		/// <summary>
		/// Each frame moves the clock by exactly 0.02 seconds, so frame 50 gives Time.time 1.0;
		/// Unity's clock follows the real, varying frame rate.
		/// </summary>
		static double Now { get { return frame * 0.02; } }

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		public static GameObject Prefab(string name) { return new GameObject(name) { prefab = true }; }

		public static IEnumerable<GameObject> Objects { get { return all.Where(g => !g.IsPrefab).ToList(); } }

		public static void Frame() {
			frame++;
			Time.time = (float)Now;
			Input.now = Input.next;
			Input.next = new HashSet<KeyCode>();
			List<MonoBehaviour> bs = all.Where(Live).SelectMany(g => g.comps.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in bs) {
				if (Runs(b) && !b.started) {
					b.started = true;
					Send(b, "Start");
				}
			}
			foreach (MonoBehaviour b in bs) if (Runs(b) && b.started) Send(b, "Update");
			foreach (Call c in calls.Where(c => c.due <= Now + 1e-6).OrderBy(c => c.due).ToList()) {
				if (!calls.Contains(c)) continue;
				if (c.rate > 0 && c.b) c.due += c.rate;
				else calls.Remove(c);
				if (c.b && !Send(c.b, c.m)) Debug.LogError("Trying to Invoke method: " + c.b.GetType().Name + "." + c.m + " couldn't be called.");
			}
			Flush();
			Input.now.Clear();
			if (load != null) {
				Load();
				Flush();
			}
		}

		public static void Run(float seconds) {
			int n = (int)Math.Ceiling(seconds / Time.deltaTime - 1e-4);
			for (int i = 0; i < n; i++) Frame();
		}

		public static void Reset() {
			foreach (GameObject g in all.ToList()) Kill(g, false);
			doomed.Clear();
			calls.Clear();
			load = null;
			frame = 0;
			Time.time = 0;
			Input.now.Clear();
			Input.next.Clear();
			Input.mousePosition = new Vector3(0, 0, 0);
		}

		internal static bool Live(GameObject g) { return g && g.born && !g.IsPrefab && g.activeInHierarchy; }

		static bool Runs(MonoBehaviour b) { return b && b.enabled && Live(b.go); }

		// Finds a parameterless method by name, private and base-class ones included; returns false if there is none.
		internal static bool Send(Component target, string name) {
			Type type = target.GetType();
			Dictionary<string, MethodInfo> known;
			if (!methods.TryGetValue(type, out known)) methods[type] = known = new Dictionary<string, MethodInfo>();
			MethodInfo m;
			if (!known.TryGetValue(name, out m)) {
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				known[name] = m;
			}
			if (m == null) return false;
			try {
				m.Invoke(target, null);
			} catch (TargetInvocationException e) {
				// Like Unity, an exception in a script is logged and the frame goes on.
				Debug.LogError(e.InnerException);
			}
			return true;
		}

		internal static void Wake(MonoBehaviour b) {
			if (!b.awoken) {
				b.awoken = true;
				Send(b, "Awake");
			}
			if (b && b.enabled && Live(b.go)) Send(b, "OnEnable");
		}

		static void WakeAll(List<GameObject> made) {
			foreach (GameObject g in made) {
				g.born = true;
			}
			foreach (GameObject g in made) {
				if (!Live(g)) continue;
				foreach (MonoBehaviour b in g.comps.OfType<MonoBehaviour>().ToList()) if (!b.awoken) Wake(b);
			}
		}

		internal static void Schedule(MonoBehaviour b, string m, float delay, float rate) {
			calls.Add(new Call { b = b, m = m, due = Now + delay, rate = rate });
		}

		internal static void Destroy(Object obj) {
			if (obj) doomed.Add(obj);
		}

		static void Flush() {
			List<Object> list = doomed.ToList();
			doomed.Clear();
			foreach (Object o in list) {
				if (!o) continue;
				if (o is GameObject) {
					Kill((GameObject)o, true);
				} else {
					Component c = (Component)o;
					// A destroyed component is only marked and removed here. Unlike Unity, a
					// destroyed script gets neither OnDisable nor OnDestroy.
					c.dead = true;
					c.go.comps.Remove(c);
				}
			}
		}

		static void Kill(GameObject root, bool messages) {
			foreach (GameObject g in root.Tree().ToList()) {
				if (messages && Live(g))
					foreach (MonoBehaviour b in g.comps.OfType<MonoBehaviour>()) if (b.enabled) Send(b, "OnDisable");
				// Unlike Unity, the scripts of destroyed objects never get OnDestroy; they get
				// OnDisable at most.
				g.dead = true;
				foreach (Component c in g.comps) c.dead = true;
				all.Remove(g);
			}
			Transform p = root.transform.p;
			if (!ReferenceEquals(p, null)) p.kids.Remove(root.transform);
		}

		static void Load() {
			string name = load;
			load = null;
			Action build;
			if (!scenes.TryGetValue(name, out build)) {
				Debug.LogError("Scene '" + name + "' couldn't be loaded.");
				return;
			}
			foreach (GameObject g in all.Where(g => !g.Root.kept && ReferenceEquals(g.transform.p, null)).ToList()) Kill(g, true);
			int first = all.Count;
			building = true;
			try {
				build();
			} finally {
				building = false;
			}
			WakeAll(all.Skip(first).ToList());
		}

		// Instantiate: copies the hierarchy, makes fresh components, copies their serialized fields
		// and points references to parts of the original at the matching parts of the copy.
		internal static T Clone<T>(T original, Vector3? position) where T : Object {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject src = original as GameObject ?? (original as Component).go;
			GameObject root = Copy(src, map);
			foreach (KeyValuePair<Object, Object> kv in map)
				if (kv.Key is Component) CopyFields((Component)kv.Key, (Component)kv.Value, map);
			root.name = src.name + "(Clone)";
			root.transform.position = position ?? src.transform.position;
			if (!building) WakeAll(root.Tree().ToList());
			return (T)map[original];
		}

		static GameObject Copy(GameObject src, Dictionary<Object, Object> map) {
			GameObject g = new GameObject(src.name) { born = false, self = src.self };
			map[src] = g;
			foreach (Component c in src.comps) map[c] = g.Add(c.GetType());
			foreach (Transform k in src.transform) {
				Transform t = Copy(k.go, map).transform;
				t.p = g.transform;
				g.transform.kids.Add(t);
			}
			return g;
		}

		// Like Unity's serialization: public fields of scripts and the engine components' own state,
		// not [NonSerialized], readonly or plain class fields.
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map) {
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v;
					if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || !(f.IsPublic || t.Assembly == typeof(Engine).Assembly)) continue;
					if (Dup(f.GetValue(from), map, out v)) f.SetValue(to, v);
				}
			}
		}

		static bool Dup(object v, Dictionary<Object, Object> map, out object r) {
			r = v;
			object x;
			if (v is Object) {
				Object o;
				if (map.TryGetValue((Object)v, out o)) r = o;
			} else if (v is Array && ((Array)v).Rank == 1) {
				Array a = (Array)((Array)v).Clone();
				for (int i = 0; i < a.Length; i++) {
					Dup(a.GetValue(i), map, out x);
					a.SetValue(x, i);
				}
				r = a;
			} else if (v is IList && v.GetType().IsGenericType) {
				IList l = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in (IList)v) {
					Dup(e, map, out x);
					l.Add(x);
				}
				r = l;
			} else {
				return v == null || v is string || v.GetType().IsValueType;
			}
			return true;
		}
	}
}
