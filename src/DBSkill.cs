/// <summary>
/// Static registry of skill definitions. setArraySize allocates the array once, and cr fills the
/// next slot at mTotal with a new cSkillData whose language entry comes from the same index;
/// lookups go by index or by original name. cSkill pairs one definition with a level and
/// experience. cSkillData formats its name for display and can drive a crafting progress bar from
/// the player's skill entry at the same index as the definition.
/// </summary>
public class DBSkill
{


    public static cSkillData[] mData;
    public static int mTotal;
    public static DBSkill mInstance; //MUST create and set instance in extended load method, otherwise can't resolve all data (such as enums)
    public static cSkillData mDefaultCombatSkill;

    public virtual void loadDatabase()
    {


    }

    public static void setArraySize(int sizeIn) {if (mData == null) { mData = new cSkillData[sizeIn]; } }

    public static cSkillData get(int indexIn)
    {
        return mData[indexIn];
    }

    public static cSkillData getSafe(int indexIn)
    {
        // The index is checked against the array length rather than mTotal, so a slot that cr has
        // not filled yet returns null.
        if (indexIn >= 0 && indexIn < mData.Length) { return mData[indexIn]; }
        return null;
    }

    /// <summary>
    /// Scans only the first mTotal entries, comparing mLanguage.mNameOriginal exactly. It returns
    /// the first match, or null when nothing matches.
    /// </summary>
    public static cSkillData getFromName(string nameIn)
    {
        for (int i = 0; i < mTotal; i++)
        {
            if (mData[i].mLanguage.mNameOriginal == nameIn)
            {
                return mData[i];
            }
        }

        return null;
    }

    public static string getNameSafe(int indexIn)
    {
        // Gives the quoted, coloured name from getName, or the literal "Null skill" when the index
        // falls outside the array.
        if (indexIn >= 0 && indexIn < mData.Length) { return mData[indexIn].getName(); }
        return "Null skill";
    }

    public static void cr(ref cSkillData refIn, cLanguageContainer[] languageArrayIn, int skillTypeIn=0, float crafting_MinigameSparadicBehaviourAmount=0f, cColor color_Weapon_Equipped_TargetReticuleColor = null)
    {
        refIn = new cSkillData();
        mData[mTotal] = refIn;

        // The language entry is taken at the skill's own index, so languageArrayIn must be ordered
        // like the cr calls. For example, the third call uses languageArrayIn[2].
        refIn.mLanguage = languageArrayIn[mTotal];

        refIn.mIndexInDatabase = mTotal;

        refIn.mSkillType = skillTypeIn;

        refIn.mCrafting_MinigameSparadicBehaviourAmount = crafting_MinigameSparadicBehaviourAmount;

        refIn.mColor_Weapon_Equipped_TargetReticuleColor = color_Weapon_Equipped_TargetReticuleColor;


        mTotal++;
    }
}

public class cSkill
{
    public cSkillData mSkillData;
    public int mLevel;
    public float mEXP;
    /// <summary>
    /// Experience needed for the next level starts at 50, and reset restores that same value along
    /// with level 0 and no experience.
    /// </summary>
    public float mEXPTNL = 50;

    public cSkill(cSkillData skillDataIn)
    {
        mSkillData = skillDataIn;
    }

    public void reset()
    {
        mLevel = 0;
        mEXP = 0f;
        mEXPTNL = 50f;
    }
}

public class cSkillData
{
    public cLanguageContainer mLanguage;

    public int mIndexInDatabase;
    public int getID() { return this.mIndexInDatabase; }

    public int mSkillType; //Weapon, Armour, Crafting, Sense

    //Crafting skills

    public float mCrafting_MinigameSparadicBehaviourAmount; //ie 0.5 is when the target indicator will jump around in arpbounds 50% of the time.

    public bool mRecipeData_SortedBySkillLevel_MarkAsEnabled;
    public int mRecipeData_SortedBySkillLevel_Total_AutoCalculated; //For faster iteration and buttons
    public cRecipeData[] mRecipeData_SortedBySkillLevel_Optional;

    public cColor mColor_Weapon_Equipped_TargetReticuleColor;

    public cAudioClipGroup mSFX_StartCraft;
    public cAudioClipGroup mSFX_UseTool;
    public cAudioClipGroup mSFX_Ambience;

    public string getName()
    {
        return "'" + cTextCol.blueIce(mLanguage.mName) +"'";
    }

    public string getName_NoQuotes_KeepColor()
    {
        return cTextCol.blueIce(mLanguage.mName);
    }

    public string getName_NoQuotesOrColor()
    {
        return mLanguage.mName;
    }

    public string getName_AsRecipePrefixFormat()
    {
        return "'" + cTextCol.itemName(mLanguage.mName + " Recipe") + "'";
    }

    public string getName_AsCraftingWindowFormat(cPlayerData playerDataIn, cGUIProgressBar barIn=null, bool setBarImmediate=false)
    {
        // The player's mSkill array is indexed by this definition's database index, so it needs
        // one entry per registered skill. When barIn is null the bar is left untouched; otherwise
        // setBarImmediate chooses setImmediate over set.
        if (barIn != null)
        {
            if (setBarImmediate)
            {
                barIn.setImmediate(playerDataIn.mSkill[mIndexInDatabase].mEXP, playerDataIn.mSkill[mIndexInDatabase].mEXPTNL);
            }
            else
            {
                barIn.set(playerDataIn.mSkill[mIndexInDatabase].mEXP, playerDataIn.mSkill[mIndexInDatabase].mEXPTNL);
            }
        }

        return mLanguage.mName +" skill: " + playerDataIn.mSkill[mIndexInDatabase].mLevel;

    }


}
