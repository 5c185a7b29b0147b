/*
 * Saves and loads user settings as a versioned binary file in the persistent data folder.
 * saveConfig writes version 11 and then the settings in a fixed order. loadConfig reads the
 * version, then as many fields as that version held, so write order and read order must stay in
 * step.
 */
using System;
using System.IO;
using UnityEngine;

public class cConfigManager
{
	public static bool mHasShownNews_1;

	public static string getPath()
	{
		return Application.persistentDataPath + "/" ?? "";
	}

	public static bool saveConfig()
	{
		try
		{
			cFile.path_EnsureExists(getPath());
			// FileMode.Create replaces any existing file. Any failure is logged and reported as
			// false rather than thrown.
			using (BinaryWriter binaryWriter = new BinaryWriter(File.Open(getPath() + "configB.txt", FileMode.Create)))
			{
				saveConfig_BinaryContent(binaryWriter);
			}
			return true;
		}
		catch (Exception ex)
		{
			cUtil.log("Save config failed! Exception: " + ex.Message);
			return false;
		}
	}

	public static void saveConfig_BinaryContent(BinaryWriter writer)
	{
		// This is the file's version number. A new field needs a bump here and a new branch in
		// loadConfig_BinaryContent that reads fields in the same order.
		int num = 11;
		writer.Write(num);
		writer.Write(cGameSettings.CAMERA_SHAKE_ENABLED);
		writer.Write(cGameSettings.VIBRATION_ENABLED);
		writer.Write(cGameSettings.COMBAT_INVERTAIM);
		writer.Write(cGameSettings.INPUT_TOUCH_FLOATINGTHUMBSTICKS);
		writer.Write(cGameSettings.AUDIO_VOLUMEMULT_MUSIC);
		writer.Write(cGameSettings.AUDIO_VOLUMEMULT_SFX);
		writer.Write(cGameSettings.RULE_BATTERYSAVER_ENABLED_MOBILEONLY);
		writer.Write(cGameSettings.GODOT_IMPORTEDGAMESAVEDATA);
		writer.Write(cWindow_MainMenu_GameSaveSlots.mReviewBeg_TimesLeftToShow);
		writer.Write(cGUI_UserScale.mTargetScale);
		writer.Write(mHasShownNews_1);
	}

	public static bool loadConfig()
	{
		// Keyboard remapping is loaded first, even when the settings file is missing or
		// unreadable.
		cWindow_KeyboardRemap.load();
		string path = getPath();
		path = path + "configB.txt";
		try
		{
			if (File.Exists(path))
			{
				using (BinaryReader binaryReader = new BinaryReader(File.Open(path, FileMode.Open)))
				{
					return loadConfig_BinaryContent(binaryReader);
				}
			}
			// A missing file returns false and leaves every setting at its current value.
			return false;
		}
		catch (Exception ex)
		{
			cUtil.log("Load config failed! Exception: " + ex.Message);
			return false;
		}
	}

	public static bool loadConfig_BinaryContent(BinaryReader reader)
	{
		int num = reader.ReadInt32();
		// Versions 8 to 11 each add one trailing field to the layout before them, and fields a
		// file lacks keep their current values. So a version 9 file restores the review counter
		// but leaves the GUI scale and news flag untouched.
		if (num == 8)
		{
			cGameSettings.CAMERA_SHAKE_ENABLED = reader.ReadBoolean();
			cGameSettings.VIBRATION_ENABLED = reader.ReadBoolean();
			cGameSettings.COMBAT_INVERTAIM = reader.ReadBoolean();
			cGameSettings.INPUT_TOUCH_FLOATINGTHUMBSTICKS = reader.ReadBoolean();
			cGameSettings.AUDIO_VOLUMEMULT_MUSIC = reader.ReadSingle();
			cGameSettings.AUDIO_VOLUMEMULT_SFX = reader.ReadSingle();
			cGameSettings.RULE_BATTERYSAVER_ENABLED_MOBILEONLY = reader.ReadBoolean();
			cGameSettings.GODOT_IMPORTEDGAMESAVEDATA = reader.ReadBoolean();
		}
		else if (num == 9)
		{
			cGameSettings.CAMERA_SHAKE_ENABLED = reader.ReadBoolean();
			cGameSettings.VIBRATION_ENABLED = reader.ReadBoolean();
			cGameSettings.COMBAT_INVERTAIM = reader.ReadBoolean();
			cGameSettings.INPUT_TOUCH_FLOATINGTHUMBSTICKS = reader.ReadBoolean();
			cGameSettings.AUDIO_VOLUMEMULT_MUSIC = reader.ReadSingle();
			cGameSettings.AUDIO_VOLUMEMULT_SFX = reader.ReadSingle();
			cGameSettings.RULE_BATTERYSAVER_ENABLED_MOBILEONLY = reader.ReadBoolean();
			cGameSettings.GODOT_IMPORTEDGAMESAVEDATA = reader.ReadBoolean();
			cWindow_MainMenu_GameSaveSlots.mReviewBeg_TimesLeftToShow = reader.ReadInt32();
		}
		else if (num == 10)
		{
			cGameSettings.CAMERA_SHAKE_ENABLED = reader.ReadBoolean();
			cGameSettings.VIBRATION_ENABLED = reader.ReadBoolean();
			cGameSettings.COMBAT_INVERTAIM = reader.ReadBoolean();
			cGameSettings.INPUT_TOUCH_FLOATINGTHUMBSTICKS = reader.ReadBoolean();
			cGameSettings.AUDIO_VOLUMEMULT_MUSIC = reader.ReadSingle();
			cGameSettings.AUDIO_VOLUMEMULT_SFX = reader.ReadSingle();
			cGameSettings.RULE_BATTERYSAVER_ENABLED_MOBILEONLY = reader.ReadBoolean();
			cGameSettings.GODOT_IMPORTEDGAMESAVEDATA = reader.ReadBoolean();
			cWindow_MainMenu_GameSaveSlots.mReviewBeg_TimesLeftToShow = reader.ReadInt32();
			cGUI_UserScale.mTargetScale = reader.ReadSingle();
		}
		else if (num == 11)
		{
			cGameSettings.CAMERA_SHAKE_ENABLED = reader.ReadBoolean();
			cGameSettings.VIBRATION_ENABLED = reader.ReadBoolean();
			cGameSettings.COMBAT_INVERTAIM = reader.ReadBoolean();
			cGameSettings.INPUT_TOUCH_FLOATINGTHUMBSTICKS = reader.ReadBoolean();
			cGameSettings.AUDIO_VOLUMEMULT_MUSIC = reader.ReadSingle();
			cGameSettings.AUDIO_VOLUMEMULT_SFX = reader.ReadSingle();
			cGameSettings.RULE_BATTERYSAVER_ENABLED_MOBILEONLY = reader.ReadBoolean();
			cGameSettings.GODOT_IMPORTEDGAMESAVEDATA = reader.ReadBoolean();
			cWindow_MainMenu_GameSaveSlots.mReviewBeg_TimesLeftToShow = reader.ReadInt32();
			cGUI_UserScale.mTargetScale = reader.ReadSingle();
			mHasShownNews_1 = reader.ReadBoolean();
		}
		// Returns true for any version number, including one no branch handles, in which case
		// nothing after the version is read.
		return true;
	}
}
