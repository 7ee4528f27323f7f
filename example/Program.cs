// The example host: it does the engine's part, building each scene the scripts load (Scenes.cs),
// and plays the game from typed commands, one a line, until input ends.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Reads Engine.levels and Engine.build only when a scene is loaded, so Start must set both before
/// calling Engine.Load.
/// </summary>
public static class Host
{
	public static void Start()
	{
		Engine.levels = Scenes.names;
		Engine.build = Scenes.Build;
		Engine.Load("mainmenu");
	}

	/// <summary>
	/// Splits on spaces and drops empty words, so a blank or all-space line does nothing. A missing
	/// argument, a number that will not parse or an unknown touch phase is reported as "cannot
	/// read" and the loop goes on. An exception thrown inside an invoked button method arrives
	/// wrapped in TargetInvocationException, which is not caught here.
	/// </summary>
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		try
		{
			Command(words);
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			Engine.Print("cannot read: " + line);
		}
	}

	static void Command(string[] words)
	{
		switch (words[0])
		{
		case "click":
			MethodInfo method = null;
			// Takes the first component, in scene order, whose own type declares a public
			// parameterless instance method with exactly that case-sensitive name; the lambda sets
			// method as it tests, so method belongs to the component found.
			Component button = Engine.scene.SelectMany(g => g.components)
				.FirstOrDefault(c => (method = c.GetType().GetMethod(words[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes)) != null);
			if (button == null)
				Engine.Print("no method " + words[1] + " in this scene");
			else
			{
				method.Invoke(button, null);
				// With zero elapsed time, only removals already due happen, and a level load
				// requested by the button runs at once.
				Engine.EndFrame(0);
			}
			break;
		case "frames":
			// Each frame is 1/60 s, so 60 frames make one second; a count of zero or less runs
			// none.
			for (int i = int.Parse(words[1]); i > 0; i--)
				Engine.Frame(1f / 60);
			break;
		case "hit":
			// Both names are looked up before the check, so each missing one prints its own
			// message.
			GameObject target = Named(words[1]), other = Named(words[2]);
			if (target == null || other == null)
				break;
			if (other.GetComponent<Collider>() == null)
				Engine.Print(words[2] + " has no collider");
			else
			{
				// The first object receives OnTriggerEnter, given the second object's collider.
				Engine.Trigger(target, other.GetComponent<Collider>());
				Engine.EndFrame(0);
			}
			break;
		case "touch":
			// Engine.Frame clears Input.touches after Update, so the touch is seen only by the
			// next frame.
			Input.touches = new[] { new Touch { phase = Enum.Parse<TouchPhase>(words[1], true), position = new Vector2(float.Parse(words[2]), float.Parse(words[3])) } };
			break;
		case "where":
			GameObject g = Named(words[1]);
			if (g != null)
				Engine.Print(g.name + " at " + g.transform.position + (g.activeSelf ? " active" : " inactive"));
			break;
		default:
			Engine.Print("unknown command: " + words[0]);
			break;
		}
	}

	static GameObject Named(string name)
	{
		GameObject g = Engine.Find(name);
		if (g == null)
			Engine.Print("no object " + name);
		return g;
	}
}

public static class Program
{
	public static void Main()
	{
		Host.Start();
		string line;
		// ReadLine returns null when input ends, which stops the loop.
		while ((line = Console.ReadLine()) != null)
			Host.Run(line);
	}
}
