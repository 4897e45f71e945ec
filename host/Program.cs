using System;
using System.IO;
using UnityEngine;

namespace Host {
	/// <summary>
	/// dotnet run --project host -- [SCENE] [--prefs FILE]: starts the game in SCENE (default
	/// MainMenu) and reads commands from standard input, one a line.
	/// </summary>
	static class Program {
		static string last;
		static int repeats;

		/// <summary>Prints an event; a run of the same line is printed once with its count.</summary>
		static void Print (string line) {
			if (line == last) {
				repeats++;
				return;
			}
			Flush ();
			last = line;
			repeats = 1;
		}

		static void Flush () {
			if (last != null) Console.WriteLine (repeats > 1 ? last + " (x" + repeats + ")" : last);
			last = null;
		}

		static int Main (string[] args) {
			string scene = "MainMenu", prefs = "playerprefs.txt";
			for (int i = 0; i < args.Length; i++) {
				if (args [i] == "--prefs" && i + 1 < args.Length) prefs = args [++i];
				else scene = args [i];
			}
			Scenes.Register ();
			if (!Runtime.HasScene (scene)) {
				Console.Error.WriteLine ("Scene '" + scene + "' is not in the build");
				return 1;
			}
			PlayerPrefs.Load (prefs);
			Runtime.Reported += Print;
			Shell.Start (scene);
			Shell shell = new Shell (Print);
			string line;
			bool running = !Runtime.QuitRequested;
			while (running && (line = Console.ReadLine ()) != null) {
				running = shell.Execute (line);
				Flush ();
				PlayerPrefs.Save (prefs);
			}
			Flush ();
			PlayerPrefs.Save (prefs);
			return 0;
		}
	}
}
