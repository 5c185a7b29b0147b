// The start: plays the engine's part (scene builders, frame loop, input) on the engine stand-in.
// Usage: Host [--data DIR] [--screen WxH] [--frames N] [SCRIPT]   (see README.md, "Start")
using System;
using System.IO;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Exit code: 2 on a bad argument, 1 when a script line cannot be read, else 0.
	/// </summary>
	static int Main(string[] args)
	{
		string data = "userdata", script = null;
		int w = 1280, h = 720, frames = 0;
		for (int i = 0; i < args.Length; i++)
		{
			// v is the next argument, or null at the end, so an option given last without its
			// value falls to the usage error.
			string v = i + 1 < args.Length ? args[i + 1] : null;
			if (args[i] == "--data" && v != null) { data = v; i++; }
			else if (args[i] == "--screen" && v != null && v.Split('x').Length == 2 && int.TryParse(v.Split('x')[0], out w) && int.TryParse(v.Split('x')[1], out h)) { i++; }
			else if (args[i] == "--frames" && v != null && int.TryParse(v, out frames)) { i++; }
			else if (!args[i].StartsWith("--") && script == null) { script = args[i]; }
			else { Console.Error.WriteLine("usage: Host [--data DIR] [--screen WxH] [--frames N] [SCRIPT]"); return 2; }
		}
		// The script comes from the named file, else from redirected input split on newlines
		// (RunLine trims any trailing carriage return), else is empty.
		string[] lines = script != null ? File.ReadAllLines(script) : Console.IsInputRedirected ? Console.In.ReadToEnd().Split('\n') : new string[0];
		// Blank and '#' lines alone count as no script, so the game runs free until it quits or
		// reaches --frames.
		bool hasScript = lines.Any(l => l.Trim().Length > 0 && !l.Trim().StartsWith("#"));

		GameHost.Start(data, w, h);
		// With a script, the run ends when its lines do, even if the game has not quit.
		bool ok = hasScript ? GameHost.RunScript(lines, frames) : true;
		if (!hasScript) { GameHost.RunUntilQuit(frames); }
		Console.WriteLine("[host] " + GameHost.mFrames + " frames" + (GameHost.Quit ? ", game quit" : "") + ", " + EngineLoop.ErrorLog.Count + " errors logged");
		return ok ? 0 : 1;
	}
}
