// UnityEngine stand-in: GUI, textures, renderers, cameras, lights, particles, physics shapes, animation
// and sound. Nothing is drawn, simulated or heard (the renderer's, physics engine's and sound card's
// part): each keeps the state the scripts set and read, and records for the host what it shows or plays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
		public FilterMode filterMode;
		public TextureWrapMode wrapMode;
	}
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		/// <summary>
		/// In this stub, SetPixel stores nothing and GetPixel always returns Color.clear. In Unity,
		/// a set pixel is read back by GetPixel.
		/// </summary>
		public void SetPixel(int x, int y, Color color) { }
		public Color GetPixel(int x, int y) { return Color.clear; }
		public void Apply() { }
	}
	public class RenderTexture : Texture { }
	/// <summary>A movie: plays for its duration (set by the host) once Play is called.</summary>
	public class MovieTexture : Texture
	{
		public bool isPlaying, loop;
		public bool isReadyToPlay = true;
		public float duration = -1;
		public AudioClip audioClip;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class Shader : Object
	{
		/// <summary>
		/// In this stub, any name gives a new shader. Unity returns null when no shader has that
		/// name.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}
	public class Material : Object
	{
		Dictionary<string, object> props = new Dictionary<string, object>();
		public Shader shader;
		public Material() { }
		public Material(Material source) { if (source != null) { shader = source.shader; props = new Dictionary<string, object>(source.props); name = source.name; } }
		public Material(Shader shader) { this.shader = shader; }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public Vector2 mainTextureScale { get { object v; return props.TryGetValue("_MainTex.scale", out v) ? (Vector2)v : Vector2.one; } set { props["_MainTex.scale"] = value; } }
		public void SetColor(string prop, Color c) { props[prop] = c; }
		public Color GetColor(string prop) { object v; return props.TryGetValue(prop, out v) ? (Color)v : Color.white; }
		public void SetTexture(string prop, Texture t) { props[prop] = t; }
		public Texture GetTexture(string prop) { object v; return props.TryGetValue(prop, out v) ? (Texture)v : null; }
		public void SetTextureOffset(string prop, Vector2 o) { props[prop + ".offset"] = o; }
		public Vector2 GetTextureOffset(string prop) { object v; return props.TryGetValue(prop + ".offset", out v) ? (Vector2)v : Vector2.zero; }
		public void SetFloat(string prop, float f) { props[prop] = f; }
		public float GetFloat(string prop) { object v; return props.TryGetValue(prop, out v) ? (float)v : 0f; }
	}

	public class Renderer : Component
	{
		public bool enabled = true, castShadows, receiveShadows;
		Material[] mats = { new Material() };
		public Material material { get { return mats.Length > 0 ? mats[0] : null; } set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; } }
		/// <summary>
		/// In this stub, material and sharedMaterial return the same object. In Unity, reading
		/// material gives the renderer its own copy, so changing it leaves the shared one
		/// untouched.
		/// </summary>
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] materials { get { return mats; } set { mats = value; } }
		public Material[] sharedMaterials { get { return mats; } set { mats = value; } }
		/// <summary>
		/// In this stub, an object is visible whenever it is enabled and active. In Unity,
		/// isVisible is true only while some camera actually renders it.
		/// </summary>
		public bool isVisible { get { return enabled && gameObject.active; } }
		internal override void OnCloned() { mats = mats.Select(m => m == null ? null : new Material(m)).ToArray(); }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class ParticleRenderer : Renderer { }
	public class TrailRenderer : Renderer { public float time, startWidth, endWidth; }
	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[2];
		public bool useWorldSpace = true;
		public void SetVertexCount(int count) { Array.Resize(ref positions, count); }
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		/// <summary>
		/// In this stub, the widths and colours are ignored. Unity applies them to the drawn line.
		/// </summary>
		public void SetWidth(float start, float end) { }
		public void SetColors(Color start, Color end) { }
	}
	public class MeshFilter : Component { }
	public class TextMesh : Component { public string text = ""; public Color color = Color.white; }

	public class GUIElement : Behaviour { }
	/// <summary>A texture on the screen: position and scale in screen fractions, pixelInset in pixels.</summary>
	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		/// <summary>Its rectangle on the screen, in pixels from the bottom left.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = s.x * Screen.width, h = s.y * Screen.height;
			return new Rect(p.x * Screen.width - w / 2 + pixelInset.x, p.y * Screen.height - h / 2 + pixelInset.y, w + pixelInset.width, h + pixelInset.height);
		}
		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}
	public class GUIText : GUIElement
	{
		public string text = "";
		public Material material = new Material();
		public Vector2 pixelOffset;
		public int fontSize;
	}
	public class GUIContent
	{
		public string text = "";
		public Texture image;
		public string tooltip = "";
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
		public override string ToString() { return image != null ? image.name : text; }
	}
	public class GUIStyleState { public Texture2D background; public Color textColor; }
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
		public int fontSize;
		public Font font;
		public TextAnchor alignment;
		public FontStyle fontStyle;
		public bool wordWrap;
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { if (other != null) { fontSize = other.fontSize; font = other.font; alignment = other.alignment; fontStyle = other.fontStyle; wordWrap = other.wordWrap; } }
		/// <summary>
		/// In this stub, a style name always gives a fresh default style. Unity looks the name up
		/// in the current GUI skin.
		/// </summary>
		public static implicit operator GUIStyle(string name) { return new GUIStyle(); }
	}
	public class GUISkin : Object { public GUIStyle label = new GUIStyle(), button = new GUIStyle(), box = new GUIStyle(); }
	public class Font : Object { }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	/// <summary>Immediate GUI: what OnGUI draws is recorded in Host.Drawn; a button is pressed when the host's click of the frame falls inside it.</summary>
	public static class GUI
	{
		public static int depth;
		public static Color color = Color.white, backgroundColor = Color.white, contentColor = Color.white;
		public static bool enabled = true;
		public static GUISkin skin = new GUISkin();

		static void Record(string kind, Rect r, object what)
		{
			if (Host.clickPass) return;
			Texture t = what as Texture;
			Host.Drawn.Add(new Drawn { kind = kind, rect = r, what = t != null ? t.name : (what == null ? "" : what.ToString()) });
		}
		public static void DrawTexture(Rect position, Texture image) { if (image != null) Record("Texture", position, image); }
		/// <summary>
		/// In this stub, the scale mode, alpha blending and aspect are ignored, and the rectangle
		/// is recorded as passed.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { DrawTexture(position, image); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { DrawTexture(position, image); }
		public static void Label(Rect position, string text) { Record("Label", position, text); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text); }
		public static void Label(Rect position, Texture image) { Record("Label", position, image); }
		public static void Label(Rect position, GUIContent content) { Record("Label", position, content); }
		public static void Label(Rect position, GUIContent content, GUIStyle style) { Record("Label", position, content); }
		public static void Box(Rect position, string text) { Record("Box", position, text); }
		public static void Box(Rect position, string text, GUIStyle style) { Record("Box", position, text); }
		public static void Box(Rect position, Texture image) { Record("Box", position, image); }
		public static void Box(Rect position, GUIContent content) { Record("Box", position, content); }
		public static bool Button(Rect position, string text) { return Pressed("Button", position, text); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Pressed("Button", position, text); }
		public static bool Button(Rect position, Texture image) { return Pressed("Button", position, image); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Pressed("Button", position, image); }
		public static bool Button(Rect position, GUIContent content) { return Pressed("Button", position, content); }
		public static bool Button(Rect position, GUIContent content, GUIStyle style) { return Pressed("Button", position, content); }
		/// <summary>
		/// In this stub, the returned text is always the text passed in. Unity returns the text as
		/// edited by the user.
		/// </summary>
		public static string TextField(Rect position, string text) { Record("TextField", position, text); return text; }
		public static string TextField(Rect position, string text, GUIStyle style) { Record("TextField", position, text); return text; }
		public static string TextField(Rect position, string text, int maxLength) { Record("TextField", position, text); return text; }
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style) { Record("TextField", position, text); return text; }
		static bool Pressed(string kind, Rect r, object what)
		{
			Record(kind, r, what);
			return Host.clickPass && enabled && Host.click.HasValue && r.Contains(Host.click.Value);
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, depth, orthographicSize = 100f, aspect = 4f / 3f;
		public bool orthographic;
		public int cullingMask = -1;
		public Color backgroundColor;
		public Rect rect = new Rect(0, 0, 1, 1);
		public static Camera main { get { GameObject g = GameObject.FindGameObjectWithTag("MainCamera"); return g == null ? null : g.GetComponent<Camera>(); } }
		public static Camera mainCamera { get { return main; } }
		public static Camera[] allCameras { get { return FindObjectsOfType(typeof(Camera)).Cast<Camera>().Where(c => c.enabled).ToArray(); } }
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 l = transform.InverseTransformPoint(p);
			float f = Screen.height / 2f / Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
			return l.z == 0 ? new Vector3(Screen.width / 2f, Screen.height / 2f, 0) : new Vector3(Screen.width / 2f + l.x * f / l.z, Screen.height / 2f + l.y * f / l.z, l.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 p) { Vector3 s = WorldToScreenPoint(p); return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
		public Ray ScreenPointToRay(Vector3 p)
		{
			float f = Screen.height / 2f / Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
			return new Ray(transform.position, transform.TransformDirection(new Vector3(p.x - Screen.width / 2f, p.y - Screen.height / 2f, f)));
		}
		public Ray ViewportPointToRay(Vector3 p) { return ScreenPointToRay(new Vector3(p.x * Screen.width, p.y * Screen.height, 0)); }
		public Vector3 ScreenToWorldPoint(Vector3 p) { Ray r = ScreenPointToRay(p); return r.origin + r.direction * p.z; }
	}
	public class AudioListener : Behaviour { public static float volume = 1f; }
	public class LensFlare : Behaviour { public float brightness; public Color color; }
	public class Flare : Object { }
	public class Projector : Behaviour { }
	public enum LightType { Spot, Directional, Point }
	public class Light : Behaviour
	{
		public float intensity = 1f, range = 10f, spotAngle = 30f;
		public Color color = Color.white;
		public LightType type = LightType.Point;
		public Flare flare;
	}

	public struct Particle { public Vector3 position, velocity; public float energy, size; public Color color; }
	/// <summary>Particles are not simulated; the emitter keeps its settings and counts what it was asked to emit.</summary>
	public class ParticleEmitter : Component
	{
		public bool enabled = true, emit = true, useWorldSpace;
		public float minSize = 0.1f, maxSize = 0.1f, minEnergy = 3, maxEnergy = 3, minEmission = 50, maxEmission = 50, emitterVelocityScale;
		public Vector3 localVelocity, worldVelocity, rndVelocity;
		public int particleCount;
		public Particle[] particles = new Particle[0];
		public void Emit() { particleCount++; }
		public void Emit(int count) { particleCount += count; }
		public void ClearParticles() { particleCount = 0; }
	}
	public class EllipsoidParticleEmitter : ParticleEmitter { public Vector3 ellipsoid = Vector3.one; }
	public class MeshParticleEmitter : ParticleEmitter { }
	public class ParticleAnimator : Component { public bool autodestruct; }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1f, drag, angularDrag;
		public bool isKinematic, useGravity = true, freezeRotation, detectCollisions = true;
		public void AddForce(Vector3 force) { velocity += force / mass * Time.deltaTime; }
		/// <summary>
		/// In this stub, mass is ignored for Force and Impulse. Unity divides those two modes by
		/// mass, so a body of mass 2 given an impulse of 10 gains 5 in Unity but 10 here.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode) { velocity += mode == ForceMode.Impulse || mode == ForceMode.VelocityChange ? force : force * Time.deltaTime; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		public void AddRelativeForce(Vector3 force) { AddForce(transform.TransformDirection(force)); }
		/// <summary>
		/// In this stub, torque and explosion force do nothing. In Unity they change the body's
		/// angular velocity and velocity.
		/// </summary>
		public void AddTorque(Vector3 torque) { }
		public void AddExplosionForce(float force, Vector3 position, float radius) { }
		public void MovePosition(Vector3 position) { transform.position = position; }
		public void MoveRotation(Quaternion rotation) { transform.rotation = rotation; }
		public void Sleep() { }
		public void WakeUp() { }
	}
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.GetComponent<Rigidbody>(); } }
	}
	public class Collision
	{
		public Collider collider;
		public Vector3 relativeVelocity;
		public GameObject gameObject { get { return collider == null ? null : collider.gameObject; } }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.GetComponent<Rigidbody>(); } }
	}
	public class ControllerColliderHit
	{
		public Collider collider;
		public Vector3 point, normal, moveDirection;
		public GameObject gameObject { get { return collider == null ? null : collider.gameObject; } }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	/// <summary>A simple collision shape; rays hit it, nothing else is simulated (the host sends trigger and collision messages).</summary>
	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Material material;
		internal virtual bool Hit(Ray ray, out float distance) { distance = 0; return false; }
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			float d; hitInfo = new RaycastHit();
			if (!Hit(ray, out d) || d > distance) return false;
			// In this stub, the hit normal is always the reversed ray direction. Unity gives the
			// surface normal at the hit point.
			hitInfo = new RaycastHit { point = ray.GetPoint(d), distance = d, collider = this, normal = -ray.direction };
			return true;
		}
	}
	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		internal override bool Hit(Ray ray, out float distance)
		{
			Vector3 o = transform.InverseTransformPoint(ray.origin) - center, d = transform.InverseTransformDirection(ray.direction);
			Vector3 s = Vector3.Scale(transform.lossyScale, Vector3.one);
			d = new Vector3(s.x == 0 ? d.x : d.x / s.x, s.y == 0 ? d.y : d.y / s.y, s.z == 0 ? d.z : d.z / s.z);
			float tmin = 0, tmax = float.MaxValue;
			distance = 0;
			for (int i = 0; i < 3; i++)
			{
				float half = size[i] / 2;
				if (Mathf.Abs(d[i]) < 1e-9f) { if (o[i] < -half || o[i] > half) return false; continue; }
				float t1 = (-half - o[i]) / d[i], t2 = (half - o[i]) / d[i];
				if (t1 > t2) { float x = t1; t1 = t2; t2 = x; }
				tmin = Mathf.Max(tmin, t1); tmax = Mathf.Min(tmax, t2);
				if (tmin > tmax) return false;
			}
			if (tmin <= 0) return false; // a ray starting inside a collider does not detect it (Unity's documented rule)
			distance = Vector3.Distance(ray.origin, transform.TransformPoint(center + o + d * tmin));
			return true;
		}
	}
	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal override bool Hit(Ray ray, out float distance)
		{
			Vector3 c = transform.TransformPoint(center);
			float r = radius * Mathf.Max(Mathf.Abs(transform.lossyScale.x), Mathf.Max(Mathf.Abs(transform.lossyScale.y), Mathf.Abs(transform.lossyScale.z)));
			Vector3 oc = ray.origin - c;
			float b = Vector3.Dot(oc, ray.direction), q = oc.sqrMagnitude - r * r, disc = b * b - q;
			distance = 0;
			if (disc < 0) return false;
			float t = -b - Mathf.Sqrt(disc);
			if (q <= 0 || t < 0) return false; // starts inside (not detected) or the sphere is behind
			distance = t;
			return true;
		}
	}
	/// <summary>
	/// In this stub, height and direction are ignored and the capsule is hit as a sphere of its
	/// radius. Unity tests the full capsule.
	/// </summary>
	public class CapsuleCollider : SphereCollider { public float height = 2f; public int direction = 1; }
	/// <summary>
	/// In this stub, a mesh collider is hit as a box of its size and center. Unity tests against
	/// the mesh's triangles.
	/// </summary>
	public class MeshCollider : BoxCollider { }
	public class TerrainCollider : Collider
	{
		/// <summary>
		/// In this stub, the terrain is an endless flat plane at the terrain object's height. Unity
		/// follows the heightmap and stops at the terrain's bounds.
		/// </summary>
		internal override bool Hit(Ray ray, out float distance)
		{
			float y = transform.position.y;
			distance = 0;
			if (Mathf.Abs(ray.direction.y) < 1e-9f) return false;
			float t = (y - ray.origin.y) / ray.direction.y;
			if (t < 0) return false;
			distance = t;
			return true;
		}
	}
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }
	/// <summary>Moves its object as asked; there is no ground to collide with, so isGrounded is the host's to say (true by default): while grounded, the ground holds it up.</summary>
	public class CharacterController : CapsuleCollider
	{
		public bool isGrounded = true;
		public Vector3 velocity;
		public float slopeLimit = 45, stepOffset = 0.3f;
		public CollisionFlags collisionFlags;
		public CollisionFlags Move(Vector3 motion)
		{
			if (isGrounded && motion.y < 0) motion.y = 0;
			transform.position += motion;
			velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
			// In this stub, Move never collides with anything. Only a grounded controller has its
			// downward motion cut, and it then always reports Below.
			return collisionFlags = isGrounded ? CollisionFlags.Below : CollisionFlags.None;
		}
		public bool SimpleMove(Vector3 speed) { Move(speed * Time.deltaTime); return isGrounded; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		public const int DefaultRaycastLayers = ~(1 << 2);
		public static bool Raycast(Vector3 origin, Vector3 direction) { RaycastHit h; return Raycast(new Ray(origin, direction), out h, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) { RaycastHit h; return Raycast(new Ray(origin, direction), out h, distance, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask) { RaycastHit h; return Raycast(new Ray(origin, direction), out h, distance, layerMask); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(new Ray(origin, direction), out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) { return Raycast(new Ray(origin, direction), out hitInfo, distance, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask) { return Raycast(new Ray(origin, direction), out hitInfo, distance, layerMask); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { return Raycast(ray, out hitInfo, distance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, float distance) { RaycastHit h; return Raycast(ray, out h, distance, DefaultRaycastLayers); }
		/// <summary>The nearest enabled collider of an active object on the ray, skipping layer 2 (Ignore Raycast).</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool any = false;
			// In this stub, layer 2 is skipped even when layerMask includes it. In Unity, an
			// explicit mask that contains layer 2 does hit it.
			foreach (Collider c in Host.objects.Where(g => g.active && g.layer != 2 && (layerMask & (1 << g.layer)) != 0).SelectMany(g => g.components).OfType<Collider>().ToList())
			{
				RaycastHit h;
				if (c.enabled && c.Raycast(ray, out h, distance) && (!any || h.distance < hitInfo.distance)) { hitInfo = h; any = true; }
			}
			return any;
		}
		public static RaycastHit[] RaycastAll(Ray ray, float distance)
		{
			List<RaycastHit> r = new List<RaycastHit>();
			foreach (Collider c in Host.objects.Where(g => g.active && g.layer != 2).SelectMany(g => g.components).OfType<Collider>().ToList())
			{
				RaycastHit h;
				if (c.enabled && c.Raycast(ray, out h, distance)) r.Add(h);
			}
			return r.ToArray();
		}
		public static bool Linecast(Vector3 start, Vector3 end) { RaycastHit h; return Raycast(start, end - start, out h, Vector3.Distance(start, end)); }
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo) { return Raycast(start, end - start, out hitInfo, Vector3.Distance(start, end)); }
	}

	public class Terrain : Component
	{
		public static Terrain activeTerrain { get { return (Terrain)FindObjectOfType(typeof(Terrain)); } }
		public float SampleHeight(Vector3 worldPosition) { return transform.position.y; }
	}
	public class Tree : Component { }

	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
	public enum AnimationBlendMode { Blend, Additive }
	/// <summary>A clip: its length is the host's to give (no animation data is here).</summary>
	public class AnimationClip : Object
	{
		public float length = 1f, frameRate = 30f;
		public WrapMode wrapMode;
	}
	/// <summary>A reference to an engine-held state: true while it exists.</summary>
	public class TrackedReference { public static implicit operator bool(TrackedReference r) { return !ReferenceEquals(r, null); } }
	public class AnimationState : TrackedReference
	{
		public string name;
		public AnimationClip clip;
		public float time, speed = 1f, weight, length;
		public bool enabled;
		public int layer;
		public WrapMode wrapMode;
		public AnimationBlendMode blendMode;
		public float normalizedTime { get { return length > 0 ? time / length : 0; } set { time = value * length; } }
		public float normalizedSpeed { get { return length > 0 ? speed / length : 0; } set { speed = value * length; } }
		public void AddMixingTransform(Transform mix) { }
		public void AddMixingTransform(Transform mix, bool recursive) { }
	}
	/// <summary>Named states that advance with the frame and stop when a non-looping clip has run its length.</summary>
	public class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> states = new List<AnimationState>();
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;

		public AnimationState this[string name] { get { return states.FirstOrDefault(s => s.name == name); } }
		public IEnumerator GetEnumerator() { return states.ToList().GetEnumerator(); }
		public int GetClipCount() { return states.Count; }
		public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s == null ? null : s.clip; }
		/// <summary>Host (and scripts): adds a clip under a name.</summary>
		public void AddClip(AnimationClip clip, string newName)
		{
			RemoveClip(newName);
			states.Add(new AnimationState { name = newName, clip = clip, length = clip.length, wrapMode = clip.wrapMode });
			if (this.clip == null) this.clip = clip;
		}
		public void RemoveClip(string name) { states.RemoveAll(s => s.name == name); }
		public bool isPlaying { get { return states.Any(s => s.enabled); } }
		public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.enabled; }
		public bool Play() { return clip != null && Play(states.First(s => s.clip == clip).name); }
		public bool Play(PlayMode mode) { return Play(); }
		public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
		public bool Play(string name, PlayMode mode)
		{
			AnimationState s = this[name];
			if (s == null) { Debug.Log("The animation state " + name + " could not be played because it couldn't be found!"); return false; }
			foreach (AnimationState o in states) if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) { o.enabled = false; o.time = 0; }
			s.enabled = true; s.weight = 1;
			return true;
		}
		/// <summary>
		/// In this stub, cross-fades and blends take effect at once, whatever fadeLength is. Unity
		/// fades weights over that time, and CrossFade here gives the new state full weight
		/// immediately.
		/// </summary>
		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name, mode); }
		public void Blend(string name) { Blend(name, 1f, 0.3f); }
		public void Blend(string name, float targetWeight) { Blend(name, targetWeight, 0.3f); }
		public void Blend(string name, float targetWeight, float fadeLength) { AnimationState s = this[name]; if (s != null) { s.enabled = true; s.weight = targetWeight; } }
		public AnimationState PlayQueued(string name) { return PlayQueued(name, QueueMode.CompleteOthers); }
		public AnimationState PlayQueued(string name, QueueMode mode)
		{
			if (mode == QueueMode.PlayNow || !isPlaying) Play(name); else queued.Add(name);
			return this[name];
		}
		public AnimationState CrossFadeQueued(string name) { return PlayQueued(name); }
		List<string> queued = new List<string>();
		public void Stop() { foreach (AnimationState s in states) { s.enabled = false; s.time = 0; } queued.Clear(); }
		public void Stop(string name) { AnimationState s = this[name]; if (s != null) { s.enabled = false; s.time = 0; } }
		public void Rewind() { foreach (AnimationState s in states) s.time = 0; }
		public void Rewind(string name) { AnimationState s = this[name]; if (s != null) s.time = 0; }
		/// <summary>
		/// In this stub, sampling and layer syncing do nothing, since there is no pose to evaluate.
		/// </summary>
		public void Sample() { }
		public void SyncLayer(int layer) { }

		internal override void OnAwake() { if (playAutomatically && clip != null && states.Any(s => s.clip == clip)) Play(); }
		internal override void OnCloned() { states = states.Select(s => (AnimationState)s.GetType().GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(s, null)).ToList(); queued = new List<string>(); }
		internal void Advance(float dt)
		{
			if (!enabled) return;
			foreach (AnimationState s in states.Where(x => x.enabled).ToList())
			{
				s.time += dt * s.speed;
				WrapMode m = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
				if (m == WrapMode.Loop || m == WrapMode.PingPong || m == WrapMode.ClampForever) continue;
				if ((s.speed >= 0 && s.time >= s.length) || (s.speed < 0 && s.time <= 0)) { s.enabled = false; s.time = 0; }
			}
			if (!isPlaying && queued.Count > 0) { string n = queued[0]; queued.RemoveAt(0); Play(n); }
		}
	}

	/// <summary>A sound: its length is the host's to give (no audio data is here).</summary>
	public class AudioClip : Object
	{
		public float length = 1f;
		public int frequency = 44100, samples, channels = 1;
		public bool isReadyToPlay = true;
	}
	public enum AudioRolloffMode { Logarithmic, Linear, Custom }
	/// <summary>Plays its clip for the clip's length (looping if asked); what it plays is recorded in Host.Sounds.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, time, minVolume, maxVolume = 1f, minDistance = 1f, maxDistance = 500f, panLevel = 1f, spread, dopplerLevel = 1f;
		public bool loop, mute, playOnAwake = true, ignoreListenerVolume, bypassEffects;
		public int priority = 128;
		public AudioRolloffMode rolloffMode;
		bool playing;
		public bool isPlaying { get { return playing; } }
		public void Play() { if (clip == null) return; playing = true; time = 0; Host.Sounds.Add(clip.name); }
		public void Play(ulong delay) { Play(); }
		public void Stop() { playing = false; time = 0; }
		public void Pause() { playing = false; }
		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { if (clip != null) Host.Sounds.Add(clip.name); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayClipAtPoint(clip, position, 1f); }
		/// <summary>
		/// In this stub, position and volume are ignored and only the clip's name is recorded.
		/// Unity plays the clip from a temporary source at that position.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { if (clip != null) Host.Sounds.Add(clip.name); }
		internal override void OnEnabled() { if (playOnAwake) Play(); }
		internal void Advance(float dt)
		{
			if (!playing || clip == null) return;
			time += dt * Mathf.Abs(pitch);
			if (time >= clip.length) { if (loop) time -= clip.length; else { playing = false; time = 0; } }
		}
	}
}
