// Stand-in for Unity's runtime services (Unity is not rebuilt): prefs kept in memory for the run,
// the screen, input, sound, camera and scene loads; what the player would see or hear is printed.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			return prefs.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
			Engine.Print("PlayerPrefs " + key + " = " + value);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("Debug.Log " + message);
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Engine.Print("load " + name);
		}

		public static void LoadLevelAdditive(string name)
		{
			Engine.Print("load " + name + " additive");
		}

		public static void OpenURL(string url)
		{
			Engine.Print("open " + url);
		}
	}

	public static class AudioListener
	{
		internal static bool paused;

		public static bool pause
		{
			get { return paused; }
			set
			{
				paused = value;
				Engine.Print(value ? "sound paused" : "sound resumed");
			}
		}
	}

	/// <summary>
	/// Plain fields that a run can set; Unity's Screen.width and Screen.height are read-only.
	/// </summary>
	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.pressed.Contains(key);
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize;
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Engine.Print("sound " + clip.name + " volume " + volumeScale.ToString(CultureInfo.InvariantCulture));
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1f;
		}

		public static Color red { get { return new Color(1f, 0f, 0f); } }
		public static Color green { get { return new Color(0f, 1f, 0f); } }
		public static Color white { get { return new Color(1f, 1f, 1f); } }

		/// <summary>
		/// Whole values print with no decimals, so red reads RGBA(1, 0, 0, 1); Unity prints three
		/// decimals, as in RGBA(1.000, 0.000, 0.000, 1.000).
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
		}
	}
}
