// Stand-in for the Unity engine (3.x), which can't run here: only the members that the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object
	{
		public string name;
		/// <summary>
		/// Components of inactive GameObjects are returned too, unlike Unity, which leaves inactive
		/// objects out.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type) => GameObject.scene.SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
	}
	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.components.OfType<T>().FirstOrDefault();
	}
	public class MonoBehaviour : Component
	{
		internal static List<(float at, MonoBehaviour target, string method)> invokes = new();
		public void Invoke(string methodName, float time) => invokes.Add((Time.time + time, this, methodName));
	}
	public class GameObject : Object
	{
		internal static List<GameObject> scene = new();
		internal List<Component> components = new();
		public bool active = true;
		public string tag;
		public Transform transform;
		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }
		public static GameObject Find(string name) => scene.Find(g => g.active && g.name == name);
		public T AddComponent<T>() where T : Component, new() { T c = new T { gameObject = this }; components.Add(c); return c; }
	}
	public class Transform : Component
	{
		public Vector3 position, eulerAngles;
		public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);
	}
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		/// <summary>
		/// Velocity changes at once, as for a mass of 1, and nothing moves the transform, unlike
		/// Unity, whose physics step applies the force and moves the body.
		/// </summary>
		public void AddForce(Vector3 force) => velocity += force * Time.fixedDeltaTime;
	}
	public class Collider : Component { public Bounds bounds; }
	public class Collision { public GameObject gameObject; public Vector3 relativeVelocity; }
	public class Renderer : Component { public Material material = new Material(); }
	public class Material : Object { public Texture mainTexture; public Vector2 mainTextureOffset; }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }
	public class AudioClip : Object { }
	public class Mesh : Object { }
	public class TerrainData : Object { }
	public class GUIStyle { }
	public struct Color { }
	public struct TreeInstance { }
	public struct Bounds { public Vector3 extents; }
	public struct LayerMask { public int value; }
	public struct Rect { public Rect(float left, float top, float width, float height) { } }
	public struct RaycastHit { public Vector3 point; }
	public struct iPhoneTouch { public Vector2 position; public iPhoneTouchPhase phase; }
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float sqrMagnitude => x * x + y * y + z * z;
		public float magnitude => (float)Math.Sqrt(sqrMagnitude);
		/// <summary>
		/// A zero vector gives NaN components here, unlike Unity, which returns a zero vector when
		/// the magnitude is too small.
		/// </summary>
		public Vector3 normalized => this * (1 / magnitude);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}
	public static class Mathf { public static float Min(float a, float b) => Math.Min(a, b); }
	public static class Random
	{
		static System.Random generator = new System.Random();
		public static int Range(int min, int max) => generator.Next(min, max);
	}
	public static class Screen { public static int width = 480, height = 320; }
	public static class iPhoneInput
	{
		public static Vector3 acceleration;
		public static iPhoneTouch[] touches = new iPhoneTouch[0];
	}
	public static class Time
	{
		public static float time, deltaTime, fixedDeltaTime = 0.02f, timeScale = 1;
		public static void Step(float seconds)
		{
			deltaTime = seconds * timeScale;
			time += deltaTime;
			foreach (var due in MonoBehaviour.invokes.Where(i => i.at <= time).ToList())
			{
				MonoBehaviour.invokes.Remove(due);
				due.target.GetType().GetMethod(due.method).Invoke(due.target, null);
			}
		}
	}
	public static class Application
	{
		public static int loadedLevel;
		public static void LoadLevel(int index)
		{
			GameObject.scene.Clear();
			MonoBehaviour.invokes.Clear();
			loadedLevel = index;
			Console.WriteLine("LoadLevel " + index);
		}
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
		public static void CaptureScreenshot(string filename) => Console.WriteLine("CaptureScreenshot " + filename);
	}
	public static class GUI
	{
		// Set by the host; each is used up once met.
		public static string tap;
		public static float? slideTo;
		public static void Label(Rect position, string text) => Console.WriteLine(text);
		public static void DrawTexture(Rect position, Texture image) { }
		public static bool Button(Rect position, string text)
		{
			Console.WriteLine("[" + text + "]");
			if (text != tap)
				return false;
			tap = null;
			return true;
		}
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			value = slideTo ?? value;
			slideTo = null;
			return value;
		}
	}
	public static class Physics
	{
		/// <summary>
		/// Always reports no hit, unlike Unity, which casts the ray against colliders.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask) { hitInfo = default; return false; }
	}
	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for this process, unlike Unity, which saves them across runs.
		/// </summary>
		static Dictionary<string, object> prefs = new();
		static T Get<T>(string key, T defaultValue) => prefs.TryGetValue(key, out object value) ? (T)value : defaultValue;
		public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
		public static float GetFloat(string key, float defaultValue = 0) => Get(key, defaultValue);
		public static string GetString(string key) => Get(key, "");
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetFloat(string key, float value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
	}
	public static class Resources
	{
		// The missing art: a blank object named after the path.
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object placeholder = (Object)Activator.CreateInstance(systemTypeInstance);
			placeholder.name = path;
			return placeholder;
		}
	}
	public class AudioSource : Component
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound " + clip.name);
	}
}
