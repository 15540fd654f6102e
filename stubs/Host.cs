// Stand-in for the part of Unity that runs a game, for the host program: it registers a builder for
// each scene (in build order), loads scenes, sets the keys and mouse button of the next frame and runs
// frames. A frame: Start for new scripts, the UI event (a click), one physics step with its triggers,
// Update, the Invoke calls that are due, then the coroutines (one that waits on a web request goes on
// once the request has answered), and last the scene that a script asked for is loaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Host {
		class Timer {
			public MonoBehaviour behaviour;
			public string method;
			public double due;
			public float repeat;
		}

		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<(MonoBehaviour behaviour, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static double clock;
		static bool loading;
		internal static string pending;

		public static readonly List<string> BuildOrder = new List<string>();
		public static string SceneName { get; private set; } = "";
		public static IReadOnlyList<GameObject> Objects => objects;

		public static void Register(string scene, Action build) {
			if (!BuildOrder.Contains(scene)) {
				BuildOrder.Add(scene);
			}
			builders[scene] = build;
		}

		// Destroys the objects of the old scene, builds the new one, then runs every Awake.
		public static void Load(string scene) {
			if (!builders.TryGetValue(scene, out Action build)) {
				throw new ArgumentException("no scene named " + scene);
			}
			foreach (GameObject o in objects.ToList()) {
				Object.Destroy(o);
			}
			timers.Clear();
			routines.Clear();
			pending = null;
			SceneName = scene;
			loading = true;
			build();
			loading = false;
			foreach (GameObject o in objects.ToList()) {
				Awaken(o);
			}
		}

		// The key goes down in the next frame and up in the one after.
		public static void Press(KeyCode key) => pressed.Add(key);

		// One frame; a UI event runs in it with the mouse button down.
		public static void Frame(Action uiEvent = null) {
			clock += Time.fixedDeltaTime;
			Time.time = (float)clock;
			Input.up = Input.down;
			Input.down = new HashSet<KeyCode>(pressed);
			pressed.Clear();
			Input.mouseDown = uiEvent != null;
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.awoken && !b.begun)) {
				behaviour.begun = true;
				Send(behaviour, "Start");
			}
			if (uiEvent != null) {
				Guard(uiEvent);
			}
			Physics.Step();
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.begun)) {
				Send(behaviour, "Update");
			}
			foreach (Timer timer in timers.Where(t => t.due <= clock).OrderBy(t => t.due).ToList()) {
				if (timer.repeat > 0) {
					timer.due += timer.repeat;
				}
				else {
					timers.Remove(timer);
				}
				Send(timer.behaviour, timer.method);
			}
			foreach ((MonoBehaviour behaviour, IEnumerator routine) in routines.ToList()) {
				(routine.Current as AsyncOperation)?.task?.Wait();
				if (behaviour.destroyed || !Step(routine)) {
					routines.Remove((behaviour, routine));
				}
			}
			Input.mouseDown = false;
			if (pending != null) {
				Load(pending);
			}
		}

		internal static void Add(GameObject o) => objects.Add(o);

		internal static void Remove(GameObject o) => objects.Remove(o);

		internal static List<GameObject> Active() => objects.Where(o => o.activeSelf).ToList();

		static List<MonoBehaviour> Behaviours() => Active().SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();

		// Awake for the scripts of an active object, once each; during a load, after the build.
		internal static void Awaken(GameObject o) {
			if (loading || !o.activeSelf) {
				return;
			}
			foreach (MonoBehaviour behaviour in o.GetComponents<MonoBehaviour>().Where(b => !b.awoken)) {
				behaviour.awoken = true;
				Send(behaviour, "Awake");
			}
		}

		internal static void SendAll(GameObject o, string method, object argument) {
			foreach (MonoBehaviour behaviour in o.GetComponents<MonoBehaviour>()) {
				Send(behaviour, method, argument);
			}
		}

		// Calls the script's method of that name, public or not; as in Unity, an exception is logged
		// and the frame goes on.
		static void Send(MonoBehaviour behaviour, string method, params object[] arguments) {
			MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null && !behaviour.destroyed) {
				Guard(() => info.Invoke(behaviour, arguments));
			}
		}

		static void Guard(Action action) {
			try {
				action();
			}
			catch (Exception e) {
				Console.Error.WriteLine(e is TargetInvocationException t ? t.InnerException : e);
			}
		}

		internal static void Schedule(MonoBehaviour behaviour, string method, float time, float repeat) =>
			timers.Add(new Timer { behaviour = behaviour, method = method, due = clock + time, repeat = repeat });

		internal static void StartCoroutine(MonoBehaviour behaviour, IEnumerator routine) {
			if (Step(routine)) {
				routines.Add((behaviour, routine));
			}
		}

		static bool Step(IEnumerator routine) {
			bool more = false;
			Guard(() => more = routine.MoveNext());
			return more;
		}
	}
}
