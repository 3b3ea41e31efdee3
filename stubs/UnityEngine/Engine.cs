// Stand-in for the Unity engine's player loop and its Application, Time, Screen and GUI: the
// build's scene list behind LoadLevel, the messages to the scripts by reflection, and the GUI
// buttons taking a tap. Engine is this stand-in's own: the example and the tests add the scenes,
// run the frames and give the taps through it. Nothing is drawn, and OpenURL only keeps the address.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }

		public static void LoadLevel(string name) { LoadLevel(Engine.scenes.FindIndex(s => s.Key == name)); }

		// Ends the current scene and creates the new one from the scene list.
		public static void LoadLevel(int index)
		{
			foreach (var g in GameObject.scene)
				g.gone = true;
			GameObject.scene.Clear();
			Engine.dying.Clear();
			loadedLevel = index;
			loadedLevelName = Engine.scenes[index].Key;
			Engine.scenes[index].Value();
		}

		public static void OpenURL(string url) { Engine.url = url; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width = 1280, height = 800;
	}

	public class GUIStyle { }

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(new Vector3(), Quaternion.identity, new Vector3(1, 1, 1));

		// The first button whose rect holds the tap takes it.
		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			if (Engine.tap == null || !matrix.Holds(rect, Engine.tap.Value.Key, Engine.tap.Value.Value))
				return false;
			Engine.tap = null;
			return true;
		}

		public static void Box(Rect rect, string text, GUIStyle style) { }
	}

	public static class Engine
	{
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static readonly Dictionary<GameObject, float> dying = new Dictionary<GameObject, float>();
		internal static float time;
		internal static KeyValuePair<float, float>? tap;
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// The last address that OpenURL was given.
		public static string url { get; internal set; }

		// Adds a scene to the build's scene list: its name and the code that makes its objects.
		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		// A tap at a screen point, for the first GUI button in the next frame whose rect holds it.
		public static void Tap(float x, float y)
		{
			tap = new KeyValuePair<float, float>(x, y);
			Frame(0.02f);
		}

		// A run of seconds in 0.02 s frames.
		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / 0.02f); i++)
				Frame(0.02f);
		}

		// Start for what is new; FixedUpdate, the bodies and the triggers unless time stands still;
		// Update, the agents' move, LateUpdate, OnGUI; then what was destroyed leaves.
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (var b in Live<MonoBehaviour>())
				if (IsLive(b) && started.Add(b))
					Send(b, "Start");
			if (Time.timeScale > 0)
			{
				Broadcast("FixedUpdate");
				foreach (var body in Live<Rigidbody>())
					if (!body.isKinematic)
						body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
				Triggers();
			}
			Broadcast("Update");
			foreach (var agent in Live<NavMeshAgent>())
				agent.Move(Time.deltaTime);
			Broadcast("LateUpdate");
			Broadcast("OnGUI");
			tap = null;
			foreach (var d in dying.Where(d => d.Value <= time).ToList())
			{
				d.Key.gone = true;
				GameObject.scene.Remove(d.Key);
				dying.Remove(d.Key);
			}
		}

		static bool IsLive(Component c)
		{
			return !c.gameObject.gone && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled);
		}

		// The components of the scene's active objects, enabled ones only.
		internal static List<T> Live<T>() where T : Component
		{
			return GameObject.scene.SelectMany(g => g.components.OfType<T>()).Where(IsLive).ToList();
		}

		static void Broadcast(string message)
		{
			foreach (var b in Live<MonoBehaviour>())
				Send(b, message);
		}

		// Only to a live behaviour that has had its Start: what a frame made waits for the next.
		static void Send(MonoBehaviour b, string message, params object[] args)
		{
			if (!IsLive(b) || !started.Contains(b))
				return;
			var method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(b, args);
		}

		// OnTriggerEnter and OnTriggerExit, to both objects, as boxes begin or stop overlapping a trigger.
		static void Triggers()
		{
			var colliders = Live<Collider>();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if ((colliders[i].isTrigger || colliders[j].isTrigger) && colliders[i].Overlaps(colliders[j]))
						now.Add((colliders[i], colliders[j]));
			foreach (var pair in now.Except(touching))
				Touch("OnTriggerEnter", pair.Item1, pair.Item2);
			foreach (var pair in touching.Except(now))
				Touch("OnTriggerExit", pair.Item1, pair.Item2);
			touching = now;
		}

		static void Touch(string message, Collider a, Collider b)
		{
			foreach (var (self, other) in new[] { (a, b), (b, a) })
				foreach (var s in self.gameObject.components.OfType<MonoBehaviour>().ToList())
					Send(s, message, other);
		}
	}
}
