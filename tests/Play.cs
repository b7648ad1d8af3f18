using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts the game as the host does, from a fresh engine and game state with its own save folder,
// and drives it with the host's commands.
static class Play
{
	public static StringWriter Output;
	public static string DataFolder;
	static Dictionary<FieldInfo, object> initial;

	// A folder from an earlier start makes this a second run of the game on the same device.
	public static void Start (string folder = null)
	{
		if (initial == null) {
			initial = new Dictionary<FieldInfo, object> ();
			foreach (Type type in typeof (Game_Manager).Assembly.GetTypes ()) {
				RuntimeHelpers.RunClassConstructor (type.TypeHandle);
				foreach (FieldInfo f in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (!f.IsLiteral && !f.IsInitOnly && !type.IsGenericTypeDefinition) {
						initial[f] = f.GetValue (null);
					}
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> field in initial) {
			bool collection = field.Value is IEnumerable && field.Value is not string && field.Value is not Array;
			field.Key.SetValue (null, collection ? Activator.CreateInstance (field.Value.GetType ()) : field.Value);
		}
		DataFolder = folder ?? Directory.CreateTempSubdirectory ("car-stunt-").FullName;
		Environment.SetEnvironmentVariable ("PERSISTENT_DATA_PATH", DataFolder);
		Output = new StringWriter ();
		Console.SetOut (Output);
		Scenes.Register ();
		Commands.Begin ();
	}

	public static void Do (params string[] lines)
	{
		foreach (string line in lines) {
			Commands.Run (line);
		}
	}

	public static void ToMenu () { Do ("wait 5.1", "wait 1.1"); }

	public static void ToLevelSelect () { ToMenu (); Do ("click Menu_Manager play", "wait 0.7"); }

	public static void ToStore () { ToLevelSelect (); Do ("click Level_Screen Load_level Level1", "wait 4.1"); }

	// Into Level1 until the car's intro is over and the timer runs.
	public static void ToLevel () { ToStore (); Do ("click Store_Manager Start_level", "wait 3.1", "wait 2.6"); }

	public static string Said { get { return Output.ToString (); } }

	public static GameObject Find (string name) { return GameObject.Find (name); }

	public static T Get<T> (string name) { return GameObject.Find (name).GetComponent<T> (); }

	public static string Save { get { return File.ReadAllText (Path.Combine (DataFolder, "DataFile.dat")); } }
}

// The app store answering paid, which only the tests can make it do.
class PaidStore : InappPurchases
{
	protected override bool paid (string productId) { return true; }
}
