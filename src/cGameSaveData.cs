/*
 * Base record for one save slot, tracking header load state, validity, the loaded entity's name,
 * the cloud filename mapping and preview-only mode flags. Every I/O method here does nothing and
 * returns false or an empty path, so subclasses supply the real saving and loading.
 */
using System.IO;

public class cGameSaveData
{
	public int mIndexInContainer_ = 0;

	public bool mHasHeaderBeenLoaded = false;
	public const int VALIDSTATE_NULL = 0;
	public const int VALIDSTATE_INVALID = 1;
	public const int VALIDSTATE_CORRUPT = 2;
	public const int VALIDSTATE_VALID = 3;
	/// <summary>
	/// Always holds one of the VALIDSTATE constants, and starts at VALIDSTATE_NULL until a load or
	/// save changes it.
	/// </summary>
	public int mValidState = 0; //0=null, 1=invalid, 2=corrupt, 3=valid
	public string mLoadedEntityName = "";

	public bool mIsGooglePlayGames_CLOUDONLY_Save = false;
	public string mAndroidGooglePlay_Filename = "";
	public bool mAndroidGooglePlay_HasFilenameBeenResolved = false;

	public bool mMode_PreviewOnly_HardMode = false;
	public bool mMode_PreviewOnly_PermaDeath = false;
	public bool mMode_PreviewOnly_SpeedRun = false;
	public bool mMode_PreviewOnly_RogueMode = false;
	public bool mPermaDeath_Complete = false;


	public virtual void reset()
	{
	}

	public virtual string getPath(string extraIn)
	{
		return "";
	}

	public bool isValid()
	{
		return mValidState == VALIDSTATE_VALID;
	}
	public bool isCorrupt()
	{
		return mValidState == VALIDSTATE_CORRUPT;
	}
	public void setValidState_Invalid()
	{
		mValidState = VALIDSTATE_INVALID;
	}
	public void setValidState_Valid()
	{
		mValidState = VALIDSTATE_VALID;
	}
	public void setValidState_Corrupt()
	{
		mValidState = VALIDSTATE_CORRUPT;
	}

	public virtual void delete_RenameFileForDeletion() //renames to '~deleted~thepath
	{
	}


	public virtual bool save()
	{
		return false;
	}

	public virtual void save_BinaryContent(BinaryWriter writer)
	{
	}

	/// <summary>
	/// The base version loads nothing; onlyGetHeader asks for the header alone, and forceLoadHeader
	/// is passed through by the manager's header load.
	/// </summary>
	public virtual bool load(bool onlyGetHeader, bool forceLoadHeader = false)
	{
		return false;
	}

	public virtual bool load_BinaryContent(BinaryReader reader, bool onlyGetHeader)
	{
		return false;
	}

	/// <summary>
	/// This overload also reports through loadFailContext where a load failed.
	/// </summary>
	public virtual bool load_BinaryContent(BinaryReader reader, bool onlyGetHeader, ref int loadFailContext)
	{
		return false;
	}
}
