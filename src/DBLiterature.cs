/*
 * Keeps a static, index-addressed table of literature entries (sign and book texts, chosen by the
 * GUI context constants) and puts the current character's name into their text. setArraySize has
 * to run before any cr call, because cr writes straight into mData at position mTotal and never
 * grows the array.
 */
using UnityEngine;

public class DBLiterature
{
    public static cLiteratureData[] mData;
    public static int mTotal = 0;
    public static DBLiterature mInstance;




    public const int GUI_CONTEXT_SIGN_WOOD = 0;
    public const int GUI_CONTEXT_BOOK = 1;
    //Instantiate.
    public virtual void loadDatabase()
    {

    }


    public static void resetToEmpty_ForNewGame()
    {

    }

    static DBLiterature()
    {

    }


    public static void setArraySize( int sizeIn )
    {
        // Allocates only when no array exists yet, so a second call with another size leaves the
        // first array in place.
        if ( mData == null )
        {
            mData = new cLiteratureData[ sizeIn ];
        }
    }


    public static cLiteratureData get( int indexIn )
    {
        return mData[ indexIn ];
    }


    public static cLiteratureData getSafe( int indexIn )
    {
        // Checked against the array capacity, not mTotal, so an unfilled slot also comes back as
        // null; get skips this check and throws on a bad index.
        if ( indexIn < 0 || indexIn >= mData.Length )
        {
            return null;
        }

        return mData[ indexIn ];
    }




    public static string replaceAnyCodeInLiteratureString( cPlayer sourcePlayer, string s )
    {
        // Example: "Welcome, <PLAYERNAME>" with no controlled entity becomes "Welcome, " because
        // playerName stays empty; a string without the tag is returned unchanged.
        if (s.Contains("<PLAYERNAME>"))
        {
            string playerName = "";
            if (sourcePlayer == null)
            {
                sourcePlayer = cPlayer.getMainPlayer();
            }

            //Get the source player's character name!
            if (sourcePlayer != null && sourcePlayer.mCurrentlyControllingEntity != null)
            {
                playerName = sourcePlayer.mCurrentlyControllingEntity.getName_CharacterNameIfPossible();
            }

            s = s.Replace("<PLAYERNAME>", playerName);
        }

        return s;
    }


    //Helper
    public static cLiteratureData cr( int indexIn, int baseTypeIn, int guiContextIn, string titleIn, string textMain, string[] textArrayIn = null )
    {
        // indexIn is not used: the entry's index is mTotal, so entries are numbered in call order,
        // and a call past the array size throws.
        cLiteratureData newLit = new cLiteratureData();
        mData[ mTotal ] = newLit;
        newLit.mIndexInDatabase = mTotal;
        newLit.mBaseType = baseTypeIn;
        newLit.mGUIContext = guiContextIn;

        newLit.mTitle = titleIn;
        newLit.mText_Main = textMain;
        newLit.mText_Array = textArrayIn;

        ++mTotal;

        return newLit;
    }
}


public class cLiteratureData
{
    public int mIndexInDatabase;
    public int mBaseType;
    public int mGUIContext;

    public string mTitle;
    public string mText_Main;
    public string[] mText_Array;


    public string getTextArraySafe( int indexIn )
    {
        // A null array or an out-of-range index yields an empty string rather than an exception.
        if ( mText_Array == null || indexIn < 0 || indexIn >= mText_Array.Length )
        {
            return "";
        }
        else
        {
            return mText_Array[ indexIn ];
        }
    }
}
