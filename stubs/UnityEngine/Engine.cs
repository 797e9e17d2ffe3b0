// Stand-in for the Unity engine's player loop (Unity is not rebuilt): the scene's objects, Start and
// Update, coroutines, Invoke, the clock and key presses, driven by the host; what the player would
// see or hear is printed, one line each, starting with the clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static float time;
		public static readonly List<string> log = new List<string>();
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<Wait> waits = new List<Wait>();
		static readonly List<Action> nextFrame = new List<Action>();

		class Wait
		{
			public MonoBehaviour owner;
			public float at;
			public IEnumerator routine;
			public string method;
		}

		/// <summary>
		/// A clean engine: no prefs, no objects, the clock at 0, no service activated.
		/// </summary>
		public static void Reset()
		{
			time = 0f;
			log.Clear();
			scene.Clear();
			pressed.Clear();
			started.Clear();
			waits.Clear();
			nextFrame.Clear();
			PlayerPrefs.prefs.Clear();
			Screen.width = 1920;
			Screen.height = 1080;
			AudioListener.paused = false;
			Social.Active = new SignedOut();
		}

		public static void Print(string line)
		{
			line = "[" + time.ToString("0.00", CultureInfo.InvariantCulture) + "] " + line;
			log.Add(line);
			Console.WriteLine(line);
		}

		public static void Press(KeyCode key)
		{
			pressed.Add(key);
		}

		/// <summary>
		/// Runs an answer (a service's, say) at the start of the next frame.
		/// </summary>
		public static void NextFrame(Action answer)
		{
			nextFrame.Add(answer);
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay)
		{
			waits.Add(new Wait { owner = owner, method = method, at = time + delay });
		}

		/// <summary>
		/// Runs frames, moving the clock to whatever waits next, until nothing waits; then one more.
		/// </summary>
		public static void Run()
		{
			Frame();
			while (nextFrame.Count > 0 || waits.Count > 0)
			{
				if (nextFrame.Count == 0)
				{
					time = Math.Max(time, waits.Min(w => w.at));
				}
				Frame();
			}
			Frame();
		}

		public static void Frame()
		{
			List<Action> answers = nextFrame.ToList();
			nextFrame.Clear();
			foreach (Action answer in answers)
			{
				answer();
			}
			foreach (MonoBehaviour b in Live().Where(b => started.Add(b)))
			{
				if (Call(b, "Start") is IEnumerator routine)
				{
					Resume(b, routine);
				}
			}
			foreach (MonoBehaviour b in Live().Where(b => b.enabled))
			{
				Call(b, "Update");
			}
			foreach (Wait w in waits.Where(w => w.at <= time).ToList())
			{
				waits.Remove(w);
				if (w.routine != null)
				{
					Resume(w.owner, w.routine);
				}
				else
				{
					Call(w.owner, w.method);
				}
			}
			pressed.Clear();
		}

		/// <summary>
		/// Calls a component's method, as the engine or a button does; an exception is printed, as
		/// the engine logs it, and the frame goes on.
		/// </summary>
		public static object Call(MonoBehaviour b, string method)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || !scene.Contains(b.gameObject))
			{
				return null;
			}
			try
			{
				return m.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				Print(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
				return null;
			}
		}

		static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (!scene.Contains(owner.gameObject) || !routine.MoveNext())
			{
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			waits.Add(new Wait { owner = owner, routine = routine, at = time + (wait == null ? 0f : wait.seconds) });
		}

		static List<MonoBehaviour> Live()
		{
			return scene.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}
	}
}
