// Stand-in for the Unity engine (UnityEngine): its value types and static services, the device's
// Java side (AndroidJavaClass) and the renderer's screenshot, which writes a blank placeholder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var d = target - current;
			float distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			return distance <= maxDistanceDelta || distance == 0 ? target : current + d * (maxDistanceDelta / distance);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 1/60 s, so every frame has the same length; Unity measures each frame's real
		/// time.
		/// </summary>
		public const float deltaTime = 1f / 60;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	/// <summary>
	/// Escape is the only key here; Unity's KeyCode names every key.
	/// </summary>
	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Host.down == key;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) ? v : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application
	{
		/// <summary>
		/// Always Android here; Unity reports the platform that is actually running.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "game-data")).FullName;
		public static int loadedLevel { get; internal set; }

		public static void OpenURL(string url) => Console.WriteLine("Opening " + url);

		// No renderer here: the capture is a blank 1x1 PNG.
		public static void CaptureScreenshot(string filename)
		{
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
			Console.WriteLine("Screenshot written to " + filename);
		}

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) => Host.loading = index;

		public static void Quit()
		{
			Console.WriteLine("Application quits");
			Host.quit = true;
		}
	}

	public class AndroidJavaObject
	{
		protected readonly string className;
		public AndroidJavaObject(string className) { this.className = className; }
		public override string ToString() => className;
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
		/// <summary>
		/// Returns an object named after the field, not the field's Java value that Unity fetches.
		/// </summary>
		public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(className + "." + fieldName);
		/// <summary>
		/// Only prints the call; Unity calls the Java method.
		/// </summary>
		public void CallStatic(string methodName, params object[] args) => Console.WriteLine("Java: " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
	}
}
