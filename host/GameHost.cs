using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game on the engine stand-in and runs its frames, feeding input from a plain script
/// (format in README.md, "Start"). Program and the tests both start the game through here.
/// </summary>
public static class GameHost
{
	public static int mFrames;

	/// <summary>Registers the scenes and loads the launcher scene; the first Step runs its first frame.</summary>
	public static void Start(string persistentDataPath = null, int screenWidth = 1280, int screenHeight = 720)
	{
		EngineLoop.Reset();
		mFrames = 0;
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
		KeyCode[] k;
		int n, x, y, x2, y2;
		float dx, dy;
		switch (p[0].ToLowerInvariant())
		{
			case "wait":
				if (a.Length != 1 || !int.TryParse(a[0], out n)) { return false; }
				Run(n, frameLimit);
				return true;
			case "press":
				if (a.Length != 1 || !Keys(a[0], out k)) { return false; }
				Hold(k, 1, frameLimit);
				return true;
			case "hold":
				if (a.Length != 2 || !Keys(a[0], out k) || !int.TryParse(a[1], out n)) { return false; }
				Hold(k, n, frameLimit);
				return true;
			case "click":
			case "move":
				if (a.Length != 2 || !int.TryParse(a[0], out x) || !int.TryParse(a[1], out y)) { return false; }
				EngineLoop.SetMousePosition(new Vector3(x, y, 0f));
				if (p[0].ToLowerInvariant() == "move") { Run(1, frameLimit); }
				else { Hold(new[] { KeyCode.Mouse0 }, 1, frameLimit); }
				return true;
			case "drag":
				if (a.Length != 4 || !int.TryParse(a[0], out x) || !int.TryParse(a[1], out y) || !int.TryParse(a[2], out x2) || !int.TryParse(a[3], out y2)) { return false; }
				EngineLoop.SetMousePosition(new Vector3(x, y, 0f));
				EngineLoop.SetKey(KeyCode.Mouse0, true);
				Run(1, frameLimit);
				EngineLoop.SetMousePosition(new Vector3(x2, y2, 0f));
				Hold(new[] { KeyCode.Mouse0 }, 1, frameLimit);
				return true;
			case "type":
				EngineLoop.AddInputString(p.Length > 1 ? p[1] : "");
				Run(1, frameLimit);
				return true;
			case "pad":
				if (a.Length != 2 || !int.TryParse(a[0], out n) || n < 1 || n > 8) { return false; }
				x = Array.IndexOf(DPAD, a[1].ToLowerInvariant());
				if (!PadButton(a[1], out y) && x < 0) { return false; }
				Plug(n, true, frameLimit);
				if (x >= 0) { Tilt(n, "_DPadX", "_DPadY", x == 2 ? -1f : x == 3 ? 1f : 0f, x == 0 ? -1f : x == 1 ? 1f : 0f, 1, frameLimit); }
				else { Hold(new[] { (KeyCode)((int)KeyCode.Joystick1Button0 + (n - 1) * 20 + y) }, 1, frameLimit); }
				return true;
			case "stick":
				if (a.Length != 5 || !int.TryParse(a[0], out n) || n < 1 || n > 8 || (a[1].ToLowerInvariant() != "move" && a[1].ToLowerInvariant() != "aim")
					|| !float.TryParse(a[2], NumberStyles.Float, CultureInfo.InvariantCulture, out dx) || !float.TryParse(a[3], NumberStyles.Float, CultureInfo.InvariantCulture, out dy)
					|| !int.TryParse(a[4], out x)) { return false; }
				Plug(n, true, frameLimit);
				string axis = a[1].ToLowerInvariant() == "move" ? "_Move" : "_Combat";
				Tilt(n, axis + "X", axis + "Y", dx, dy, x, frameLimit);
				return true;
			case "unplug":
				if (a.Length != 1 || !int.TryParse(a[0], out n) || n < 1 || n > 8) { return false; }
				Plug(n, false, frameLimit);
				return true;
		}
		return false;
	}

	// KEY or KEY+KEY+...: held together.
	static bool Keys(string s, out KeyCode[] keys)
	{
		string[] names = s.Split('+');
		keys = new KeyCode[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			if (!Enum.TryParse(names[i], true, out keys[i])) { return false; }
		}
		return true;
	}

	// Down for n frames, then up for one frame; Return and Backspace also type their character, as in Unity.
	static void Hold(KeyCode[] keys, int n, int frameLimit)
	{
		foreach (KeyCode k in keys)
		{
			EngineLoop.SetKey(k, true);
			if (k == KeyCode.Return || k == KeyCode.KeypadEnter) { EngineLoop.AddInputString("\n"); }
			if (k == KeyCode.Backspace) { EngineLoop.AddInputString("\b"); }
		}
		Run(Math.Max(1, n), frameLimit);
		foreach (KeyCode k in keys) { EngineLoop.SetKey(k, false); }
		Run(1, frameLimit);
	}

	// Pad n's axes Joypad_<n-1><nameX>/<nameY> (as cJoypadDevice names them) at vx, vy for frames, then centred for one frame.
	static void Tilt(int n, string nameX, string nameY, float vx, float vy, int frames, int frameLimit)
	{
		string x = "Joypad_" + (n - 1) + nameX, y = "Joypad_" + (n - 1) + nameY;
		EngineLoop.SetAxis(x, vx);
		EngineLoop.SetAxis(y, vy);
		Run(Math.Max(1, frames), frameLimit);
		EngineLoop.SetAxis(x, 0f);
		EngineLoop.SetAxis(y, 0f);
		Run(1, frameLimit);
	}

	// A pad is plugged in on first use (pads below it too) and unplugged by an empty name, as Unity reports them;
	// on a change the game gets a second to detect it.
	static void Plug(int n, bool on, int frameLimit)
	{
		string[] names = Input.GetJoystickNames();
		int had = names.Length;
		if (had >= n && (names[n - 1] != "") == on) { return; }
		if (had < n) { Array.Resize(ref names, n); }
		for (int i = had; i < n; i++) { names[i] = "Joypad " + (i + 1); }
		names[n - 1] = on ? "Joypad " + n : "";
		EngineLoop.SetJoystickNames(names);
		Run(60, frameLimit);
	}

	// D-pad directions, read by the game as Joypad_N_DPadY below -0.5 for up, above 0.5 for down, DPadX likewise for left
	// and right (cJoypadDevice's mButton_DPad_U, _D, _L and _R).
	static readonly string[] DPAD = { "up", "down", "left", "right" };

	// Button names per cJoypadDevice: Cross 0, Circle 1, Square 2, Triangle 3, L1 4, R1 5, Select 6, Start 7, L3 8, R3 9; or a number.
	static readonly string[] PAD_BUTTONS = { "cross", "circle", "square", "triangle", "l1", "r1", "select", "start", "l3", "r3" };
	static bool PadButton(string s, out int b)
	{
		b = Array.IndexOf(PAD_BUTTONS, s.ToLowerInvariant());
		return b >= 0 || (int.TryParse(s, out b) && b >= 0 && b < 20);
	}
}
