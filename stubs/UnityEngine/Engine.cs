// Stand-in for the game engine's player loop (UnityEngine): messages, coroutines, frames, levels, input, settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, OSXPlayer, OSXWebPlayer, OSXDashboardPlayer, WindowsWebPlayer }

	internal static class Engine
	{
		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator routine;
			internal string name;
			internal float at;
			internal int frame;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<Routine> invokes = new List<Routine>();
		internal static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		internal static bool loading;
		internal static int frame;
		private static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		// The method so named, public or not, taking at most one argument.
		private static MethodInfo Find(Type type, string name, bool withValue)
		{
			string key = type.FullName + "." + name + withValue;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				MethodInfo[] all = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).ToArray();
				m = all.FirstOrDefault(x => x.GetParameters().Length == (withValue ? 1 : 0)) ?? all.FirstOrDefault();
				methods[key] = m;
			}
			return m;
		}

		// Calls a script's method; an exception is printed, as the engine logs it.
		internal static object Call(Component target, string name, object value)
		{
			MethodInfo m = Find(target.GetType(), name, value != null);
			if (m == null)
			{
				return null;
			}
			try
			{
				return m.Invoke(target, m.GetParameters().Length == 1 ? new object[] { value } : null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("Exception in " + target.GetType().Name + "." + name + ": " + e.InnerException);
				return null;
			}
		}

		internal static void Send(GameObject go, string name, object value, bool enabledOnly)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && (b.enabled || !enabledOnly))
				{
					Call(b, name, value);
				}
			}
		}

		// An engine message: active objects and enabled behaviours only.
		internal static void SendAll(string name)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.active && go.Alive)
				{
					Send(go, name, null, true);
				}
			}
		}

		internal static void Wake(GameObject go)
		{
			if (go.prefab || !go.active || loading)
			{
				return;
			}
			foreach (Component c in go.components.ToArray())
			{
				if (!c.awoken)
				{
					c.awoken = true;
					if (c is MonoBehaviour)
					{
						Call(c, "Awake", null);
					}
				}
			}
		}

		// Resumes a coroutine; false once it has ended.
		internal static bool Step(Routine r)
		{
			try
			{
				if (!r.routine.MoveNext())
				{
					return false;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("Exception in coroutine of " + r.owner.GetType().Name + ": " + e);
				return false;
			}
			object wait = r.routine.Current;
			r.frame = frame;
			r.at = wait is WaitForSeconds ? Time.time + ((WaitForSeconds)wait).seconds : Time.time;
			// A WWW wait blocks the whole frame until the request ends, where Unity keeps running
			// frames and resumes the coroutine once the request is done.
			if (wait is WWW)
			{
				((WWW)wait).Wait();
			}
			return true;
		}

		// Resumes the coroutines whose wait is over: physics ones after a physics step, the rest after Update.
		private static void Resume(bool physics)
		{
			foreach (Routine r in routines.ToArray())
			{
				bool fixedWait = r.routine.Current is WaitForFixedUpdate;
				if (!r.owner)
				{
					routines.Remove(r);
				}
				else if (fixedWait == physics && r.frame < frame && Time.time >= r.at - 1e-4f && !Step(r))
				{
					routines.Remove(r);
				}
			}
		}

		internal static Object Copy(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = (original as GameObject) ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = Clone(source, null, map);
			foreach (Object copy in map.Values)
			{
				if (copy is Component && !(copy is Transform))
				{
					Remap(copy, map);
				}
			}
			root.name = source.name + "(Clone)";
			if (position != null)
			{
				root.transform.position = position.Value;
				root.transform.rotation = rotation.Value;
			}
			WakeAll(root.transform);
			return map[original];
		}

		private static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = (GameObject)source.Clone();
			go.prefab = false;
			go.kept = false;
			go.components = new List<Component>();
			objects.Add(go);
			map[source] = go;
			foreach (Component c in source.components)
			{
				Component copy = (Component)c.Clone();
				copy.gameObject = go;
				copy.awoken = false;
				if (copy is MonoBehaviour)
				{
					((MonoBehaviour)copy).started = false;
				}
				go.components.Add(copy);
				map[c] = copy;
			}
			go.transform.Reparent(parent);
			foreach (Transform child in source.transform.children)
			{
				Clone(child.gameObject, go.transform, map);
			}
			return go;
		}

		// Points the copy's references into the copied hierarchy at the copies; each copy has its own material.
		private static void Remap(Object copy, Dictionary<Object, Object> map)
		{
			for (Type t = copy.GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(copy);
					Object target;
					if (v is Object && map.TryGetValue((Object)v, out target))
					{
						f.SetValue(copy, target);
					}
					else if (v is Material)
					{
						f.SetValue(copy, new Material { color = ((Material)v).color });
					}
				}
			}
		}

		private static void WakeAll(Transform t)
		{
			Wake(t.gameObject);
			foreach (Transform child in t.children.ToArray())
			{
				WakeAll(child);
			}
		}

		internal static void Remove(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			foreach (Transform child in go.transform.children.ToArray())
			{
				Remove(child.gameObject);
			}
		}

		internal static void Load(int level)
		{
			foreach (GameObject go in objects.ToArray())
			{
				Transform root = go.transform;
				while (root.parent != null)
				{
					root = root.parent;
				}
				if (!root.gameObject.kept)
				{
					Remove(go);
				}
			}
			Application.loadedLevel = level;
			loading = true;
			Application.levelBuilder(level);
			loading = false;
			foreach (GameObject go in objects.ToArray())
			{
				Wake(go);
			}
		}

		internal static void Frame()
		{
			frame++;
			Time.time += Time.deltaTime;
			foreach (GameObject go in objects.ToArray())
			{
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && go.active && b.enabled && b.awoken && !b.started && b.Alive)
					{
						b.started = true;
						Call(b, "Start", null);
						Call(b, "Main", null);
					}
				}
			}
			// FixedUpdate and the physics step run exactly once per frame here, where Unity runs
			// them on their own fixed step, zero or more times per frame.
			SendAll("FixedUpdate");
			Resume(true);
			Physics.Step();
			Mouse();
			SendAll("Update");
			Resume(false);
			foreach (Routine r in invokes.ToArray())
			{
				if (!r.owner)
				{
					invokes.Remove(r);
				}
				else if (Time.time >= r.at - 1e-4f)
				{
					invokes.Remove(r);
					Call(r.owner, r.name, null);
				}
			}
			SendAll("LateUpdate");
			foreach (GameObject go in objects.ToArray())
			{
				foreach (Component c in go.components.ToArray())
				{
					if (go.active)
					{
						c.Tick();
					}
				}
			}
			Camera.Visibility();
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
			{
				if (Time.time >= d.Value - 1e-4f)
				{
					destroys.Remove(d);
					GameObject go = (GameObject)d.Key;
					if (!go.destroyed)
					{
						if (go.transform.parent != null)
						{
							go.transform.parent.children.Remove(go.transform);
						}
						Remove(go);
					}
				}
			}
			Input.EndFrame();
			if (Application.levelToLoad >= 0)
			{
				int level = Application.levelToLoad;
				Application.levelToLoad = -1;
				Load(level);
			}
		}

		private static GameObject overLast;

		// There is no hit test: the host names the object under the mouse.
		private static void Mouse()
		{
			// No OnMouseEnter, OnMouseUp or OnMouseDrag is ever sent here, though Unity sends
			// them.
			GameObject over = Input.over && Input.over.active ? Input.over : null;
			if (overLast != over && overLast)
			{
				Send(overLast, "OnMouseExit", null, true);
			}
			overLast = over;
			if (over != null)
			{
				Send(over, "OnMouseOver", null, true);
				if (Input.GetMouseButtonDown(0))
				{
					Send(over, "OnMouseDown", null, true);
				}
			}
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		internal static int levelToLoad = -1;
		internal static bool quitting;

		// Host-only: builds level n, as the engine loads a scene.
		public static Action<int> levelBuilder;

		public static RuntimePlatform platform
		{
			// Always OSXPlayer, whatever machine runs it, where Unity reports the platform it
			// actually runs on.
			get { return RuntimePlatform.OSXPlayer; }
		}

		public static void LoadLevel(int index)
		{
			levelToLoad = index;
		}

		public static void Quit()
		{
			quitting = true;
		}

		// Host-only: a fresh start in level n.
		public static void Begin(int level)
		{
			Engine.objects.Clear();
			Engine.routines.Clear();
			Engine.invokes.Clear();
			Engine.destroys.Clear();
			Time.time = 0;
			quitting = false;
			levelToLoad = -1;
			Input.over = null;
			Engine.Load(level);
		}

		// Host-only: runs one frame; false once the game has quit.
		public static bool Frame()
		{
			Engine.Frame();
			if (quitting)
			{
				Engine.SendAll("OnApplicationQuit");
			}
			return !quitting;
		}
	}

	public static class Time
	{
		/// <summary>
		/// A fixed 0.02 seconds on every frame, where Unity measures each frame's time; here 1
		/// second of game time is always 50 frames.
		/// </summary>
		public static float deltaTime = 0.02f;
		public static float time;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1024 by 768, where Unity reports the real resolution.
		/// </summary>
		public static int width = 1024;
		public static int height = 768;
		public static bool showCursor = true;
		public static bool fullScreen = true;
	}

	public static class Input
	{
		// Host-only: the frame's input, set by the host for one frame; over is the object under the mouse.
		public static Vector3 mousePosition;
		public static bool mouseDown;
		public static string inputString = "";
		public static HashSet<string> keys = new HashSet<string>();
		public static GameObject over;
		private static HashSet<string> lastKeys = new HashSet<string>();

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetKey(string name)
		{
			return keys.Contains(name);
		}

		public static bool GetKeyDown(string name)
		{
			return keys.Contains(name) && !lastKeys.Contains(name);
		}

		internal static void EndFrame()
		{
			// Keys, the click and typed text last one frame: a key the host sends is up again on
			// the next frame, where Unity keeps GetKey true for as long as the key is held.
			lastKeys = keys;
			keys = new HashSet<string>();
			mouseDown = false;
			inputString = "";
		}
	}

	// Kept in a text file between runs; its path is the PLAYER_PREFS setting.
	public static class PlayerPrefs
	{
		public static string path = Environment.GetEnvironmentVariable("PLAYER_PREFS") ?? "PlayerPrefs.txt";

		private static Dictionary<string, int> Read()
		{
			Dictionary<string, int> prefs = new Dictionary<string, int>();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					string[] kv = line.Split('=');
					prefs[kv[0]] = int.Parse(kv[1]);
				}
			}
			return prefs;
		}

		public static int GetInt(string key)
		{
			int value;
			return Read().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(kv => kv.Key + "=" + kv.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// Gizmos draw only in the editor: here they do nothing.
	public static class Gizmos
	{
		public static Color color;

		public static void DrawWireSphere(Vector3 center, float radius)
		{
		}

		public static void DrawRay(Vector3 from, Vector3 direction)
		{
		}
	}
}
