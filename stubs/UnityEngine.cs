// Stand-in for the Unity engine (namespaces UnityEngine and UnityEngine.UI). Not Unity: a plain
// replacement with only the members the game's scripts call, doing the plainest work they need so
// the scripts run here. The engine's own part (scene, frame loop, input, GUI passes, messages) is
// in Host.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum Space { World, Self }
	public enum PlayMode { StopAll }
	public enum KeyCode { None, Escape }
	public enum EventType { KeyDown, KeyUp, MouseUp, Repaint }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	/// <summary>Base of every engine object; like Unity's, it tests false and equal to null once destroyed.</summary>
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) { bool la = a, lb = b; return la && lb ? ReferenceEquals(a, b) : la == lb; }
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj, float t = 0) => Host.destroys.Add((obj, Time.time + t));

		/// <summary>A new object of the original's name at the given place; its components are not copied.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var go = new GameObject(((original as Component)?.gameObject ?? original).name + "(Clone)");
			go.transform.position = position;
			go.transform.rotation = rotation;
			return original is Component ? go.transform : go;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		bool activeSelfValue = true;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => activeSelfValue;
		public bool activeInHierarchy => activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool active { get => activeInHierarchy; set => SetActive(value); }
		public void SetActive(bool value) { activeSelfValue = value; }
		public void SetActiveRecursively(bool state)
		{
			SetActive(state);
			foreach (var child in transform.children) child.gameObject.SetActiveRecursively(state);
		}
		public bool CompareTag(string tag) => this.tag == tag;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		/// <summary>Adds the [RequireComponent] types first, gives each null public GUIStyle field a new
		/// style as Unity's serializer does, then calls Awake.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			foreach (var f in type.GetFields())
				if (f.FieldType == typeof(GUIStyle) && !f.IsStatic && f.GetValue(c) == null) f.SetValue(c, new GUIStyle());
			components.Add(c);
			Host.Call(c, "Awake");
			return c;
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && c);

		/// <summary>The components of that type on this object and its active children, as an array of that type.</summary>
		public Component[] GetComponentsInChildren(Type type)
		{
			var found = new List<Component>();
			Collect(type, found);
			var result = (Component[])Array.CreateInstance(type, found.Count);
			found.CopyTo(result);
			return result;
		}

		void Collect(Type type, List<Component> found)
		{
			if (!activeInHierarchy) return;
			found.AddRange(components.Where(c => type.IsInstanceOfType(c) && c));
			foreach (var child in transform.children) child.gameObject.Collect(type, found);
		}

		public void SendMessage(string methodName, object value = null)
		{
			if (!this || !activeInHierarchy) return;
			foreach (var c in components.ToArray()) if (c is MonoBehaviour) Host.Call(c, methodName, value);
		}

		public void BroadcastMessage(string methodName, object value = null)
		{
			SendMessage(methodName, value);
			foreach (var child in transform.children.ToArray()) child.gameObject.BroadcastMessage(methodName, value);
		}

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public Component[] GetComponentsInChildren(Type type) => gameObject.GetComponentsInChildren(type);
		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
		public void BroadcastMessage(string methodName, object value = null) => gameObject.BroadcastMessage(methodName, value);
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public Coroutine StartCoroutine(System.Collections.IEnumerator routine) => Host.StartCoroutine(this, routine);
		public static void print(object message) => Debug.Log(message);
	}

	/// <summary>Position and rotation are kept in world space; the parent only links the hierarchy.</summary>
	public class Transform : Component
	{
		Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 forward => rotation * Vector3.forward;
		public Transform parent
		{
			get => parentValue;
			set { parentValue?.children.Remove(this); parentValue = value; value?.children.Add(this); }
		}
		public Matrix4x4 localToWorldMatrix => new Matrix4x4 { rotation = rotation, translation = position };
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) => Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo);
		public void Rotate(Vector3 eulers, Space relativeTo) =>
			rotation = relativeTo == Space.World ? Quaternion.Euler(eulers) * rotation : rotation * Quaternion.Euler(eulers);
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public void Normalize() { float m = magnitude; this = m > 1e-5f ? this / m : zero; }
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta || m == 0 ? target : current + d / m * maxDistanceDelta;
		}
		internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
		/// <summary>Rotates z degrees about z, then x about x, then y about y, as Unity does.</summary>
		public static Quaternion Euler(Vector3 euler) => Axis(0, 1, 0, euler.y) * Axis(1, 0, 0, euler.x) * Axis(0, 0, 1, euler.z);
		static Quaternion Axis(float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			var t = 2 * Vector3.Cross(u, v);
			return v + q.w * t + Vector3.Cross(u, t);
		}
	}

	/// <summary>A rotation and a translation, the only transforms the scripts build.</summary>
	public struct Matrix4x4
	{
		internal Quaternion rotation;
		internal Vector3 translation;
		public Vector3 MultiplyPoint3x4(Vector3 point) => rotation * point + translation;
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black => new Color(0, 0, 0, 1);
		public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public static class Mathf
	{
		public static float PingPong(float t, float length)
		{
			float r = t - (float)Math.Floor(t / (length * 2)) * length * 2;
			return length - Math.Abs(r - length);
		}
		public static int RoundToInt(float f) => (int)Math.Round(f);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static float realtimeSinceStartup { get; internal set; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Log.Add("" + message);
			Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
		public static float dpi { get; set; } = 160;
	}

	public static class Input
	{
		public static bool GetKeyUp(KeyCode key) => Host.key == key;
	}

	/// <summary>Scenes are not written: a level load is recorded and logged for the host to act on.</summary>
	public static class Application
	{
		public static int loadedLevel { get; set; }
		public static string loadedLevelName { get; set; } = "";
		// No build is shown genuine here: only a test's own call sets it true.
		public static bool genuine { get; set; }
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static void LoadLevel(string name) => Host.RecordLoad(name);
		public static AsyncOperation LoadLevelAsync(int index)
		{
			Host.RecordLoad(index.ToString());
			return new AsyncOperation { isDone = true };
		}
		public static void Quit()
		{
			Host.QuitCalled = true;
			Debug.Log("Application.Quit");
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> keys = new Dictionary<string, object>();
		public static bool HasKey(string key) => keys.ContainsKey(key);
		public static void DeleteKey(string key) => keys.Remove(key);
		public static void DeleteAll() => keys.Clear();
		public static int GetInt(string key) => keys.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => keys[key] = value;
		public static float GetFloat(string key) => keys.TryGetValue(key, out var v) && v is float f ? f : 0;
		public static void SetFloat(string key, float value) => keys[key] = value;
		public static void SetString(string key, string value) => keys[key] = value;
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	public class Coroutine
	{
		internal System.Collections.IEnumerator routine;
		internal MonoBehaviour owner;
		internal object wait;
		internal float until;
		internal int frame;
		internal bool done;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Material : Object { public Texture mainTexture; }
	public class AudioClip : Object { }
	public class AnimationClip : Object { }

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public int[] triangles = new int[0];

		/// <summary>Appends each part's vertices, moved by its matrix, and its triangles; parts without a mesh are skipped.</summary>
		public void CombineMeshes(CombineInstance[] combine)
		{
			var v = new List<Vector3>();
			var t = new List<int>();
			foreach (var part in combine.Where(p => p.mesh != null))
			{
				t.AddRange(part.mesh.triangles.Select(i => i + v.Count));
				v.AddRange(part.mesh.vertices.Select(part.transform.MultiplyPoint3x4));
			}
			vertices = v.ToArray();
			triangles = t.ToArray();
		}
	}

	public struct CombineInstance
	{
		public Mesh mesh;
		public Matrix4x4 transform;
	}

	public class MeshFilter : Component
	{
		public Mesh mesh { get; set; }
		public Mesh sharedMesh { get => mesh; set => mesh = value; }
	}

	public class Renderer : Component { public bool enabled { get; set; } = true; }
	public class MeshRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public float[] layerCullDistances = new float[32];
	}

	public class GUIText : Behaviour { public string text; }

	public class AudioListener : Behaviour { public static float volume = 1; }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) => Debug.Log("sound: " + clip?.name);
	}

	/// <summary>Keeps the name of the clip playing; a cross-fade switches to the new clip at once.</summary>
	public class Animation : Behaviour
	{
		string playing;
		public bool Play(string animation, PlayMode mode) { playing = animation; return true; }
		public void CrossFade(string animation, float fadeLength, PlayMode mode) { playing = animation; }
		public bool IsPlaying(string name) => playing == name;
	}

	public struct Particle
	{
		public float energy;
		public Color color;
		public Vector3 position;
	}

	public class ParticleEmitter : Component
	{
		public Particle[] particles { get; set; } = new Particle[0];
		public int particleCount => particles.Length;
	}

	public class Collider : Component { }

	/// <summary>Moves on flat ground at y = 0: a move that would go below it stops there and is grounded.</summary>
	public class CharacterController : Collider
	{
		public bool isGrounded { get; private set; }
		public Vector3 velocity { get; private set; }
		public void Move(Vector3 motion)
		{
			var p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded) p.y = 0;
			if (Time.deltaTime > 0) velocity = (p - transform.position) / Time.deltaTime;
			transform.position = p;
		}
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject { get; internal set; }
	}

	public class GUIStyleState { public Color textColor; }

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public Vector2 contentOffset;
	}

	public class GUIContent
	{
		public string text;
		public Texture image;
		public GUIContent(string text, Texture image = null) { this.text = text; this.image = image; }
	}

	public class GUILayoutOption { }

	public class Event
	{
		public static Event current;
		public EventType type;
		public KeyCode keyCode;
		public Vector2 mousePosition;
	}

	/// <summary>Draws nothing: each label, button and texture adds its text to Host.Texts; a button is
	/// true in the pass of a click inside its rect, offset by the enclosing areas.</summary>
	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) => Host.Draw(text);
		public static void Label(Rect position, GUIContent content, GUIStyle style) => Host.Draw(content.text);
		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, new GUIContent(text), style);
		public static bool Button(Rect position, GUIContent content, GUIStyle style)
		{
			position.x += Host.areaOffset.x;
			position.y += Host.areaOffset.y;
			Host.Draw(content.text);
			Host.buttons.Add((content.text, position));
			return Event.current.type == EventType.MouseUp && position.Contains(Event.current.mousePosition);
		}
		public static void DrawTexture(Rect position, Texture image) { if (image) Host.Draw("[" + image.name + "]"); }
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect, string text, GUIStyle style)
		{
			Host.Draw(text);
			Host.areas.Push(Host.areaOffset);
			Host.areaOffset = new Vector2(Host.areaOffset.x + screenRect.x, Host.areaOffset.y + screenRect.y);
		}
		public static void EndArea() { Host.areaOffset = Host.areas.Pop(); }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour { public string text; }
}
