// Stand-in for Unity's engine (not Unity): application, settings, time, input, save data and logs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// Scene loading, the data folder, addresses and quitting.
	/// </summary>
	public static class Application
	{
		public static string persistentDataPath = ".";
		public static string loadedLevelName = string.Empty;
		public static int loadedLevel = -1;

		/// <summary>
		/// The scene is loaded at the end of the frame; an unknown one changes nothing.
		/// </summary>
		public static void LoadLevel(string name)
		{
			int index = SceneManager.names.IndexOf(name);
			if (index < 0)
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded");
				return;
			}
			Host.pendingLoad = index;
		}

		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= SceneManager.names.Count)
			{
				Debug.LogError("Scene " + index + " couldn't be loaded");
				return;
			}
			Host.pendingLoad = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("url: " + url);
		}

		public static void Quit()
		{
			PlayerPrefs.Save();
			Host.quit = true;
			Console.WriteLine("quit");
		}
	}

	/// <summary>
	/// Whole numbers by key, kept in a file in the data folder.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		static string FilePath()
		{
			return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
		}

		static Dictionary<string, int> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, int>();
				if (File.Exists(FilePath()))
				{
					foreach (string line in File.ReadAllLines(FilePath()))
					{
						string[] parts = line.Split('=');
						values[parts[0]] = int.Parse(parts[1]);
					}
				}
			}
			return values;
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			if (Values().TryGetValue(key, out value))
			{
				return value;
			}
			return defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
		}

		public static bool HasKey(string key)
		{
			return Values().ContainsKey(key);
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Values())
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(FilePath(), lines);
		}
	}

	/// <summary>
	/// Public fields to JSON and back, their names as keys.
	/// </summary>
	public static class JsonUtility
	{
		static JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static string ToJson(object obj)
		{
			return JsonSerializer.Serialize(obj, obj.GetType(), options);
		}

		public static T FromJson<T>(string json)
		{
			try
			{
				return JsonSerializer.Deserialize<T>(json, options);
			}
			catch (JsonException e)
			{
				throw new ArgumentException(e.Message, e);
			}
		}
	}

	/// <summary>
	/// Log lines.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine("log: " + message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("error: " + message);
		}
	}

	/// <summary>
	/// Quality levels 0 to 5, starting at 2.
	/// </summary>
	public static class QualitySettings
	{
		static int level = 2;

		public static int GetQualityLevel()
		{
			return level;
		}

		public static void SetQualityLevel(int index)
		{
			level = index;
			Console.WriteLine("quality: " + index);
		}
	}

	/// <summary>
	/// The phone's screen.
	/// </summary>
	public static class Screen
	{
		public static int sleepTimeout;
	}

	/// <summary>
	/// Values of Screen.sleepTimeout.
	/// </summary>
	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>
	/// Scaled time: a frame is 1/30 s times timeScale.
	/// </summary>
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	/// <summary>
	/// The keys the game reads.
	/// </summary>
	public enum KeyCode
	{
		None,
		Escape
	}

	/// <summary>
	/// A key pressed by the player counts as down for one frame.
	/// </summary>
	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keyDown == key;
		}
	}
}
