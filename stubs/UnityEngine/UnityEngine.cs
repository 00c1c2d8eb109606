// A plain stand-in for the Unity engine, which can't run here: only the API that the scripts in src/
// call, and a frame loop (Engine) that builds levels through a builder the host hands in. It renders,
// plays and loads nothing; components keep what the scripts set, so a host can show it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero => new Vector2(0, 0);

		public static Vector2 Lerp(Vector2 a, Vector2 b, float t) {
			t = Mathf.Clamp(t, 0, 1);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Keyframe {
		public float time, value;

		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve {
		private Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

		public int length => keys.Length;

		public Keyframe this[int index] => keys[index];

		// Keys have flat tangents: eases in and out between them, holds the end values outside.
		public float Evaluate(float time) {
			for (var i = 0; i < keys.Length; i++) {
				if (time < keys[i].time) {
					if (i == 0) return keys[0].value;
					var s = (time - keys[i - 1].time) / (keys[i].time - keys[i - 1].time);
					return keys[i - 1].value + (keys[i].value - keys[i - 1].value) * s * s * (3 - 2 * s);
				}
			}
			return keys[keys.Length - 1].value;
		}
	}

	public static class Mathf {
		public static float Pow(float f, float p) => (float) Math.Pow(f, p);
		public static float Abs(float f) => Math.Abs(f);
		public static int Max(int a, int b) => Math.Max(a, b);
		public static float Sign(float f) => f >= 0 ? 1 : -1;
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		internal static bool press, held;
		internal static KeyCode key;
		internal static Vector3 move;

		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only button 0 ever reads as pressed in this stub; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && press;
		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetKeyDown(KeyCode code) => code == key;
		public static float GetAxis(string axis) => axis == "Mouse X" ? move.x : axis == "Mouse Y" ? move.y : 0;
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Application {
		public static void LoadLevel(string name) => Engine.next = name;
		/// <summary>
		/// Only sets Engine.quitting for the host to read; Unity's Application.Quit shuts the
		/// running player down and is ignored in the editor.
		/// </summary>
		public static void Quit() => Engine.quitting = true;
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	// Kept as "key<tab>value" lines in PlayerPrefs.txt in the working folder, so values last after the program ends.
	public static class PlayerPrefs {
		private const string file = "PlayerPrefs.txt";

		private static Dictionary<string, int> read() => File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();

		public static int GetInt(string key) => read().TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value) {
			var all = read();
			all[key] = value;
			File.WriteAllLines(file, all.Select(p => p.Key + "\t" + p.Value));
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public Type type;

		public RequireComponent(Type type) { this.type = type; }
	}

	public class Texture {
		public string name;
	}

	public class Transform {
		public GameObject gameObject;
		public Transform parent;
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = new Quaternion(0, 0, 0, 1);

		// Turns the position about the axis through point by angle degrees.
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			// Only the position changes in this stub; Unity's RotateAround also turns the
			// transform's rotation by the same angle about the axis.
			var a = angle * Math.PI / 180;
			var n = (float) Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			float kx = axis.x / n, ky = axis.y / n, kz = axis.z / n;
			float vx = position.x - point.x, vy = position.y - point.y, vz = position.z - point.z;
			float c = (float) Math.Cos(a), s = (float) Math.Sin(a), d = (kx * vx + ky * vy + kz * vz) * (1 - c);
			position = new Vector3(point.x + vx * c + (ky * vz - kz * vy) * s + kx * d, point.y + vy * c + (kz * vx - kx * vz) * s + ky * d, point.z + vz * c + (kx * vy - ky * vx) * s + kz * d);
		}

		// Turns the rotation to face target, kept upright: yaw about y, then pitch about x.
		public void LookAt(Vector3 target) {
			double dx = target.x - position.x, dy = target.y - position.y, dz = target.z - position.z;
			var yaw = Math.Atan2(dx, dz) / 2;
			var pitch = -Math.Atan2(dy, Math.Sqrt(dx * dx + dz * dz)) / 2;
			rotation = new Quaternion((float) (Math.Cos(yaw) * Math.Sin(pitch)), (float) (Math.Sin(yaw) * Math.Cos(pitch)), (float) (-Math.Sin(yaw) * Math.Sin(pitch)), (float) (Math.Cos(yaw) * Math.Cos(pitch)));
		}
	}

	public class Component {
		public GameObject gameObject;

		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// <summary>
		/// Returns nothing in this stub, where Unity's StartCoroutine returns a Coroutine handle.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => Engine.run(routine);
	}

	public class GUITexture : Component {
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;
		public Rect pixelInset;

		/// <summary>
		/// Tests the point against pixelInset alone; Unity's GUITexture also places the inset by
		/// the transform's viewport position.
		/// </summary>
		public bool HitTest(Vector3 point) => point.x >= pixelInset.x && point.x <= pixelInset.x + pixelInset.width && point.y >= pixelInset.y && point.y <= pixelInset.y + pixelInset.height;
	}

	public class GUIText : Component {
		public string text = "";
		public Vector2 pixelOffset;
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class AudioSource : Component {
		// How many times the sound was played.
		public int played;

		public void Play() => played++;
	}

	public class Light : Component {
		public float intensity;
	}

	public class GameObject {
		public string name;
		public Transform transform;
		public List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T[] GetComponentsInChildren<T>() => Engine.objects.Where(o => o.under(transform)).SelectMany(o => o.components.OfType<T>()).ToArray();

		private bool under(Transform top) {
			for (var t = transform; t != null; t = t.parent) {
				if (t == top) return true;
			}
			return false;
		}

		// What the type's RequireComponent names is added first.
		public Component AddComponent(Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (GetComponent(required.type) == null) AddComponent(required.type);
			}
			var component = (Component) Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	// The engine's frame loop. A level is built by the builder; LoadLevel takes effect at the end of the frame.
	public static class Engine {
		public static Action<string> builder;
		public static string level;
		public static bool quitting;
		public static List<GameObject> objects = new List<GameObject>();
		internal static string next;
		private static List<(IEnumerator routine, double at)> routines = new List<(IEnumerator, double)>();
		private static double now;

		public static void load(string name) {
			objects.Clear();
			routines.Clear();
			next = null;
			level = name;
			builder(name);
		}

		// Runs the coroutine to its next yield.
		internal static void run(IEnumerator routine) {
			if (routine.MoveNext()) routines.Add((routine, now + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
		}

		private static void call(MonoBehaviour behaviour, string method) {
			if (behaviour.GetType().GetMethod(method, Type.EmptyTypes)?.Invoke(behaviour, null) is IEnumerator routine) run(routine);
		}

		public static void frame(float deltaTime, KeyCode key = KeyCode.None, bool press = false, bool held = false, Vector3? pointer = null, GameObject clicked = null) {
			now += deltaTime;
			Time.time = (float) now;
			Time.deltaTime = deltaTime;
			var to = pointer ?? Input.mousePosition;
			Input.move = new Vector3(to.x - Input.mousePosition.x, to.y - Input.mousePosition.y, 0);
			Input.mousePosition = to;
			Input.key = key;
			Input.press = press;
			Input.held = held;
			var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var behaviour in behaviours.Where(b => !b.started)) {
				behaviour.started = true;
				call(behaviour, "Start");
			}
			if (clicked != null) {
				foreach (var behaviour in clicked.components.OfType<MonoBehaviour>().ToList()) call(behaviour, "OnMouseDown");
			}
			foreach (var behaviour in behaviours) call(behaviour, "Update");
			// A little slack for the summed frame times.
			var due = routines.Where(r => r.at <= now + 1e-4).ToList();
			routines.RemoveAll(due.Contains);
			foreach (var r in due) run(r.routine);
			if (next != null) load(next);
		}
	}
}
