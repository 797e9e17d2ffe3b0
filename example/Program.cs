// The engine's part of a run (Unity is not rebuilt): builds one scene step by step from the command
// line, as the editor's scene and the player's taps would, runs the player loop after each step and
// prints what the step's component shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static readonly Type[] gameTypes = typeof(Engine).Assembly.GetTypes();
	// The last component added of each class: the one a Class.Method step clicks.
	public static readonly Dictionary<Type, MonoBehaviour> last = new Dictionary<Type, MonoBehaviour>();

	public static void Main(string[] args)
	{
		foreach (string step in args)
		{
			Step(step);
		}
	}

	/// <summary>
	/// KEY=N saves a pref, Class.field=N sets a static int, #TAG adds a tagged object, Class adds a
	/// component, Class.Method clicks it, Escape presses the back key.
	/// </summary>
	public static void Step(string step)
	{
		Console.WriteLine("> " + step);
		string[] assignment = step.Split('=');
		string[] member = assignment[0].Split('.');
		MonoBehaviour shown = null;
		if (step == "Escape")
		{
			Engine.Press(KeyCode.Escape);
		}
		else if (step.StartsWith("#"))
		{
			new GameObject(step.Substring(1)).tag = step.Substring(1);
		}
		else if (assignment.Length == 2 && member.Length == 1)
		{
			PlayerPrefs.SetInt(assignment[0], int.Parse(assignment[1]));
		}
		else if (assignment.Length == 2)
		{
			FieldInfo field = Find(member[0]).GetField(member[1], BindingFlags.Public | BindingFlags.Static);
			field.SetValue(null, int.Parse(assignment[1]));
		}
		else if (member.Length == 1)
		{
			shown = Add(Find(step));
		}
		else
		{
			Type type = Find(member[0]);
			if (!last.TryGetValue(type, out shown))
			{
				shown = Add(type);
				Engine.Run();
			}
			Engine.Call(shown, member[1]);
		}
		Engine.Run();
		if (shown != null)
		{
			Show(shown);
		}
	}

	static Type Find(string name)
	{
		return gameTypes.First(t => t.Name == name);
	}

	/// <summary>
	/// Adds an object carrying the component, with a Text, Image, Camera and AudioSource of its own,
	/// and a fresh Text, Image, Sprite or AudioClip named after each public field of those types.
	/// </summary>
	static MonoBehaviour Add(Type type)
	{
		GameObject gameObject = new GameObject(type.Name);
		gameObject.AddComponent<Text>();
		gameObject.AddComponent<Image>();
		gameObject.AddComponent<Camera>();
		gameObject.AddComponent<AudioSource>();
		MonoBehaviour component = (MonoBehaviour)gameObject.AddComponent(type);
		foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.FieldType == typeof(Text) || field.FieldType == typeof(Image))
			{
				field.SetValue(component, new GameObject(field.Name).AddComponent(field.FieldType));
			}
			else if (field.FieldType == typeof(Sprite) || field.FieldType == typeof(AudioClip))
			{
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				asset.name = field.Name;
				field.SetValue(component, asset);
			}
		}
		return last[type] = component;
	}

	static void Show(MonoBehaviour component)
	{
		foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Show(field.Name, field.GetValue(component));
		}
		Text text = component.GetComponent<Text>();
		if (text.text != null)
		{
			Show("text", text);
		}
		Image image = component.GetComponent<Image>();
		if (image.sprite != null || !image.enabled)
		{
			Show("image", image);
		}
		float size = component.GetComponent<Camera>().orthographicSize;
		if (size != 0f)
		{
			Console.WriteLine("  camera size " + size);
		}
	}

	static void Show(string name, object value)
	{
		if (value is Text text)
		{
			Console.WriteLine("  " + name + ": \"" + text.text?.Replace("\n", "\\n") + "\" " + text.color);
		}
		else if (value is Image image)
		{
			Console.WriteLine("  " + name + ": " + (image.enabled ? "shown" : "hidden") + ", sprite " + image.sprite?.name);
		}
	}
}
