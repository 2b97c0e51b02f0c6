// A plain stand-in for Unity's engine, not the engine: only the members that src/ calls,
// written from those calls. Engine.cs holds the host's side.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// As in Unity, an object removed by a level load compares equal to null.
		public static bool operator == (Object a, Object b) {
			bool aGone = (object)a == null || a.destroyed, bGone = (object)b == null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		// Joins the scene from the next frame.
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.pending.Add(this);
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent (Type type) {
			foreach (RequireComponentAttribute required in type.GetCustomAttributes(typeof(RequireComponentAttribute), true))
				if (components.Find(required.type.IsInstanceOfType) == null)
					AddComponent(required.type);
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			Engine.Send(component, "Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.Find(c => c is T) as T;
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.Concat(Engine.pending).FirstOrDefault(o => o.tag == tag);
		}
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles;

		public void Rotate (Vector3 eulers) {
			// Adds the angles straight to eulerAngles with no wrap into 0 to 360, unlike Unity,
			// which composes a local-space rotation and reads eulerAngles back wrapped.
			eulerAngles = eulerAngles + eulers;
		}
	}

	public class Collider : Component {
	}

	public class AudioClip : Object {
		public float length;
	}

	public class Texture : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play () {
			Engine.Print("play " + clip.name);
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			Engine.Print("play " + clip.name + " at " + position);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponentAttribute : Attribute {
		public Type type;

		public RequireComponentAttribute (Type type) {
			this.type = type;
		}
	}

	// Textures are the files under Resources/ beside the build, named after the file.
	public static class Resources {
		/// <summary>
		/// Every file comes back as a Texture named after the file, unlike Unity, which returns the
		/// asset as its real type.
		/// </summary>
		public static Object Load (string path) {
			string[] files = Files(Path.GetDirectoryName(path), Path.GetFileName(path) + ".*");
			return files.Length == 0 ? null : LoadFile(files[0]);
		}

		public static T[] LoadAll<T> (string path) where T : Object {
			string[] files = Files(path, "*");
			Array.Sort(files, StringComparer.Ordinal);
			return Array.ConvertAll(files, file => (T)(Object)LoadFile(file));
		}

		static Texture LoadFile (string file) {
			return new Texture { name = Path.GetFileNameWithoutExtension(file) };
		}

		static string[] Files (string folder, string pattern) {
			folder = Path.Combine(AppContext.BaseDirectory, "Resources", folder);
			return Directory.Exists(folder) ? Directory.GetFiles(folder, pattern) : new string[0];
		}
	}

	// What a frame's OnGUI calls drew: kind, rect in pixels, text or texture name, enabled.
	public class Control {
		public string kind, text;
		public Rect rect;
		public bool enabled;

		public override string ToString () {
			return kind + " " + rect + " " + text + (enabled ? "" : " (disabled)");
		}
	}

	public class GUIStyle {
		public bool stretchWidth, stretchHeight;

		public GUIStyle () {
		}

		public GUIStyle (GUIStyle other) {
			stretchWidth = other.stretchWidth;
			stretchHeight = other.stretchHeight;
		}
	}

	public class GUISkin : Object {
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();
		public static bool enabled = true;
		public static Color color = Color.white, backgroundColor = Color.white;
		public static List<Control> controls = new List<Control>();
		internal static Vector3? click;

		static void Draw (string kind, Rect rect, string text) {
			controls.Add(new Control { kind = kind, rect = rect, text = text, enabled = enabled });
		}

		public static void DrawTexture (Rect rect, Texture image) {
			Draw("DrawTexture", rect, image?.name);
		}

		public static void Box (Rect rect, string text) {
			Draw("Box", rect, text);
		}

		public static void Label (Rect rect, Texture image) {
			Draw("Label", rect, image?.name);
		}

		/// <summary>
		/// The style is ignored here, unlike Unity, which draws and lays out the button with it.
		/// </summary>
		public static bool Button (Rect rect, Texture image, GUIStyle style) {
			return Button(rect, image?.name);
		}

		// The first enabled button whose rect holds the frame's click uses it up.
		public static bool Button (Rect rect, string text) {
			Draw("Button", rect, text);
			if (!enabled || click == null || !rect.Contains(click.Value))
				return false;
			click = null;
			return true;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString () {
			return string.Format("{0:0},{1:0} {2:0}x{3:0}", x, y, width, height);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString () {
			return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public static Color white = new Color(1, 1, 1, 1);

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 800 by 600, unlike Unity, which reports the real window size.
		/// </summary>
		public static int width = 800, height = 600;
	}

	public static class Time {
		public static float timeScale = 1f, time;
		/// <summary>
		/// A fixed 0.02 s per frame times timeScale, unlike Unity, where it is the measured length
		/// of the last frame.
		/// </summary>
		public static float deltaTime { get { return Engine.frameTime * timeScale; } }
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		internal static KeyCode key;

		public static bool GetKeyDown (KeyCode key) {
			return Input.key == key;
		}
	}

	public static class Application {
		public static string loadedLevelName;

		// The scene changes at the end of the frame.
		public static void LoadLevel (string name) {
			Engine.next = name;
		}

		public static void Quit () {
			// Only logs "quit" and goes on running, unlike a Unity player, which shuts down.
			Engine.Print("quit");
		}
	}
}
