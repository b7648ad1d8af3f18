// Stand-in for the Unity engine's static services and value types: maths, time, input, the
// application and its scenes, saved preferences, JSON, quality levels and logging.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 left { get { return new Vector3 (-1f, 0f, 0f); } }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp (t, 0f, 1f);
			return a + (b - a) * t;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
	}

	// Kept as Euler angles in degrees: nothing here renders, so no rotation maths is needed.
	public struct Quaternion
	{
		internal Vector3 euler;

		internal Quaternion (Vector3 euler) { this.euler = euler; }

		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public static class Mathf
	{
		public static float PingPong (float t, float length)
		{
			float r = t - MathF.Floor (t / (length * 2f)) * length * 2f;
			return length - Math.Abs (r - length);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get { return 0.02f * timeScale; } }
		public static float time { get { return (float)Engine.now; } }
		public static float timeSinceLevelLoad { get { return (float)(Engine.now - Engine.loadTime); } }
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key) { return Engine.down.Contains (key); }
	}

	public static class Application
	{
		static string created;

		public static string loadedLevelName { get { return Engine.sceneName; } }
		public static int loadedLevel { get { return Engine.sceneIndex; } }

		public static string persistentDataPath {
			get {
				string path = Environment.GetEnvironmentVariable ("PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty (path)) {
					path = Path.Combine (Directory.GetCurrentDirectory (), "PersistentData");
				}
				if (path != created) {
					Directory.CreateDirectory (path);
					created = path;
				}
				return path;
			}
		}

		public static void LoadLevel (string name) { Engine.Load (name); }
		public static void LoadLevel (int index) { Engine.Load (index); }
		public static void OpenURL (string url) { Debug.Log ("OpenURL: " + url); }

		public static void Quit ()
		{
			Debug.Log ("Application.Quit");
			Engine.quit = true;
		}
	}

	// Kept as key=value lines in a plain file under persistentDataPath, written on each change.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;
		static string readFrom;

		static Dictionary<string, int> Values (out string file)
		{
			file = Path.Combine (Application.persistentDataPath, "PlayerPrefs.txt");
			if (file != readFrom) {
				readFrom = file;
				values = !File.Exists (file) ? new Dictionary<string, int> () :
					File.ReadAllLines (file).Select (l => l.Split ('=')).ToDictionary (p => p[0], p => int.Parse (p[1]));
			}
			return values;
		}

		public static bool HasKey (string key) { return Values (out _).ContainsKey (key); }

		public static int GetInt (string key) { return Values (out _).TryGetValue (key, out int value) ? value : 0; }

		public static void SetInt (string key, int value)
		{
			Values (out string file)[key] = value;
			File.WriteAllLines (file, values.Select (p => p.Key + "=" + p.Value));
		}

		public static void Save () { }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	// Six levels, 0 to 5; the player starts at the top one.
	public static class QualitySettings
	{
		static int level = 5;

		public static int GetQualityLevel () { return level; }
		public static void SetQualityLevel (int index) { level = index; }
	}

	public static class StaticBatchingUtility
	{
		public static void Combine (GameObject staticBatchRoot) { }
	}

	// Public fields only, as the engine's own serializer; malformed JSON is an ArgumentException.
	public static class JsonUtility
	{
		static JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static string ToJson (object obj) { return JsonSerializer.Serialize (obj, obj.GetType (), options); }

		public static T FromJson<T> (string json)
		{
			try {
				return JsonSerializer.Deserialize<T> (json, options);
			} catch (JsonException e) {
				throw new ArgumentException (e.Message, e);
			}
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogWarning (object message) { Console.WriteLine ("Warning: " + message); }
		public static void LogError (object message) { Console.WriteLine ("Error: " + message); }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
}
