// Stand-in for the Unity player that runs a built game (Unity can't run here): it keeps the scenes
// that the host registers, the loaded scene's objects, the frame loop with its coroutines, taps and
// the player log. Only the host (example/ and the tests) calls these members; the scripts never do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static StreamWriter log;
		internal static string pendingScene;
		internal static AsyncOperation pendingAsync;
		// Game time in milliseconds; each frame adds Time.deltaTime.
		internal static long timeMs;

		// The loaded scene's objects, in the order they were made.
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static string loadedScene;
		// The last keyboard that a script opened; the host types into it.
		public static TouchScreenKeyboard keyboard;
		// The GUI labels drawn in the last frame.
		public static readonly List<string> labels = new List<string>();

		public static void RegisterScene(string name, Action build) {
			scenes[name] = build;
		}

		// Takes a just-built object out of the scene: a prefab stays outside until it is instantiated.
		public static void MakePrefab(GameObject prefab) {
			objects.Remove(prefab);
		}

		static void Load(string name) {
			foreach(GameObject o in objects)
				o.destroyed = true;
			objects.Clear();
			coroutines.Clear();
			pendingScene = null;
			pendingAsync = null;
			loadedScene = name;
			scenes[name]();
			foreach(GameObject o in objects.ToArray())
				Awake(o);
		}

		internal static void Awake(GameObject o) {
			if(o.activeInHierarchy)
				foreach(Component c in o.components.ToArray())
					if(c is MonoBehaviour b)
						Call(b, "Awake");
		}

		// One frame: Start for new behaviours, Update, coroutines, OnGUI, then a pending scene load.
		public static void Frame() {
			timeMs += (long)Math.Round(Time.deltaTime * 1000);
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach(GameObject o in objects)
				if(o.activeInHierarchy)
					foreach(Component c in o.components)
						if(c is MonoBehaviour b)
							live.Add(b);
			foreach(MonoBehaviour b in live)
				if(!b.started && Alive(b)) {
					b.started = true;
					if(Call(b, "Start") is IEnumerator routine)
						b.StartCoroutine(routine);
				}
			foreach(MonoBehaviour b in live)
				if(b.started && Alive(b))
					Call(b, "Update");
			foreach(Coroutine c in coroutines.ToArray()) {
				if(c.owner.gameObject.destroyed)
					c.done = true;
				else if(!c.done && (c.waitFor != null ? c.waitFor.done : timeMs >= c.resumeAt))
					Step(c);
			}
			coroutines.RemoveAll(c => c.done);
			labels.Clear();
			GUI.Begin();
			foreach(MonoBehaviour b in live)
				if(b.started && Alive(b))
					Call(b, "OnGUI");
			Input.down = false;
			if(pendingScene != null)
				Load(pendingScene);
			else if(pendingAsync != null && pendingAsync.allowSceneActivation)
				Load(pendingAsync.sceneName);
		}

		static bool Alive(MonoBehaviour b) {
			return !b.gameObject.destroyed && b.gameObject.activeInHierarchy;
		}

		// Runs the frames of that much game time.
		public static void Run(float seconds) {
			for(long end = timeMs + (long)Math.Round(seconds * 1000); timeMs < end;)
				Frame();
		}

		// A tap at a GUI point (pixels from the top left) for one frame: OnGUI buttons and Input see it.
		public static void Tap(float x, float y) {
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
			Input.down = true;
			Frame();
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine) {
			Coroutine c = new Coroutine { routine = routine, owner = owner };
			Step(c);
			if(!c.done)
				coroutines.Add(c);
			return c;
		}

		// Runs a coroutine up to its next yield and notes what it waits for.
		static void Step(Coroutine c) {
			c.waitFor = null;
			try {
				c.done = !c.routine.MoveNext();
			} catch(Exception e) {
				Log(e.ToString());
				c.done = true;
			}
			if(c.done)
				return;
			object wait = c.routine.Current;
			if(wait is WaitForSeconds w)
				c.resumeAt = timeMs + (long)Math.Round(w.seconds * 1000);
			else if(wait is Coroutine other)
				c.waitFor = other;
			else
				c.resumeAt = timeMs + 1;
		}

		static object Call(MonoBehaviour b, string name) {
			(Type, string) key = (b.GetType(), name);
			if(!methods.TryGetValue(key, out MethodInfo m))
				methods[key] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return m == null ? null : Invoke(m, b, null);
		}

		// As in a Unity player, an exception in a script is written to the log and the game goes on.
		internal static object Invoke(MethodInfo m, object target, object[] args) {
			try {
				return m.Invoke(target, args);
			} catch(TargetInvocationException e) {
				Log(e.InnerException.ToString());
				return null;
			}
		}

		public static void Log(string line) {
			if(log == null)
				log = new StreamWriter("Player.log") { AutoFlush = true };
			log.WriteLine(line);
		}
	}
}
