// The start: registers the scenes, loads Splash and runs one command a line from standard input.
using System;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		Scenes.Register ();
		Commands.Begin ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			Commands.Run (line);
		}
	}
}
