// UnityEngine stand-in: time, screen, input, application, resources, log and web loads. Unity is not
// rebuilt here; this plain stand-in lets the game's scripts run, and records what they ask of the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime, timeScale = 1f, realtimeSinceStartup, timeSinceLevelLoad, fixedDeltaTime = 0.02f;
		public static int frameCount;
		/// <summary>
		/// Same as time here; in Unity it is the time of the latest fixed update.
		/// </summary>
		public static float fixedTime { get { return time; } }
		internal static void Reset() { time = deltaTime = realtimeSinceStartup = timeSinceLevelLoad = 0; frameCount = 0; timeScale = 1f; }
		internal static void Advance(float dt)
		{
			deltaTime = dt * timeScale;
			time += deltaTime; timeSinceLevelLoad += deltaTime; realtimeSinceStartup += dt;
			frameCount++;
		}
	}

	public static class Screen
	{
		/// <summary>Host: the screen's size in pixels.</summary>
		public static int width = 1024, height = 768;
		public static bool fullScreen, showCursor = true, lockCursor;
	}

	public static class Input
	{
		static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static Vector3 nextMouse;
		public static Vector3 mousePosition;

		internal static void Reset() { held.Clear(); down.Clear(); up.Clear(); axes.Clear(); mousePosition = nextMouse = Vector3.zero; }
		/// <summary>
		/// Mouse 0 is let go at the end of every frame, so a click lasts one frame; in Unity the
		/// button stays held until it is released.
		/// </summary>
		internal static void EndFrame() { down.Clear(); up.Clear(); if (held.Remove("mouse 0")) up.Add("mouse 0"); }

		/// <summary>Host: a key (Unity's key name, such as "m", "escape", "left shift", "mouse 0") goes down for the next frame and stays held.</summary>
		public static void Press(string key) { if (held.Add(key)) down.Add(key); }
		/// <summary>Host: a held key goes up in the next frame.</summary>
		public static void Release(string key) { if (held.Remove(key)) up.Add(key); }
		/// <summary>Host: the value of an axis (such as "Horizontal", "Mouse X", "Mouse ScrollWheel").</summary>
		public static void SetAxis(string name, float value) { axes[name] = value; }
		/// <summary>Host: where the mouse is, in screen pixels from the bottom left, from the next frame.</summary>
		public static void MoveMouse(float x, float y) { nextMouse = new Vector3(x, y, 0); }

		public static bool GetKey(string name) { return held.Contains(name.ToLowerInvariant()); }
		public static bool GetKeyDown(string name) { return down.Contains(name.ToLowerInvariant()); }
		public static bool GetKeyUp(string name) { return up.Contains(name.ToLowerInvariant()); }
		public static bool GetKey(KeyCode key) { return GetKey(KeyName(key)); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(KeyName(key)); }
		public static bool GetKeyUp(KeyCode key) { return GetKeyUp(KeyName(key)); }
		public static bool GetMouseButton(int button) { return GetKey("mouse " + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown("mouse " + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp("mouse " + button); }
		/// <summary>
		/// Buttons are read as key names here; Unity reads them from the input settings and throws
		/// for a name not set up there.
		/// </summary>
		public static bool GetButton(string name) { return GetKey(name); }
		public static bool GetButtonDown(string name) { return GetKeyDown(name); }
		public static bool GetButtonUp(string name) { return GetKeyUp(name); }
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }
		public static float GetAxisRaw(string name) { return GetAxis(name); }
		public static bool anyKey { get { return held.Count > 0; } }
		public static bool anyKeyDown { get { return down.Count > 0; } }

		/// <summary>Unity's name of a key code ("a", "1", "escape", "left shift", "up", "mouse 0").</summary>
		public static string KeyName(KeyCode key)
		{
			string n = key.ToString();
			if (n.Length == 1) return n.ToLowerInvariant();
			if (n.StartsWith("Alpha")) return n.Substring(5);
			if (n.StartsWith("Keypad") && n.Length == 7) return "[" + n.Substring(6) + "]";
			if (n.StartsWith("Mouse")) return "mouse " + n.Substring(5);
			if (n.EndsWith("Arrow")) return n.Substring(0, n.Length - 5).ToLowerInvariant();
			if (n.StartsWith("Left") || n.StartsWith("Right"))
			{
				string side = n.StartsWith("Left") ? "left" : "right", rest = n.Substring(side.Length).ToLowerInvariant();
				return side + " " + (rest == "control" ? "ctrl" : rest);
			}
			return n.ToLowerInvariant();
		}
	}

	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space, Delete, Insert, Home, End, PageUp, PageDown,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Keypad0, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9, KeypadEnter,
		UpArrow, DownArrow, RightArrow, LeftArrow,
		F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		LeftShift, RightShift, LeftControl, RightControl, LeftAlt, RightAlt,
		Mouse0, Mouse1, Mouse2
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static int loadedLevel;
		public static bool isLoadingLevel;
		public static string dataPath { get { return Directory.GetCurrentDirectory(); } }
		/// <summary>
		/// Only records the request here; Unity loads the scene once the frame ends.
		/// </summary>
		public static void LoadLevel(string name) { Host.LevelRequests.Add(name); Debug.Log("LoadLevel " + name); }
		public static void LoadLevel(int index) { LoadLevel(index.ToString()); }
		public static void Quit() { Host.QuitRequested = true; }
		/// <summary>Writes a blank image where the game asks (below the working folder).</summary>
		public static void CaptureScreenshot(string filename)
		{
			string dir = Path.GetDirectoryName(filename);
			if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
			File.WriteAllBytes(filename, Resources.BlankPng);
		}
	}

	public static class Resources
	{
		internal static readonly byte[] BlankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/x8AAwMCAO+ip1sAAAAASUVORK5CYII=");
		static readonly string[] Sound = { ".wav", ".ogg", ".mp3", ".aif" };
		/// <summary>Reads Assets/Resources/name.* below the working folder: a texture, or a clip for a sound file.</summary>
		public static Object Load(string name)
		{
			string dir = Path.Combine("Assets", "Resources");
			if (!Directory.Exists(dir)) return null;
			string file = Directory.GetFiles(dir, name + ".*").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(name));
			if (file == null) return null;
			if (Sound.Contains(Path.GetExtension(file).ToLowerInvariant())) return new AudioClip { name = name };
			return new Texture2D(0, 0) { name = name };
		}
		public static Object Load(string name, Type type) { Object o = Load(name); return o != null && type.IsInstanceOfType(o) ? o : null; }
	}

	public static class Debug
	{
		public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Write("Warning: " + message); }
		public static void LogError(object message) { Write("Error: " + message); }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		/// <summary>
		/// Does nothing here; in Unity it pauses the editor.
		/// </summary>
		public static void Break() { }
		public static void DebugBreak() { }
		static void Write(string s) { Host.Log.Add(s); Console.WriteLine(s); }
	}

	/// <summary>A web request: files here load at once from the working folder; nothing goes on the network.</summary>
	public class WWW : YieldInstruction
	{
		public string url;
		public WWW(string url) { this.url = url; }
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
		public string error { get { return null; } }
		MovieTexture movieTexture;
		/// <summary>The movie at the url (its duration is the host's to give); ready to play, as its finished download says.</summary>
		public MovieTexture movie { get { return movieTexture ?? (movieTexture = new MovieTexture { name = Path.GetFileNameWithoutExtension(url) }); } }
		/// <summary>Asks the host to load a Unity Web player file (recorded in Host.LevelRequests).</summary>
		public void LoadUnityWeb() { Host.LevelRequests.Add(url); Debug.Log("LoadUnityWeb " + url); }
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static float fogDensity, fogStartDistance, fogEndDistance;
		public static Color fogColor, ambientLight;
		public static Material skybox;
	}
}
