/// <summary>
/// Tracks one-time tutorial hints as four cTutorialData records, each holding an integer mState.
/// loadDatabase creates them in a fixed order, and toSaveString and parseFromSaveString_ use that
/// same order. Each notify_ method returns early in speedrun mode and checks its record's state. It
/// then shows a message window or requests a literature entry, and moves the state forward so the
/// hint does not come back. The ability-coin hint has two steps: getting a coin sets it to 1, and
/// opening the ability menu while it is 1 sets it to 2. The menu star query is true only while the
/// state is 1.
/// </summary>
public class DBTutorialTQ : DBTutorial
{
    public static cTutorialData mAbilityCoinSpending;

    public const int ABILITYCOINSPENDING_GOT_COIN = 1;
    public const int ABILITYCOINSPENDING_SHOWN_MESSAGE= 2 ;

    public static cTutorialData mCompanion;
    public const int COMPANION_NOWUNLOCKED = 1;

    public static cTutorialData mCardAshwick;
    public const int CARDASHWICK_DONE = 1;

    public static cTutorialData mCardTutorial;
    public const int CARDTUTORIAL_DONE = 1;



    cSkillData mCurrentSkillData;
    cAbilityCategory mCurrentCategory;
    cAbilityData mCurr;

    const string PREVIOUS_DESCRIPTION = "#!@#DF^SMGFEEMN$%$(%623I&(^(S*"; string mPreviousDescription = "";

    public DBTutorialTQ()
    {
        DBTutorial.mInstance = this;
    }


    public override void loadDatabase()
    {
        // Must equal the number of cr calls below. The cr order fixes each record's slot in mData,
        // and saves store states by that slot.
        DBTutorial.setArraySize(4);

        cr(ref mAbilityCoinSpending);
        cr(ref mCompanion);
        cr(ref mCardAshwick);
        cr(ref mCardTutorial);
    }





    public static void resetForNewGame()
    {
        for (int i = 0; i < mTotal; i++)
        {
            // Every record drops back to 0, below each first stage value of 1, so every notify_
            // check passes again.
            mData[i].setState(0);
        }
    }



    public static bool notify_Ability_ShouldPlayerMenuDisplayStar()
    {
        return mAbilityCoinSpending.mState == ABILITYCOINSPENDING_GOT_COIN;
    }

    public static void notify_Ability_GotCoin(cEntity e)
    {
        if (cGameSettings.MODE_SPEEDRUN) return;


        // States 1 and 2 both mean the coin message was already shown, which is why the test is >=
        // rather than ==.
        if (mAbilityCoinSpending.mState >= ABILITYCOINSPENDING_GOT_COIN)
        {
            return;
        }

        // An entity with no controlling player gets no window, but the state still advances below,
        // so its coin also uses up the hint.
        if (e.mControlledByPlayer != null)
        {


            cWindow_Message.mSpecificClassInstance.reqNew_OK(e.mControlledByPlayer,
                "You have found an Ability Coin!" + "\n\n" +
                 "You can use this to unlock new spells and abilities in the \"" + cTextCol.gold("Abilities") + "\" menu.",
                null,
                cLanguage.TUTORIAL_TITLE_GENERIC);
        }


        mAbilityCoinSpending.setState(ABILITYCOINSPENDING_GOT_COIN);
    }

    public static void notify_Ability_OpenedAbilityMenu(cEntity e)
    {
        if (cGameSettings.MODE_SPEEDRUN) return;


        // Only state 1 passes. With no coin yet (0) or with the menu message already shown (2),
        // the menu opens without a hint.
        if (mAbilityCoinSpending.mState != ABILITYCOINSPENDING_GOT_COIN)
        {
            return;
        }

        if (e.mControlledByPlayer != null)
        {
            cWindow_Message.mSpecificClassInstance.reqNew_OK(e.mControlledByPlayer,
                 "Using the \"" + cTextCol.gold("Abilities") + "\" menu, you can unlock different spells and abilities." + "\n" + "You can navigate to other pages to view more unlockable spells and abilities." + "\n" + "\n" +
                  "Try to unlock a new ability!",
                 null,
                 cLanguage.TUTORIAL_TITLE_GENERIC);
        }




        mAbilityCoinSpending.setState(ABILITYCOINSPENDING_SHOWN_MESSAGE);

    }

     
    public static void notify_Companion_Unlocked(cPlayer sourcePlayer)
    {
        if (cGameSettings.MODE_SPEEDRUN) return;


        if (mCompanion.mState >= COMPANION_NOWUNLOCKED)
        {
            return;
        }
        mCompanion.setState(COMPANION_NOWUNLOCKED);


        cGameChanger.literature_Request(sourcePlayer, DBLiteratureTQ.rTutorial_Companion, false);
        
    }


    
    public static void notify_CardTutorial(cPlayer sourcePlayer, bool forceShow = false)
    {
        if (cGameSettings.MODE_SPEEDRUN) return;



        if (sourcePlayer == null) return;

        // forceShow skips only the done check. The speedrun and null-player guards still apply,
        // and the state is still written as done.
        if (forceShow == false)
        {
            if (mCardTutorial.mState >= CARDTUTORIAL_DONE)
            {
                return;
            }
        }
        mCardTutorial.setState(CARDTUTORIAL_DONE);


        cGameChanger.literature_Request(sourcePlayer, DBLiteratureTQ.rTutorial_Card, false);

    }



    
    /// <summary>
    /// Save/Load
    /// </summary>
    /// <param name="writer"></param>
    public static void toSaveString(System.IO.BinaryWriter writer)
    {
        
        // The count comes first, then one Int32 per record in slot order. For example, four
        // records at states 2, 1, 0, 1 write 4, 2, 1, 0, 1.
        writer.Write(mTotal);
        for (int i = 0; i < mTotal; i++)
        {
            writer.Write(mData[i].mState);
        }
    }

    public static bool parseFromSaveString_(System.IO.BinaryReader reader)
    {

        try
        {
            int storedMax = reader.ReadInt32();

            cUtil.log("Loading Tutorial total=" + storedMax + ", should be =" + mTotal);

            // Loops over the count stored in the save, not mTotal. It assigns mState directly
            // rather than going through setState.
            for (int i = 0; i < storedMax; i++)
            {
                mData[i].mState = reader.ReadInt32();
            }

            return true;
        }
        catch
        {
            // Any exception from the reader makes the load report false. States read before the
            // failure keep their new values.
            return false;
        }
         
    }
}
