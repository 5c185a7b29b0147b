/*
 * Reads the resolution, refresh rate and fullscreen flag from a text file at startup, falling back
 * to 1280x720 windowed at 60 when reading fails, then loads the splash scene after two frames.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;

public class cAppState_Launcher : MonoBehaviour
{
	//
	public const string LAUNCHER_SETTINGS_FILENAME	= "launcherSettings.txt";
	//
	private int framesLeft							= 2;

	//-
	void Start()
	{
		launcher_ReadLaunchSettings();
	}

	//-
	public void launcher_ReadLaunchSettings()
	{
		try
		{
			// Expects four lines in order: width, height, refresh rate, and fullscreen as true or
			// false. A missing file or a bad line throws into the catch.
			var sr = new StreamReader(LAUNCHER_SETTINGS_FILENAME, Encoding.UTF8);
			if (sr != null)
			{
				//
				int lWidth				= int.Parse(sr.ReadLine());
				int lHeight				= int.Parse(sr.ReadLine());
				int lRefreshRateLock	= int.Parse(sr.ReadLine());
				bool lIsFullScreen		= System.Boolean.Parse(sr.ReadLine());
				//
				cUtil.log("LAUNCHER 555 - " + lWidth + "x" + lHeight);

				//
				Screen.SetResolution(lWidth, lHeight, lIsFullScreen, lRefreshRateLock);
			}
			else
			{
				//
				Screen.SetResolution(1280, 720, false, 60); //ERROR
			}
			sr.Close();
		}
		catch (Exception)
		{
			//
			Screen.SetResolution(1280, 720, false, 60); //ERROR
			cUtil.log("LAUNCHER exception");
		}
	}

	//-
	void Update()
	{
		//
		if (framesLeft <= 0)
			return;
		// Counts 2 down to 0, so the scene load happens on the second Update and every later call
		// returns at once.
		framesLeft --;

		//
		if (framesLeft <= 0)
		{
			cUtil.scene_Load("sceneAppState_Splash");
		}
	}
}
