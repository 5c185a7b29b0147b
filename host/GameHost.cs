using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game on the engine stand-in and runs its frames, feeding input from a plain script
/// (format in README.md, "Start"). Program and the tests both start the game through here.
/// </summary>
public static class GameHost
{
	public static int mFrames;
	static int mPadsNamed;

	/// <summary>Registers the scenes and loads the launcher scene; the first Step runs its first frame.</summary>
	public static void Start(string persistentDataPath = null, int screenWidth = 1280, int screenHeight = 720)
	{
		EngineLoop.Reset();
		mFrames = 0;
		mPadsNamed = 0;
		Application.persistentDataPath = Path.GetFullPath(persistentDataPath ?? "userdata");
		Screen.SetResolution(screenWidth, screenHeight, false);
		Scenes.RegisterAll();
		EngineLoop.LoadSceneNow(Scenes.LAUNCHER);
	}

	public static bool Quit => EngineLoop.QuitRequested;

	/// <summary>Runs up to n frames; stops early when the game quits or the frame limit (0 = none) is reached.</summary>
	public static void Run(int n, int frameLimit = 0)
	{
		for (int i = 0; i < n && !Quit && (frameLimit <= 0 || mFrames < frameLimit); i++)
		{
			EngineLoop.Step();
			mFrames++;
		}
	}

	/// <summary>Runs until the game quits or the frame limit (0 = none) is reached.</summary>
	public static void RunUntilQuit(int frameLimit = 0) => Run(int.MaxValue, frameLimit);

	/// <summary>Runs a script's lines in order; returns false on a line it cannot read.</summary>
	public static bool RunScript(IEnumerable<string> lines, int frameLimit = 0)
	{
		int lineNo = 0;
		foreach (string raw in lines)
		{
			lineNo++;
			if (Quit || (frameLimit > 0 && mFrames >= frameLimit)) { break; }
			if (!RunLine(raw, frameLimit))
			{
				Console.Error.WriteLine("script line " + lineNo + ": cannot read \"" + raw.Trim() + "\"");
				return false;
			}
		}
		return true;
	}

	public static bool RunLine(string line, int frameLimit = 0)
	{
		string[] p = line.Trim().Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0 || p[0].StartsWith("#")) { return true; }
		string[] a = p.Length > 1 ? p[1].Split((char[])null, StringSplitOptions.RemoveEmptyEntries) : new string[0];
		KeyCode k;
		int n, x, y;
		switch (p[0].ToLowerInvariant())
		{
			case "wait":
				if (a.Length != 1 || !int.TryParse(a[0], out n)) { return false; }
				Run(n, frameLimit);
				return true;
			case "press":
				if (a.Length != 1 || !Enum.TryParse(a[0], true, out k)) { return false; }
				Hold(k, 1, frameLimit);
				return true;
			case "hold":
				if (a.Length != 2 || !Enum.TryParse(a[0], true, out k) || !int.TryParse(a[1], out n)) { return false; }
				Hold(k, n, frameLimit);
				return true;
			case "click":
				if (a.Length != 2 || !int.TryParse(a[0], out x) || !int.TryParse(a[1], out y)) { return false; }
				EngineLoop.SetMousePosition(new Vector3(x, y, 0f));
				Hold(KeyCode.Mouse0, 1, frameLimit);
				return true;
			case "type":
				EngineLoop.AddInputString(p.Length > 1 ? p[1] : "");
				Run(1, frameLimit);
				return true;
			case "pad":
				if (a.Length != 2 || !int.TryParse(a[0], out n) || n < 1 || n > 8 || !PadButton(a[1], out x)) { return false; }
				if (n > mPadsNamed) { NamePads(n, frameLimit); }
				Hold((KeyCode)((int)KeyCode.Joystick1Button0 + (n - 1) * 20 + x), 1, frameLimit);
				return true;
		}
		return false;
	}

	// Down for n frames, then up for one frame; Return and Backspace also type their character, as in Unity.
	static void Hold(KeyCode k, int n, int frameLimit)
	{
		EngineLoop.SetKey(k, true);
		if (k == KeyCode.Return || k == KeyCode.KeypadEnter) { EngineLoop.AddInputString("\n"); }
		if (k == KeyCode.Backspace) { EngineLoop.AddInputString("\b"); }
		Run(Math.Max(1, n), frameLimit);
		EngineLoop.SetKey(k, false);
		Run(1, frameLimit);
	}

	// Joypads are connected on first use: pads 1..n report a name, then the game gets a second to detect them.
	static void NamePads(int n, int frameLimit)
	{
		string[] names = new string[n];
		for (int i = 0; i < n; i++) { names[i] = "Joypad " + (i + 1); }
		EngineLoop.SetJoystickNames(names);
		mPadsNamed = n;
		Run(60, frameLimit);
	}

	// Button names per cJoypadDevice: Cross 0, Circle 1, Square 2, Triangle 3, L1 4, R1 5, Select 6, Start 7, L3 8, R3 9; or a number.
	static readonly string[] PAD_BUTTONS = { "cross", "circle", "square", "triangle", "l1", "r1", "select", "start", "l3", "r3" };
	static bool PadButton(string s, out int b)
	{
		b = Array.IndexOf(PAD_BUTTONS, s.ToLowerInvariant());
		return b >= 0 || (int.TryParse(s, out b) && b >= 0 && b < 20);
	}
}
