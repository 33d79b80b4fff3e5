using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace CrudeModStarter {
	class Program {
		const string _modName = "LSRU";
		static void Main(string[] args) {
			Console.WriteLine("Rowan's Crude DoW2 ModLauncher");
			Console.WriteLine("-----------------------------");
			Console.WriteLine("Searching for STEAM...");
			string SteamExe = GetSteamExe();
			// Console.Read keeps the window open until input arrives, so the message stays
			// visible.
			if (SteamExe == null) { Console.WriteLine("Could not find STEAM!\nPlease ensure that STEAM is installed.\nPress any key to continue..."); Console.Read(); return; }
			Console.WriteLine("Starting LSRU...");
			string arguments = "-applaunch 56400 -modname LSRU";
			// Extra options follow the fixed ones, each with a trailing space, so args {"-dev",
			// "-x"} give "-applaunch 56400 -modname LSRU -dev -x "; one with a space is quoted.
			if (args.Length > 0) {
				arguments = arguments + ' ';
				foreach (string arg in args)
					arguments += (arg.Contains(" ") ? '"' + arg + '"' : arg) + ' ';
			}
			// The launcher exits right after starting the client and does not wait for the game.
			Process.Start(SteamExe, arguments);
		}
		static string GetSteamExe() {
			// Opens the registrykey
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Valve\Steam")) {
				// A missing key or a missing SteamExe value both return null.
				if (key == null || key.GetValue("SteamExe") == null) {
					// Something went wrong while finding the registry entry
					return null;
				}
				// Retrieves the path of the Steam executable
				return key.GetValue("SteamExe").ToString();
			}
		}
	}
}
