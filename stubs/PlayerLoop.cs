/*
 * Stand-in for the Unity engine's player loop (UnityEngine.Behaviour, MonoBehaviour, coroutines,
 * InvokeRepeating and the frame itself). The host steps frames with PlayerLoop.RunFrame: Start
 * once before an object's first Update, in creation order; then Update, coroutines and invokes,
 * trigger and collision messages, OnGUI; then due Destroys and a pending LoadLevel. Scene builders
 * registered in PlayerLoop.scenes play the part of Unity's scene files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool enabledSelf = true;
		public bool enabled {
			get { return enabledSelf; }
			set { if (enabledSelf != value) { enabledSelf = value; PlayerLoop.RefreshOne(gameObject); } }
		}
		internal override bool isEnabled { get { return enabledSelf; } }
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool started;

		internal override void Wake() { Send("Awake", null); }
		internal override void Enable() { Send("OnEnable", null); }
		internal override void Disable()
		{
			Send("OnDisable", null);
			if (!gameObject.activeInHierarchy) PlayerLoop.routines.RemoveAll(r => r.owner == this);
		}

		internal bool Send(string method, object arg)
		{
			MethodInfo m = PlayerLoop.Method(GetType(), method);
			if (m == null) return false;
			try { m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			return true;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)PlayerLoop.Method(GetType(), methodName).Invoke(this, null));
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because " + name + " is inactive");
				return null;
			}
			Coroutine c = new Coroutine { owner = this, routine = routine };
			PlayerLoop.routines.Add(c);
			PlayerLoop.Step(c);
			return c;
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			PlayerLoop.invokes.Add(new Coroutine { owner = this, method = methodName, wakeAt = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			PlayerLoop.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string method;
		internal float wakeAt, rate;
		internal int frame;
	}

	public static class PlayerLoop
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<Coroutine> invokes = new List<Coroutine>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly object skip = new object();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static bool building;
		internal static string pendingScene;

		/// <summary>Scene builders by the names the game loads.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string sceneName;
		public static bool quit;

		internal static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			return methods[(type, name)] = m;
		}

		internal static void RefreshOne(GameObject g)
		{
			foreach (Component c in g.components.ToList()) {
				bool act = !building && g.activeInHierarchy && !c.destroyed;
				if (act && !c.awoken) { c.awoken = true; c.Wake(); }
				bool on = act && c.isEnabled && g.activeInHierarchy;
				if (on && !c.on) { c.on = true; c.Enable(); }
				else if (!on && c.on) { c.on = false; c.Disable(); }
			}
		}

		internal static void Refresh(GameObject g)
		{
			foreach (Transform t in g.transform.SelfAndBelow()) RefreshOne(t.gameObject);
		}

		internal static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
		{
			bool was = building;
			building = true;
			GameObject copy = Copy(src, null, map);
			foreach (var pair in map.ToList())
				if (pair.Key is Component c && !(c is Transform)) ((Component)pair.Value).CopyFrom(c, v => MapValue(v, map));
			building = was;
			return copy;
		}

		static GameObject Copy(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			GameObject g = new GameObject(src.name) { tag = src.tag, self = src.self };
			map[src] = g;
			map[src.transform] = g.transform;
			if (parent != null) g.transform.parent = parent;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components.Where(c => !(c is Transform))) {
				Component n = (Component)Activator.CreateInstance(c.GetType());
				g.Attach(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children.ToList()) Copy(child.gameObject, g.transform, map);
			return g;
		}

		static object MapValue(object v, Dictionary<object, object> map)
		{
			switch (v) {
				case null: return null;
				case Object o: return map.TryGetValue(o, out object m) ? m : o;
				case string _: return v;
				case Array a:
					Array arr = (Array)a.Clone();
					for (int i = 0; i < a.Length; i++) arr.SetValue(MapValue(a.GetValue(i), map), i);
					return arr;
				case IList l when v.GetType().IsGenericType:
					IList list = (IList)Activator.CreateInstance(v.GetType());
					foreach (object e in l) list.Add(MapValue(e, map));
					return list;
				case AnimationState s: return s.Clone();
			}
			// Any other reference type, such as a plain [Serializable] class, is skipped, so the
			// copy keeps what its constructor set, unlike Unity, which clones serializable class
			// fields by value.
			return v.GetType().IsValueType ? v : skip;
		}

		internal static void Step(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); more = false; }
			if (!more) { routines.Remove(c); return; }
			c.frame = Time.frameCount;
			// Anything yielded other than WaitForSeconds, including a nested Coroutine or
			// IEnumerator, only resumes on the next frame, unlike Unity, which waits for a yielded
			// coroutine to finish.
			c.wakeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}

		/// <summary>Runs one frame of 1/30 s of game time, scaled by Time.timeScale.</summary>
		public static void RunFrame()
		{
			Time.frameCount++;
			Time.time += Time.deltaTime;
			for (int i = 0; i < behaviours.Count; i++) {
				MonoBehaviour b = behaviours[i];
				if (b.on && !b.started && !b.destroyed) { b.started = true; b.Send("Start", null); }
			}
			// Start, Update and OnGUI are the only frame callbacks sent; FixedUpdate and
			// LateUpdate are never called here, unlike Unity.
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.on && b.started && !b.destroyed) b.Send("Update", null);
			foreach (Coroutine c in routines.ToArray())
				if (c.owner.gameObject.activeInHierarchy && c.frame < Time.frameCount && Time.time >= c.wakeAt - 1e-4f) Step(c);
			foreach (Coroutine c in invokes.ToArray()) {
				if (c.owner.destroyed) invokes.Remove(c);
				else if (c.owner.gameObject.activeInHierarchy && Time.time >= c.wakeAt - 1e-4f) {
					c.wakeAt += c.rate;
					c.owner.Send(c.method, null);
				}
			}
			Contacts();
			GUILayout.texts.Clear();
			// OnGUI is sent once per frame with no event of its own, unlike Unity, which calls it
			// at least twice a frame, for layout and repaint, and again for each input event.
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.on && b.started && !b.destroyed) b.Send("OnGUI", null);
			foreach (Object o in doomed.ToArray())
				if (o.destroyed) doomed.Remove(o);
				else if (o.destroyAt <= Time.time + 1e-4f) { doomed.Remove(o); Kill(o); }
			if (pendingScene != null) Load(pendingScene);
		}

		static void Contacts()
		{
			var cols = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<SphereCollider>()).ToList();
			var centres = cols.Select(c => c.transform.position).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++) {
					Collider a = cols[i], b = cols[j];
					if (Vector3.Distance(centres[i], centres[j]) >= cols[i].radius + cols[j].radius) continue;
					// Two triggers never signal each other, and two solid colliders get only
					// OnCollisionStay, never OnCollisionEnter or OnCollisionExit, with no
					// Rigidbody needed; Unity sends trigger messages between two triggers, sends
					// collision enter and exit, and needs a Rigidbody on one side.
					if (a.isTrigger == b.isTrigger) {
						if (!a.isTrigger) { Tell(a, "OnCollisionStay", new Collision(b)); Tell(b, "OnCollisionStay", new Collision(a)); }
						continue;
					}
					var key = a.id < b.id ? (a, b) : (b, a);
					now.Add(key);
					if (!touching.Contains(key)) { Tell(a, "OnTriggerEnter", b); Tell(b, "OnTriggerEnter", a); }
					Tell(a, "OnTriggerStay", b);
					Tell(b, "OnTriggerStay", a);
				}
			foreach (var (a, b) in touching.Where(k => !now.Contains(k))) {
				Tell(a, "OnTriggerExit", b);
				Tell(b, "OnTriggerExit", a);
			}
			touching = now;
		}

		static void Tell(Collider c, string message, object arg)
		{
			if (c.destroyed || !c.gameObject.activeInHierarchy) return;
			foreach (MonoBehaviour b in c.gameObject.components.OfType<MonoBehaviour>().ToArray())
				if (b.awoken) b.Send(message, arg);
		}

		/// <summary>
		/// Destroying sends OnDisable to components that are on but never sends OnDestroy, unlike
		/// Unity, which calls OnDestroy on the MonoBehaviours of a destroyed object that has been
		/// active.
		/// </summary>
		static void Kill(Object o)
		{
			if (o is Component c) {
				c.destroyed = true;
				if (c.on) { c.on = false; c.Disable(); }
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour mb) behaviours.Remove(mb);
				return;
			}
			GameObject g = (GameObject)o;
			var tree = g.transform.SelfAndBelow().Select(t => t.gameObject).ToList();
			foreach (GameObject x in tree) x.destroyed = true;
			foreach (GameObject x in tree) {
				foreach (Component k in x.components) {
					if (k.on) { k.on = false; k.Disable(); }
					k.destroyed = true;
					if (k is MonoBehaviour mb) behaviours.Remove(mb);
				}
				objects.Remove(x);
			}
			g.transform.parent?.children.Remove(g.transform);
			routines.RemoveAll(r => r.owner.destroyed);
			invokes.RemoveAll(r => r.owner.destroyed);
		}

		/// <summary>Destroys every object not kept by DontDestroyOnLoad and runs the scene's builder.</summary>
		public static void Load(string name)
		{
			pendingScene = null;
			foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) Kill(g);
			building = true;
			try { scenes[name](); }
			finally { building = false; }
			sceneName = name;
			foreach (GameObject g in objects.ToList()) RefreshOne(g);
		}

		/// <summary>Clears every object, the save held in memory and the clock (for a fresh start).</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects.Where(g => g.transform.parent == null).ToList()) Kill(g);
			doomed.Clear();
			touching.Clear();
			pendingScene = null;
			quit = false;
			Time.timeScale = 1;
			PlayerPrefs.DeleteAll();
			Input.Clear();
		}
	}
}
