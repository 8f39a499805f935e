// Stand-in for the Unity engine, part of stubs/UnityEngine: the host's side, not Unity's API. It
// holds the scene, loads scenes through the start's builders, runs the frames (60 a second) with
// their messages, and turns the typed commands into input. player/ and the tests use it alike.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The scene builders by build index.</summary>
		public static Action[] Scenes;
		/// <summary>What the last frame's OnGUI pass drew.</summary>
		public static List<string> Drawn = new List<string>();
		/// <summary>Set by Application.Quit: the run is over.</summary>
		public static bool Quitted;

		internal static List<GameObject> sObjects = new List<GameObject>();
		internal static Dictionary<string, Object> sAssets = new Dictionary<string, Object>();
		internal static List<GameObject> sDestroyed = new List<GameObject>();
		internal static int sLoadLevel = -1;
		static double sTime;
		static int sFrame;
		static bool sLoading;
		static List<Routine> sRoutines = new List<Routine>();
		static HashSet<Type> sScripts = new HashSet<Type>();
		const BindingFlags cMembers = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		class Routine
		{
			public MonoBehaviour mOwner;
			public IEnumerator mBody;
			public double mDue;
			public int mFrame;
		}

		/// <summary>Makes the object an asset that Resources.Load(path) returns, out of the scene.</summary>
		public static void Register(string path, Object asset)
		{
			GameObject go = asset as GameObject;
			if (go != null)
				MakeAsset(go);
			sAssets[path] = asset;
		}

		static void MakeAsset(GameObject go)
		{
			go.mAsset = true;
			sObjects.Remove(go);
			foreach (Transform child in go.transform.mChildren)
				MakeAsset(child.gameObject);
		}

		/// <summary>
		/// Starts the game afresh as a new run would: clears the scene, time, volume and input, sets
		/// the scripts' static fields back to their defaults, rereads PlayerPrefs and loads scene 0.
		/// </summary>
		public static void Start()
		{
			foreach (GameObject go in sObjects.ToArray())
				Remove(go);
			sDestroyed.Clear();
			sRoutines.Clear();
			sLoadLevel = -1;
			sTime = 0;
			Quitted = false;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			PlayerPrefs.sValues = null;
			Input.sHeld = false;
			foreach (Type script in sScripts)
			{
				foreach (FieldInfo field in script.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!field.IsLiteral && !field.IsInitOnly)
						field.SetValue(null, null);
				}
			}
			Load(0);
		}

		public static void Frame()
		{
			float delta = Time.deltaTime;
			sTime += delta;
			foreach (GameObject go in sObjects.ToArray())
			{
				Rigidbody body = go.rigidbody;
				if (body != null && !body.isKinematic && go.activeInHierarchy)
				{
					if (body.useGravity)
						body.velocity.y -= 9.81f * delta;
					go.transform.position += body.velocity * delta;
				}
			}
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in sObjects)
			{
				foreach (Component component in go.mComponents)
				{
					if (component is MonoBehaviour)
						scripts.Add((MonoBehaviour)component);
				}
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.mStarted && Active(script))
				{
					script.mStarted = true;
					Send(script, "Start");
				}
			}
			Message(scripts, "Update");
			foreach (Routine routine in sRoutines.ToArray())
			{
				if (routine.mFrame < sFrame && routine.mDue <= sTime)
				{
					sRoutines.Remove(routine);
					if (Active(routine.mOwner))
						Step(routine);
				}
			}
			Message(scripts, "LateUpdate");
			GUI.sDrawn = new List<string>();
			foreach (MonoBehaviour script in scripts)
			{
				if (script.mStarted && Active(script))
				{
					GUI.Reset();
					Send(script, "OnGUI");
				}
			}
			Drawn = GUI.sDrawn;
			GUI.sTap = null;
			foreach (GameObject go in sDestroyed)
				Remove(go);
			sDestroyed.Clear();
			if (sLoadLevel >= 0)
			{
				foreach (GameObject go in sObjects.ToArray())
				{
					Transform root = go.transform;
					while (root.parent != null)
						root = root.parent;
					if (!root.gameObject.mKeep)
						Remove(go);
				}
				int index = sLoadLevel;
				sLoadLevel = -1;
				Load(index);
			}
			Input.sDown = false;
			Input.sUp = false;
			Input.sKeyUp = null;
			sFrame++;
		}

		public static void Wait(float seconds)
		{
			for (int frame = 0; frame < Math.Round(seconds * 60) && !Quitted; frame++)
				Frame();
		}

		/// <summary>Presses and releases at a GUI point (pixels, origin top-left) within one frame.</summary>
		public static void Tap(float x, float y)
		{
			Point(x, y);
			Input.sDown = true;
			Input.sUp = true;
			GUI.sTap = new Vector2(x, y);
			Frame();
		}

		/// <summary>Presses at the first GUI point, moves to the second over five frames, releases there.</summary>
		public static void Drag(float x1, float y1, float x2, float y2)
		{
			Point(x1, y1);
			Input.sDown = true;
			Input.sHeld = true;
			Frame();
			for (int step = 1; step <= 5; step++)
			{
				Point(x1 + (x2 - x1) * step / 5, y1 + (y2 - y1) * step / 5);
				Frame();
			}
			Input.sHeld = false;
			Input.sUp = true;
			Frame();
		}

		public static void Key(KeyCode key)
		{
			Input.sKeyUp = key;
			Frame();
		}

		/// <summary>
		/// What the last frame drew, the GUITexts' texts, and each active object that has a renderer
		/// or a collider, at its GUI point, with the texture on its renderer.
		/// </summary>
		public static string Describe()
		{
			StringBuilder text = new StringBuilder();
			foreach (string line in Drawn)
				text.AppendLine(line);
			Camera camera = Camera.main;
			foreach (GameObject go in sObjects)
			{
				if (!go.activeInHierarchy)
					continue;
				if (go.guiText != null && go.guiText.text != "")
					text.AppendLine("guitext " + go.name + " \"" + go.guiText.text + "\"");
				if ((go.renderer != null || go.collider != null) && camera != null)
				{
					Vector3 point = camera.WorldToScreenPoint(go.transform.position);
					text.Append("object " + go.name + " " + (int)point.x + "," + (int)(Screen.height - point.y));
					Texture image = go.renderer == null ? null : go.renderer.material.mainTexture;
					text.AppendLine(go.renderer == null ? "" : " [" + (image == null ? "" : image.name) + "]");
				}
			}
			return text.ToString();
		}

		/// <summary>The typed commands: wait S, tap X Y, drag X1 Y1 X2 Y2, key Escape, screen.</summary>
		public static void Run(TextReader reader)
		{
			string line;
			while (!Quitted && (line = reader.ReadLine()) != null)
			{
				string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0)
					continue;
				try
				{
					switch (words[0])
					{
					case "wait": Wait(Number(words, 1)); break;
					case "tap": Tap(Number(words, 1), Number(words, 2)); break;
					case "drag": Drag(Number(words, 1), Number(words, 2), Number(words, 3), Number(words, 4)); break;
					case "key": Key((KeyCode)Enum.Parse(typeof(KeyCode), words[1])); break;
					case "screen": Console.Write(Describe()); break;
					default: Console.WriteLine("unknown command: " + line); break;
					}
				}
				catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
				{
					Console.WriteLine("cannot read: " + line);
				}
			}
		}

		static float Number(string[] words, int index)
		{
			return float.Parse(words[index], CultureInfo.InvariantCulture);
		}

		static void Point(float x, float y)
		{
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		}

		static void Load(int index)
		{
			sLoading = true;
			Scenes[index]();
			sLoading = false;
			foreach (GameObject go in sObjects.ToArray())
				Awaken(go);
		}

		static void Remove(GameObject go)
		{
			if (go.mDestroyed)
				return;
			go.mDestroyed = true;
			sObjects.Remove(go);
			foreach (Transform child in go.transform.mChildren.ToArray())
				Remove(child.gameObject);
			go.transform.parent = null;
		}

		static bool Active(MonoBehaviour script)
		{
			return !script.gameObject.mDestroyed && script.gameObject.activeInHierarchy;
		}

		static void Message(List<MonoBehaviour> scripts, string message)
		{
			foreach (MonoBehaviour script in scripts)
			{
				if (script.mStarted && Active(script))
					Send(script, message);
			}
		}

		/// <summary>Unity's serializer gives each serialized GUIStyle field a style.</summary>
		internal static void Added(Component component)
		{
			MonoBehaviour script = component as MonoBehaviour;
			if (script == null)
				return;
			sScripts.Add(script.GetType());
			foreach (FieldInfo field in script.GetType().GetFields(cMembers))
			{
				if (field.FieldType == typeof(GUIStyle) && (field.IsPublic || field.IsDefined(typeof(SerializeField))) && field.GetValue(script) == null)
					field.SetValue(script, new GUIStyle());
			}
			Awaken(script.gameObject);
		}

		/// <summary>Sends Awake to the scripts of an active object, and its children, that had none.</summary>
		internal static void Awaken(GameObject go)
		{
			if (sLoading || go.mAsset || go.mDestroyed || !go.activeInHierarchy)
				return;
			foreach (Component component in go.mComponents.ToArray())
			{
				MonoBehaviour script = component as MonoBehaviour;
				if (script != null && !script.mAwoken)
				{
					script.mAwoken = true;
					Send(script, "Awake");
				}
			}
			foreach (Transform child in go.transform.mChildren.ToArray())
				Awaken(child.gameObject);
		}

		internal static object Send(MonoBehaviour script, string message)
		{
			MethodInfo method = script.GetType().GetMethod(message, cMembers, null, Type.EmptyTypes, null);
			return method == null ? null : method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		/// <summary>Runs a coroutine to its first yield; WaitForSeconds is on scaled time, null is a frame.</summary>
		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Step(new Routine { mOwner = owner, mBody = body });
		}

		static void Step(Routine routine)
		{
			if (!routine.mBody.MoveNext())
				return;
			WaitForSeconds wait = routine.mBody.Current as WaitForSeconds;
			routine.mDue = sTime + (wait == null ? 0 : wait.mSeconds);
			routine.mFrame = sFrame;
			sRoutines.Add(routine);
		}
	}
}
