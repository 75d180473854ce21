// UnityEngine stand-in: the scene and the frame loop. The public members of Host are the host's
// side (build a scene, step frames, give input, read what was drawn, played and asked for);
// the rest runs the scripts in Unity's order. Unity is not rebuilt here. See README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Invocation> invokes = new List<Invocation>();
		static List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		static bool loading;
		internal static bool clickPass;
		internal static Vector2? click;

		internal class Invocation { public MonoBehaviour owner; public string method; public float at; public float rate; }

		/// <summary>Host: what the game logged, its errors (exceptions of the scripts included).</summary>
		public static List<string> Log = new List<string>();
		public static List<string> Errors = new List<string>();
		/// <summary>Host: levels asked for by Application.LoadLevel, and Unity Web files loaded by WWW.LoadUnityWeb.</summary>
		public static List<string> LevelRequests = new List<string>();
		public static bool QuitRequested;
		/// <summary>Host: what OnGUI drew in the last frame (kind, rectangle, texture name or text).</summary>
		public static List<Drawn> Drawn = new List<Drawn>();
		/// <summary>Host: names of the sounds started this scene, in order.</summary>
		public static List<string> Sounds = new List<string>();

		/// <summary>Host: every object of the scene, active or not.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.ToList(); } }

		/// <summary>Host: a fresh, empty scene that is loading (no Awake until the first step).</summary>
		public static void NewScene()
		{
			foreach (GameObject g in objects) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
			objects.Clear(); coroutines.Clear(); invokes.Clear(); toDestroy.Clear();
			Log.Clear(); Errors.Clear(); LevelRequests.Clear(); Drawn.Clear(); Sounds.Clear(); QuitRequested = false;
			Input.Reset(); Time.Reset();
			loading = true;
		}

		/// <summary>Host: ends the scene load: every Awake of the active objects, then OnEnable.</summary>
		public static void EndLoad()
		{
			if (!loading) return;
			loading = false;
			foreach (GameObject g in objects.ToList()) if (g.isActive) AwakeObject(g);
		}

		/// <summary>Host: runs one frame of dt seconds.</summary>
		public static void Step(float dt = 1f / 60f)
		{
			EndLoad();
			Time.Advance(dt);
			Input.mousePosition = Input.nextMouse;
			List<Behaviour> all = Live();
			foreach (Behaviour b in all) if (b.enabled && Alive(b) && !b.started) { b.started = true; Call(b, "Start"); }
			foreach (Behaviour b in Live()) if (b.enabled && Alive(b) && b.started) Call(b, "Update");
			foreach (Animation a in objects.Where(g => g.isActive).SelectMany(g => g.components).OfType<Animation>().ToList()) a.Advance(Time.deltaTime);
			foreach (AudioSource s in objects.Where(g => g.isActive).SelectMany(g => g.components).OfType<AudioSource>().ToList()) s.Advance(Time.deltaTime);
			foreach (Coroutine c in coroutines.ToList()) if (c.frame < Time.frameCount) Resume(c);
			foreach (Invocation i in invokes.ToList())
			{
				if (i.at > Time.time) continue;
				if (i.rate > 0) i.at += i.rate; else invokes.Remove(i);
				if (Alive(i.owner)) Message(i.owner, i.method, null);
			}
			foreach (Behaviour b in Live()) if (b.enabled && Alive(b) && b.started) Call(b, "LateUpdate");
			MouseOnGUITextures();
			Drawn.Clear();
			GUI.depth = 0;
			clickPass = click.HasValue;
			// Unity calls OnGUI once per GUI event, so at least a layout and a repaint pass run
			// each frame; here OnGUI runs once per frame, with one extra pass before it (clickPass
			// set) only when a click is pending.
			if (clickPass) foreach (Behaviour b in Live()) if (b.enabled && Alive(b) && b.started) Call(b, "OnGUI");
			clickPass = false;
			foreach (Behaviour b in Live()) if (b.enabled && Alive(b) && b.started) Call(b, "OnGUI");
			click = null;
			foreach (KeyValuePair<Object, float> d in toDestroy.ToList()) if (d.Value <= Time.time) { toDestroy.Remove(d); DestroyNow(d.Key); }
			Input.EndFrame();
		}

		/// <summary>Host: runs frames for the given number of seconds.</summary>
		public static void Run(float seconds, float dt = 1f / 60f)
		{
			for (float t = 0; t < seconds - dt / 2; t += dt) Step(dt);
		}

		/// <summary>Host: a left click at a point in GUI coordinates (from the top left) during the next frame.</summary>
		public static void Click(float x, float y)
		{
			click = new Vector2(x, y);
			Input.nextMouse = new Vector3(x, Screen.height - y, 0);
			Input.Press("mouse 0");
		}

		/// <summary>Host: sends a trigger message (OnTriggerEnter, OnTriggerStay, OnTriggerExit) from other to the object.</summary>
		public static void Trigger(GameObject target, string message, Collider other)
		{
			target.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
		}

		/// <summary>Host: makes an object (with its children) a prefab: an asset outside the scene, not found nor run, that Instantiate copies.</summary>
		public static T Prefab<T>(T o) where T : Object { Unlist(o as GameObject ?? ((Component)(Object)o).gameObject); return o; }
		static void Unlist(GameObject g) { objects.Remove(g); foreach (Transform c in g.transform.children) Unlist(c.gameObject); }

		static List<Behaviour> Live() { return objects.Where(g => g.isActive && !g.destroyed).SelectMany(g => g.components).OfType<Behaviour>().Where(b => !b.destroyed && b.awoken).ToList(); }
		static bool Alive(Component c) { return c != null && !c.destroyed && c.owner != null && c.owner.isActive && !c.owner.destroyed; }

		static void MouseOnGUITextures()
		{
			if (!click.HasValue) return;
			Vector2 p = new Vector2(click.Value.x, Screen.height - click.Value.y);
			GUITexture hit = objects.Where(g => g.isActive).SelectMany(g => g.components).OfType<GUITexture>()
				.Where(t => t.enabled && t.GetScreenRect().Contains(p)).OrderByDescending(t => t.transform.position.z).FirstOrDefault();
			// Unity sends OnMouseDown in the frame the button goes down and OnMouseUp in the frame
			// it is released; here one click sends both in the same frame, and only to the enabled
			// GUITexture under the point with the highest z.
			if (hit != null) { hit.gameObject.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver); hit.gameObject.SendMessage("OnMouseUp", null, SendMessageOptions.DontRequireReceiver); }
		}

		internal static void AwakeObject(GameObject g)
		{
			if (loading) return;
			foreach (Component c in g.components.ToList()) AwakeComponent(c);
		}
		internal static void AwakeComponent(Component c)
		{
			if (loading || c.awoken) return;
			c.awoken = true;
			c.OnAwake();
			Message(c, "Awake", null);
			Behaviour b = c as Behaviour;
			if (b != null && b.enabled && c.owner.isActive) Message(c, "OnEnable", null);
		}

		static Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
		internal static Type FindType(string name)
		{
			Type t;
			if (typeCache.TryGetValue(name, out t) && t != null) return t;
			t = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } })
				.FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x) && (x.Namespace == null || x.Namespace == "UnityEngine"));
			typeCache[name] = t;
			return t;
		}
		internal static MethodInfo FindMethod(Type type, string name)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
				if (m != null) return m;
			}
			return null;
		}

		static void Call(Behaviour b, string method) { Message(b, method, null); }

		/// <summary>Calls a method by name on a component as a message; returns whether it had one.</summary>
		internal static bool Message(Component c, string method, object value)
		{
			if (c.destroyed) return false;
			if (method == "OnEnable") c.OnEnabled();
			if (!(c is MonoBehaviour)) return false;
			MethodInfo m = FindMethod(c.GetType(), method);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length == 1 && value == null && ps[0].ParameterType.IsValueType) return false;
			try
			{
				object r = m.Invoke(c, ps.Length == 0 ? null : new object[] { value });
				if (r is IEnumerator) StartCoroutine((MonoBehaviour)c, (IEnumerator)r, method);
			}
			catch (TargetInvocationException e) { Fail(c, method, e.InnerException); }
			catch (ArgumentException e) { Fail(c, method, e); }
			return true;
		}

		static void Fail(Component c, string method, Exception e)
		{
			string s = c.GetType().Name + "." + method + ": " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace;
			Errors.Add(s);
			Console.Error.WriteLine(s);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = name };
			coroutines.Add(c);
			Resume(c);
			return c;
		}

		static void Resume(Coroutine c)
		{
			if (!Alive(c.owner)) { coroutines.Remove(c); c.done = true; return; }
			if (c.frame >= 0)
			{
				object cur = c.routine.Current;
				Coroutine inner = cur as Coroutine;
				WWW www = cur as WWW;
				if (Time.time < c.until || (inner != null && !inner.done) || (www != null && !www.isDone)) return;
			}
			c.frame = Time.frameCount;
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Fail(c.owner, "coroutine " + c.methodName, e); more = false; }
			if (!more) { c.done = true; coroutines.Remove(c); return; }
			WaitForSeconds w = c.routine.Current as WaitForSeconds;
			c.until = w == null ? 0 : Time.time + w.seconds;
		}

		internal static void DestroyLater(Object o, float at) { toDestroy.Add(new KeyValuePair<Object, float>(o, at)); }
		internal static void DestroyNow(Object o)
		{
			if (o == null) return;
			GameObject g = o as GameObject;
			if (g != null)
			{
				foreach (Transform c in g.transform.children.ToList()) DestroyNow(c.gameObject);
				foreach (Component c in g.components) { if (c is MonoBehaviour && c.awoken) Message(c, "OnDestroy", null); c.destroyed = true; }
				g.destroyed = true;
				if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
				objects.Remove(g);
			}
			else
			{
				Component c = (Component)o;
				if (c is Transform) { DestroyNow(c.gameObject); return; }
				if (c is MonoBehaviour && c.awoken) Message(c, "OnDestroy", null);
				c.destroyed = true;
				c.owner.components.Remove(c);
			}
			coroutines.RemoveAll(x => x.owner == null || x.owner.destroyed);
			invokes.RemoveAll(x => x.owner.destroyed);
		}

		static MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			bool wasLoading = loading; loading = true;
			GameObject copy = CloneTree(src, null, map);
			copy.name = src.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> kv in map.ToList()) if (kv.Value is Component && !(kv.Value is Transform)) Remap((Component)kv.Value, map);
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			loading = wasLoading;
			foreach (KeyValuePair<Object, Object> kv in map) if (kv.Value is GameObject && ((GameObject)kv.Value).isActive) AwakeObject((GameObject)kv.Value);
			return map[original];
		}
		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(src.name);
			g.tag = src.tag; g.layer = src.layer; g.isActive = src.isActive;
			map[src] = g; map[src.transform] = g.transform;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			if (parent != null) { g.transform.parent = parent; g.transform.localPosition = src.transform.localPosition; g.transform.localRotation = src.transform.localRotation; }
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				// MemberwiseClone copies every field shallowly, private and unserialized ones
				// included, so a clone shares lists, arrays and other reference-type objects with
				// its original. Unity's Instantiate copies serialized data only, gives such
				// containers their own copies, and leaves unserialized fields at the values the
				// script's field initializers give them.
				Component n = (Component)memberwiseClone.Invoke(c, null);
				n.owner = g; n.awoken = false; n.destroyed = false;
				Behaviour b = n as Behaviour; if (b != null) b.started = false;
				n.OnCloned();
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Transform t in src.transform.children) CloneTree(t.gameObject, g.transform, map);
			return g;
		}
		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Only fields that hold an Object directly are redirected to the copy.
					// References inside arrays or lists, which Unity also redirects into the
					// cloned hierarchy, still point at the originals.
					Object v = f.GetValue(c) as Object;
					Object n;
					if (!ReferenceEquals(v, null) && map.TryGetValue(v, out n)) f.SetValue(c, n);
				}
		}
	}

	/// <summary>One thing OnGUI drew: "Texture", "Label", "Box", "Button" or "TextField", where, and what.</summary>
	public struct Drawn
	{
		public string kind;
		public Rect rect;
		public string what;
		public override string ToString() { return kind + " " + what + " at (" + rect.x + ", " + rect.y + ", " + rect.width + ", " + rect.height + ")"; }
	}
}
