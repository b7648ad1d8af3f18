// The host's commands: what the player's time, keys, button clicks and the physics would do.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
	public static void Begin ()
	{
		Application.LoadLevel (0);
		Engine.Frame ();
	}

	public static void Run (string line)
	{
		Console.WriteLine ("> " + line);
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			Perform (words);
		} catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is InvalidCastException) {
			Console.WriteLine ("Cannot run '" + line + "': " + e.Message);
		}
	}

	static void Perform (string[] words)
	{
		switch (words.FirstOrDefault ()) {
		case null:
			break;
		case "wait":
			Engine.Run (float.Parse (words[1], CultureInfo.InvariantCulture));
			break;
		case "key":
			Engine.Press (Enum.Parse<KeyCode> (words[1]));
			Engine.Frame ();
			break;
		case "click":
			Click (words[1], words[2], words.Skip (3).FirstOrDefault ());
			Engine.Frame ();
			break;
		case "trigger":
		case "collide":
			GameObject a = GameObject.Find (words[1]), b = GameObject.Find (words[2]);
			if (!a || !b) {
				Console.WriteLine ("No active object named " + (a ? words[2] : words[1]));
			} else if (words[0] == "trigger") {
				Engine.Trigger (a, b);
			} else {
				Engine.Collide (a, b);
			}
			Engine.Frame ();
			break;
		case "show":
			Console.WriteLine ("Scene " + Application.loadedLevelName);
			foreach (GameObject o in Engine.objects.Where (o => !o.transform.parent)) {
				Show (o, 1);
			}
			break;
		case "quit":
			Engine.quit = true;
			break;
		default:
			Console.WriteLine ("Unknown command: " + words[0]);
			break;
		}
	}

	// What a button's On Click does: a public method of the component in an active object.
	static void Click (string typeName, string methodName, string arg)
	{
		Type type = typeof (Game_Manager).Assembly.GetTypes ().FirstOrDefault (t => t.Name == typeName);
		Component target = type == null ? null : Engine.objects.Where (o => o.activeInHierarchy)
			.SelectMany (o => o.components).FirstOrDefault (c => type.IsInstanceOfType (c));
		MethodInfo method = type?.GetMethod (methodName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
		if (!target || method == null) {
			Console.WriteLine ("Nothing to click: " + typeName + "." + methodName);
			return;
		}
		object[] args = method.GetParameters ().Select (p => Convert.ChangeType (arg, p.ParameterType, CultureInfo.InvariantCulture)).ToArray ();
		try {
			method.Invoke (target, args);
		} catch (TargetInvocationException e) {
			Engine.Report (e.InnerException);
		}
	}

	static void Show (GameObject o, int depth)
	{
		if (!o.activeSelf) {
			return;
		}
		string line = new string (' ', depth * 2) + o.name;
		foreach (Component c in o.components) {
			line += c switch {
				Text t => " \"" + t.text + "\"",
				Slider s => " value " + s.value.ToString (CultureInfo.InvariantCulture),
				Scrollbar s => " value " + s.value.ToString (CultureInfo.InvariantCulture),
				Dropdown d => " value " + d.value,
				Image i => " sprite " + (i.sprite ? i.sprite.name : "none") + " fill " + i.fillAmount.ToString ("0.##", CultureInfo.InvariantCulture),
				AudioSource a => (a.isPlaying ? " playing" : " silent") + FormattableString.Invariant ($" volume {a.volume} pitch {a.pitch}"),
				_ => string.Empty
			};
		}
		Console.WriteLine (line);
		foreach (Transform child in o.transform.children) {
			Show (child.gameObject, depth + 1);
		}
	}
}
