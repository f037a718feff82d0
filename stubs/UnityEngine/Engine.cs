// Stand-in for Unity's player loop, which Unity itself runs and no script can reach. It is not Unity's
// surface: it gives the host what Unity's player does, building a scene, stepping a frame, making
// prefabs and delivering what the ball touched, and runs Awake, Start, Update, Invoke, coroutines,
// Destroy and scene loads as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		sealed class Invocation { public MonoBehaviour owner; public string method; public double due; }
		sealed class Routine { public MonoBehaviour owner; public IEnumerator body; public double due; public int frame; public bool stopped; }
		sealed class Pending { public GameObject target; public double due; }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Pending> destroys = new List<Pending>();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static bool building;
		static int? sceneToLoad;
		internal static double now;

		internal static IEnumerable<GameObject> Live() { return objects.Where(o => !o.destroyed && !o.asset).ToArray(); }

		internal static void Register(GameObject go) { objects.Add(go); }

		/// <summary>Makes an asset: it and the objects parented under it stay out of the scene until instantiated.</summary>
		public static GameObject MakePrefab(string name)
		{
			var go = new GameObject(name);
			MarkAsset(go);
			return go;
		}

		internal static void MarkAsset(GameObject go)
		{
			go.asset = true;
			foreach (Transform child in go.transform.children) MarkAsset(child.gameObject);
		}

		public static void RegisterScene(int index, Action build) { scenes[index] = build; }

		/// <summary>Builds the scene at once: every object is made and wired, then Awake runs in creation order.</summary>
		public static void LoadScene(int index)
		{
			building = true;
			try { scenes[index](); }
			finally { building = false; }
			foreach (MonoBehaviour mb in behaviours.ToArray()) TryAwake(mb);
		}

		internal static void RequestScene(int index) { sceneToLoad = index; }

		/// <summary>Ends every object, persistent ones too, and every timer, as a new start of the program does.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects) Kill(go);
			objects.Clear(); behaviours.Clear(); invocations.Clear(); routines.Clear(); destroys.Clear();
			sceneToLoad = null;
			now = 0;
			Time.Reset();
			Input.Clear();
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				behaviours.Add(mb);
				TryAwake(mb);
			}
		}

		static void TryAwake(MonoBehaviour mb)
		{
			if (mb.awoken || building || mb.destroyed || mb.gameObject.asset || !mb.gameObject.activeInHierarchy) return;
			mb.awoken = true;
			// Only Awake is sent here; OnEnable, which Unity sends right after Awake to an enabled
			// script, is never called.
			Call(mb, "Awake", null);
		}

		internal static void WakeTree(GameObject go)
		{
			if (building || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour mb) TryAwake(mb);
			foreach (Transform child in go.transform.children.ToArray()) WakeTree(child.gameObject);
		}

		/// <summary>One frame: pending Starts, Update, due Invokes and coroutines, then Destroy and a scene load.</summary>
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			Time.time = (float)now;
			Time.frameCount++;

			for (bool again = true; again;)
			{
				again = false;
				foreach (MonoBehaviour mb in behaviours.ToArray())
				{
					if (mb.started || !mb.awoken || !Runs(mb)) continue;
					mb.started = true;
					again = true;
					Call(mb, "Start", null);
				}
			}
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && Runs(mb)) Call(mb, "Update", null);

			foreach (Invocation inv in invocations.Where(i => i.due <= now).OrderBy(i => i.due).ToArray())
			{
				invocations.Remove(inv);
				if (!inv.owner.destroyed) Call(inv.owner, inv.method, null);
			}
			foreach (Routine r in routines.ToArray())
				if (!r.stopped && r.frame < Time.frameCount && r.due <= now) Advance(r);

			Input.Clear();
			foreach (Pending p in destroys.Where(d => d.due <= now).ToArray())
			{
				destroys.Remove(p);
				p.target.transform.parentTransform?.children.Remove(p.target.transform);
				Kill(p.target);
			}
			int? scene = sceneToLoad;
			sceneToLoad = null;
			if (scene != null)
				foreach (GameObject go in objects.ToArray())
					if (go.transform.parentTransform == null && !go.persistent) Kill(go);
			objects.RemoveAll(o => o.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
			if (scene is int index) LoadScene(index);
		}

		static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

		static void Kill(GameObject go)
		{
			if (go.destroyed) return;
			// A destroyed object only gets these flags: no OnDisable or OnDestroy is sent, unlike
			// Unity, which sends OnDestroy to the scripts of a destroyed object.
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children.ToArray()) Kill(child.gameObject);
			invocations.RemoveAll(i => i.owner.destroyed);
			foreach (Routine r in routines) if (r.owner.destroyed) r.stopped = true;
			routines.RemoveAll(r => r.stopped);
		}

		internal static void Destroy(Object obj, float delay)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (!Object.Alive(go)) return;
			destroys.Add(new Pending { target = go, due = now + delay });
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay)
		{
			invocations.Add(new Invocation { owner = owner, method = method, due = now + delay });
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Advance(r);
			return new Coroutine();
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Routine r in routines) if (r.owner == (object)owner) r.stopped = true;
			routines.RemoveAll(r => r.stopped);
		}

		static void Advance(Routine r)
		{
			if (!r.owner.gameObject.activeInHierarchy) { r.stopped = true; routines.Remove(r); return; }
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); more = false; }
			if (!more || r.stopped) { r.stopped = true; routines.Remove(r); return; }
			// yield null or any other value resumes next frame; WaitForSeconds resumes on scaled time.
			r.frame = Time.frameCount;
			r.due = r.body.Current is WaitForSeconds w ? now + w.seconds : now;
		}

		/// <summary>Calls a method by name, private ones too, as Unity's messages do; exceptions are logged.</summary>
		internal static void Call(MonoBehaviour target, string name, object arg)
		{
			int count = arg == null ? 0 : 1;
			var key = (target.GetType(), name, count);
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				for (Type t = target.GetType(); t != null && m == null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == count);
				methods[key] = m;
			}
			if (m == null) return;
			// A message method that returns an IEnumerator is only called, so an IEnumerator Start
			// runs none of its body, unlike Unity, which runs such a Start as a coroutine.
			try { m.Invoke(target, count == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
		}

		/// <summary>The ball entered a trigger: OnTriggerEnter, then OnTriggerStay, on both objects.</summary>
		public static bool Enter(GameObject ball, GameObject trigger)
		{
			Collider a = ball.GetComponent<Collider>(), b = trigger.GetComponent<Collider>();
			if (!Touchable(a) || !Touchable(b)) return false;
			ball.SendMessage("OnTriggerEnter", b);
			trigger.SendMessage("OnTriggerEnter", a);
			ball.SendMessage("OnTriggerStay", b);
			trigger.SendMessage("OnTriggerStay", a);
			return true;
		}

		/// <summary>The ball hit a solid collider: OnCollisionEnter on both objects.</summary>
		public static bool Hit(GameObject ball, GameObject other)
		{
			Collider a = ball.GetComponent<Collider>(), b = other.GetComponent<Collider>();
			// Neither collider is checked for being a trigger, so a trigger can get
			// OnCollisionEnter, which Unity never sends for a trigger contact.
			if (!Touchable(a) || !Touchable(b)) return false;
			ball.SendMessage("OnCollisionEnter", new Collision(other));
			other.SendMessage("OnCollisionEnter", new Collision(ball));
			return true;
		}

		static bool Touchable(Collider c) { return c && c.enabled && c.gameObject.activeInHierarchy; }

		/// <summary>Instantiate: a deep copy whose references into the original point at the copy.</summary>
		internal static T Clone<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			var map = new Dictionary<object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CloneTree(source, null, map);
			copy.name = source.name + "(Clone)";
			if (position is Vector3 p) copy.transform.position = p;
			if (rotation is Quaternion q) copy.transform.rotation = q;
			foreach (Object o in map.Values.ToArray()) if (o is Component c && !(c is Transform)) Remap(c, map);
			foreach (Object o in map.Values.ToArray()) if (o is MonoBehaviour mb) TryAwake(mb);
			return (T)map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, Object> map)
		{
			var go = new GameObject(source.name) { tag = source.tag, layer = source.layer, active = source.active };
			if (source.transform is RectTransform rt) go.AddComponent<RectTransform>().anchoredPosition = rt.anchoredPosition;
			go.transform.position = source.transform.position;
			go.transform.eulerAngles = source.transform.eulerAngles;
			go.transform.SetParent(parent);
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (Component c in source.components.Skip(1))
			{
				// As in Unity, a copy gets the serialized fields; the others start as a new object's do.
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.IsPublic && (f.Attributes & FieldAttributes.NotSerialized) == 0 && !f.IsInitOnly) f.SetValue(copy, f.GetValue(c));
				copy.go = go;
				if (copy is MonoBehaviour mb) { mb.awoken = mb.started = false; behaviours.Add(mb); }
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, go.transform, map);
			return go;
		}

		static void Remap(Component c, Dictionary<object, Object> map)
		{
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(c);
					if (value is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
					else if (value is Object[] array)
					{
						var copy = (Object[])array.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy[i] is Object e && map.TryGetValue(e, out Object m)) copy[i] = m;
						f.SetValue(c, copy);
					}
				}
		}
	}
}
