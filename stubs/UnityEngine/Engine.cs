// The host's side of the stand-in for Unity's engine: scenes, frames, input and trigger messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public const float frameTime = .02f;
		// What played, loaded or quit, in order.
		public static List<string> log = new List<string>();
		internal static List<GameObject> objects = new List<GameObject>(), pending = new List<GameObject>();
		internal static string next;
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		public static void Register (string name, Action build) {
			scenes[name] = build;
		}

		// Ends the current scene's objects and builds the scene registered under name.
		public static void Load (string name) {
			foreach (GameObject o in objects.Concat(pending)) {
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			pending.Clear();
			Application.loadedLevelName = name;
			Print("load " + name);
			scenes[name]();
		}

		// One frame: Start where not yet run, then Update, then OnGUI, on every behaviour.
		public static void Frame (KeyCode key = KeyCode.None, Vector3? click = null) {
			objects.AddRange(pending);
			pending.Clear();
			Input.key = key;
			GUI.click = click;
			GUI.controls.Clear();
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started)) {
				b.started = true;
				Send(b, "Start");
			}
			behaviours.ForEach(b => Send(b, "Update"));
			foreach (MonoBehaviour b in behaviours) {
				GUI.enabled = true;
				Send(b, "OnGUI");
			}
			Time.time += Time.deltaTime;
			if (next != null) {
				string name = next;
				next = null;
				Load(name);
			}
		}

		// As the physics engine does when a collider enters the trigger of the object named name.
		public static void Trigger (string name, Collider other) {
			foreach (GameObject o in objects.Concat(pending).Where(o => o.name == name))
				o.components.OfType<MonoBehaviour>().ToList().ForEach(b => Send(b, "OnTriggerEnter", other));
		}

		internal static void Send (Component c, string method, params object[] args) {
			c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
		}

		internal static void Print (string line) {
			Console.WriteLine(line);
			log.Add(line);
		}
	}
}
