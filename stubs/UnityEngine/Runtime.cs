// Stand-in for the Unity engine, part of stubs/UnityEngine: time, screen, input, the application,
// sound volume, assets from Resources and PlayerPrefs, as far as the game's scripts call them.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>60 frames a second of game time, scaled by timeScale.</summary>
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get { return timeScale / 60f; } }
		public static float smoothDeltaTime { get { return deltaTime; } }
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public enum KeyCode
	{
		Escape = 27
	}

	/// <summary>One finger or mouse, fed by Engine's Tap, Drag and Key. Pixels, origin bottom-left.</summary>
	public static class Input
	{
		internal static bool sDown, sHeld, sUp;
		internal static KeyCode? sKeyUp;

		public static Vector3 mousePosition { get; internal set; }
		public static int touchCount { get { return sDown || sHeld || sUp ? 1 : 0; } }

		public static bool GetMouseButtonDown(int button)
		{
			return sDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return sUp;
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return sKeyUp == key;
		}
	}

	public static class Application
	{
		public static int targetFrameRate;

		/// <summary>Builds the scene of that build index at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.sLoadLevel = index;
		}

		public static void Quit()
		{
			Engine.Quitted = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class WaitForSeconds
	{
		internal float mSeconds;

		public WaitForSeconds(float seconds)
		{
			mSeconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class Texture : Object
	{
		public int width { get; internal set; }
		public int height { get; internal set; }
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	/// <summary>
	/// An asset the start registered under the path, else the file Resources/path.png (a Texture2D
	/// sized from its PNG header), .wav (an AudioClip) or .xml or .txt (a TextAsset) beside the build.
	/// </summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			Object asset;
			if (Engine.sAssets.TryGetValue(path, out asset))
				return asset;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".png"))
			{
				byte[] head = new byte[24];
				using (FileStream stream = File.OpenRead(file + ".png"))
					stream.ReadExactly(head);
				asset = new Texture2D { width = Int(head, 16), height = Int(head, 20) };
			}
			else if (File.Exists(file + ".wav"))
				asset = new AudioClip();
			else if (File.Exists(file + ".xml"))
				asset = new TextAsset { text = File.ReadAllText(file + ".xml") };
			else if (File.Exists(file + ".txt"))
				asset = new TextAsset { text = File.ReadAllText(file + ".txt") };
			else
				return null;
			asset.name = path;
			Engine.sAssets[path] = asset;
			return asset;
		}

		static int Int(byte[] bytes, int at)
		{
			return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
		}
	}

	/// <summary>Kept in the file PlayerPrefs.txt in the working folder, written by Save.</summary>
	public static class PlayerPrefs
	{
		const string cFile = "PlayerPrefs.txt";
		internal static Dictionary<string, int> sValues;

		static Dictionary<string, int> Values
		{
			get
			{
				if (sValues == null)
				{
					sValues = new Dictionary<string, int>();
					if (File.Exists(cFile))
					{
						foreach (string line in File.ReadAllLines(cFile))
						{
							string[] pair = line.Split('=');
							sValues[pair[0]] = int.Parse(pair[1]);
						}
					}
				}
				return sValues;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			Values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(cFile, lines);
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}
	}
}
