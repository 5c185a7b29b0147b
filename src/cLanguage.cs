/*
 * Holds the game's player-facing text as static members and turns game objects into display
 * strings. Fixed labels are plain or pre-coloured strings. Lists such as elements, skills,
 * statuses and equipment slots are arrays of cLanguageContainer, built by lang and read by
 * position. The methods pick a message from their arguments, usually by branching on a numeric
 * type code or a flag, and some also set a dialog title through an out or ref parameter. Colour
 * comes from cTextCol wrappers, number formatting from cUtil, and Mathf.Max from UnityEngine.
 * Static fields are initialised top to bottom, so any field built from another must stay below it.
 */
using UnityEngine;

public class cLanguage
{
    /// <summary>
    /// Builds one entry for the language tables. The plain name is stored in both mName and
    /// mNameOriginal, and the coloured name falls back to the plain name when the caller gives
    /// none. For example, lang("Melee Combat") sets all three name fields to "Melee Combat" with an
    /// empty description. lang("Fire", "", cTextCol.orange("Fire")) keeps the orange-wrapped text
    /// as the coloured name.
    /// </summary>
    public static cLanguageContainer lang(string nameIn, string descriptionIn = "", string nameWithColorIn = "")
    {
        cLanguageContainer ret = new cLanguageContainer();
        ret.mName = nameIn;
        ret.mNameOriginal = nameIn;
        ret.mDescription = descriptionIn;
        // Only an exact empty string triggers the fallback. A null nameWithColorIn is not equal to
        // "", so null would be stored as the coloured name.
        ret.mNameWithColor = nameWithColorIn == "" ? nameIn : nameWithColorIn;

        return ret;
    }

    /// <summary>
    /// Field initialisers further down join this into other strings once, at class initialisation,
    /// and keep that copy. The methods that use it read the current value each time they run.
    /// </summary>
    public static string BLOODSPAWNNAME = "Bloodspawn";
    /// <summary>
    /// The cTextCol wrapper runs during static initialisation, so this field holds the
    /// already-coloured text rather than the raw name.
    /// </summary>
    public static string BLOODSPAWNNAME_DARK = cTextCol.redDark("Dark Bloodspawn");

    /// <summary>
    /// Each continent entry keeps a plain name for text that must stay uncoloured and a
    /// blue-wrapped copy for display.
    /// </summary>
    public static cLanguageContainer CONTINENT_NAME = lang("Cedaltia", "", cTextCol.blue("Cedaltia"));
    public static cLanguageContainer CONTINENT_NAME_CASPARTIA = lang("Caspartia", "", cTextCol.blue("Caspartia"));

    /// <summary>
    /// These short stat labels are wrapped in colour once so callers can join them into lines
    /// without wrapping them again.
    /// </summary>
    public static string STAT_HP_SHORT = cTextCol.green("HP");
    public static string STAT_MP_SHORT = cTextCol.blue("MP");
    public static string STAT_SP_SHORT = cTextCol.pinkStamina("SP");

    //'generic short languae'
    public static string ERROR = "Error";
    public static string DEAD = "Dead";
    /// <summary>
    /// GUI_SHOP_CURRENCY_YOURS is built from this field below, giving "Your Gold:". That copy is
    /// taken at class initialisation, so assigning CURRENCY later at run time would not change it.
    /// </summary>
    public static string CURRENCY = "Gold";

    public static string GUI_EQUIP = "Equip";
    public static string GUI_EQUIPPED = "Equipped";
    public static string GUI_USE = "Use";
    public static string GUI_BUY = "Buy";
    public static string GUI_QUANTITY = "Quantity";
    public static string GUI_UNKNOWN = "Unknown";
    public static string GUI_ENTER_PLACE = "Enter";
    public static string GUI_POIMAP_FASTTRAVEL_TO = "Fast Travel";
    public static string GUI_BANK_TITLE = "Bank";
    /// <summary>
    /// Several labels end in ": " so a number or name can be appended directly. The two save-slot
    /// labels carry two trailing spaces.
    /// </summary>
    public static string GUI_ATTRIBUTES_LEVEL = "Level: ";
    public static string GUI_ATTRIBUTES_POINTSTOSPEND = "Points to spend: ";
    public static string GUI_CREATURES_LEVEL = "Lvl: ";
    public static string GUI_CREATURES_NAME = "Name: ";
    public static string GUI_CREATURES_PARTYSIZE = "Party Size: ";
    public static string GUI_CREATURES_STORAGE = "Storage: ";
    public static string GUI_MAINMENU_CREATE_NEW_GAME = "Create New Game";
    public static string GUI_MAINMENU_DELETE_GAME = "Delete game data";
    public static string GUI_MAINMENU_ENTER_GAME = "Enter Game";
    public static string GUI_MAINMENU_GAMESAVESLOT_LEVEL = "Level:  ";
    public static string GUI_MAINMENU_GAMESAVESLOT_TIME = "Time:  ";
    public static string GUI_MESSAGE_TITLE_ERROR = "Error";
    public static string GUI_MESSAGE_TITLE_SUCCESS = "Success";
    public static string GUI_MESSAGE_TITLE_FAILED = "Failed";
    public static string GUI_MESSAGE_TITLE_INFO = "Information";
    public static string GUI_MESSAGE_YES_NO_YESBUTTONTITLE = "Confirm";
    public static string GUI_MESSAGE_YES_NO_NOBUTTONTITLE = "Cancel";
    public static string GUI_MESSAGE_OK_YESBUTTONTITLE = "OK";
    public static string GUI_MESSAGE_EXIT_GAME_PLAYER_MAIN = "Exit Game";
    /// <summary>
    /// The embedded newline splits this button caption over two lines.
    /// </summary>
    public static string GUI_MESSAGE_EXIT_GAME_PLAYER_2 = "Player 2\nLeave Game";
    /// <summary>
    /// The newline puts the save notice on its own line below the question.
    /// </summary>
    public static string GUI_MESSAGE_PLAYER_2_LEAVE_GAME_PROMPT = "Player 2, are you sure you wish to leave the current game?\nYour player data will be saved.";
    public static string GUI_MESSAGE_PLAYER_2_LEAVE_GAME_PROMPT_TITLE = "Player 2 Leave Game";
    public static string GUI_MESSAGE_EXIT_APPLICATION_TITLE = "Exit";
    public static string GUI_MESSAGE_EXIT_APPLICATION = "Are you sure you want to exit the application?";
    public static string GUI_MESSAGE_EXIT_TO_MAINMENU_TITLE = "Exit";
    public static string GUI_MESSAGE_EXIT_TO_MAINMENU_PROMPT = "Are you sure you want to exit the game?";
    public static string GUI_MESSAGE_DELETEGAME_TITLE = "Warning";
    public static string GUI_MESSAGE_DELETEGAME = "Are you sure you want to permanently delete this game save data?";
    public static string GUI_CORRUPTDATA_GAMESAVESLOTMESSAGE = "Corrupt save data";
    public static string GUI_CORRUPTDATA_REQUESTDELETE = "Game save data is corrupt. Delete this and overwrite with a new game?";
    public static string GUI_CRAFT_COLLECT_HELP = "Complete! Collect your items!";
    public static string GUI_CRAFT_COLLECT = "Collect";
    public static string GUI_CRAFT_NOTENOUGHINGREDIENTS = "Not enough ingredients!";
    public static string GUI_CREATUREPARTYWINDOW_PAGETITLE_CURRENTPARTY = "Creature Party";
    public static string GUI_CREATUREPARTYWINDOW_PAGETITLE_CREATURESTORAGE = "Creature Storage";
    public static string GUI_INTERACTION_RIDE_MOUNT = "Ride ";
    public static string GUI_INTERACTION_ENTITY_CAPTURE = "Capture ";
    public static string GUI_INTERACTION_TALKTO_ENTITY = "Talk to ";
    public static string GUI_PAGE = "Page: ";
    public static string GUI_PLAYERCREATE_SUBMIT_BUTTON = "Confirm character";
    public static string GUI_PLAYERCREATE_ENTER_CHARACTER_NAME = "Enter your character name:";
    public static string GUI_PLAYERCREATE_ENTER_CHARACTER_NAME_TITLE = "Character name";
    public static string GUI_PLAYERCREATE_NAME_DISPLAY = "Name: ";
    public static string GUI_PLAYERCREATE_ERROR_CANNOT_CREATE_CHARACTER = "Cannot create character!";
    public static string GUI_PLAYERCREATE_ERROR_PLEASE_ENTER_A_NAME = "Please enter a name";
    /// <summary>
    /// The minimum name length in this text is written into the string; no check in this class
    /// reads it.
    /// </summary>
    public static string GUI_PLAYERCREATE_ERROR_NAME_TOO_SHORT = "Your character name is too short!\nMinimum length is 2 letters";
    public static string GUI_PLAYERCREATE_ERROR_CHARACTER_NAME_ALREADY_EXISTS = "You already created a character with this same name!\nPlease choose a different name";
    public static string GUI_MINIMAP_PROSPERITY = "Prosperity";
    public static string GUI_MINIMAP_COMPLETE = "Complete";
    /// <summary>
    /// Initialised from GUI_BUY, which must stay declared above it. Static field initialisers run
    /// in textual order, so if this line sat above GUI_BUY it would copy null.
    /// </summary>
    public static string GUI_SHOP_BUY = GUI_BUY;
    public static string GUI_SHOP_SELL = "Sell";
    /// <summary>
    /// Coloured red at start-up, unlike the long variant on the next line, which stays plain for
    /// use as a dialog body.
    /// </summary>
    public static string GUI_SHOP_ITEMISLOCKED = cTextCol.red("Shop item is locked!");
    public static string GUI_SHOP_ITEMISLOCKED_LONG = "You cannot purchase this item!\n\nThe item is locked!";
    public static string GUI_SHOP_CURRENCY_TOTAL = "Total:";
    /// <summary>
    /// Concatenated once at class initialisation from CURRENCY, so the result here is "Your Gold:".
    /// </summary>
    public static string GUI_SHOP_CURRENCY_YOURS = "Your " + CURRENCY + ":";
    public static string GUI_SHOP_EACH = "each";
    public static string GUI_SHOP_SELL_CANNOTSELLEQUIPPED = "You cannot sell equipped items! Please un-equip it first";
    public static string GUI_SHOP_SELL_CANNOTSELLQUESTITEMS = "You cannot sell quest items!";
    public static string GUI_SHOP_SELL_CANNOTAFFORD = "You cannot afford this item!";
    public static string GUI_CANNOTTRANSFERQUESTITEMS = "You cannot transfer quest items!";


    /// <summary>
    /// Skill category names read by position. No coloured name is passed, so lang copies the plain
    /// name into the coloured slot.
    /// </summary>
    public static cLanguageContainer[] SKILL_TYPE_LANGUAGE = new cLanguageContainer[]{
            lang("Melee Combat"),
            lang("Ranged Combat"),
            lang("Magic Combat"),
            lang("Defensive"),
            lang("Crafting"),
            lang("Misc"),
            };

    /// <summary>
    /// Status names, descriptions and coloured names, read by position. Several display names occur
    /// in more than one slot (Bleeding, Poison, Disease, the five elemental damage entries, and
    /// Slow Movement), so a status can only be told apart by its index, not by its text. Some
    /// entries colour only part of the name, such as "Physical" in "Physical Strength". Inserting
    /// or removing an entry shifts the index of every entry after it.
    /// </summary>
    public static cLanguageContainer[] STATUS_LANGUAGE = new cLanguageContainer[]{
            lang("Food HP regen","Recover Health over time","Food "+cTextCol.green("HP")+" regen"),
            lang("Medicine HP regen", "Recover Health over time", "Medicine " + cTextCol.green("HP") + " regen"),
            lang("Magic HP regen", "Recover Health over time", "Magic " + cTextCol.green("HP") + " regen"),

            lang("Food MP regen", "Recover Mana over time", "Food " + cTextCol.blue("MP") + " regen"),
            lang("Magic MP regen", "Recover Mana over time", "Magic " + cTextCol.blue("MP") + " regen"),

            lang("Drink SP regen", "Recover Stamina over time", "Drink " + cTextCol.blue("SP") + " regen"),
            lang("Magic SP regen", "Recover Stamina over time", "Magic " + cTextCol.blue("SP") + " regen"),


            lang("Bleeding","Lose Health over time",cTextCol.red("Bleeding")),
            lang("Poison","Lose Health over time",cTextCol.green("Poison")),
            lang("Disease","Lose Health and Mana over time",cTextCol.disease("Disease")),

            lang("Mana-Burn","Lose Mana over time",cTextCol.blue("Mana-Burn")),
            lang("Drain","Lose Stamina over time",cTextCol.pinkStamina("Drain")),

            lang("Fire Burn","Take Fire elemental damage over time",cTextCol.orange("Fire Burn")),
            lang("Frost","Take Ice elemental damage over time",cTextCol.blueIce("Frost")),
            lang("Earthly Drain","Take Earth elemental damage over time",cTextCol.green("Earthly Drain")),
            lang("Darkness","Take Dark elemental damage over time",cTextCol.redDark("Darkness")),
            lang("Divine Blight","Take Light elemental damage over time",cTextCol.white("Divine Blight")),

            lang("Bleeding","Lose Health over time",cTextCol.red("Bleeding")),
            lang("Poison","Lose Health over time",cTextCol.green("Poison")),
            lang("Disease","Lose Health and Mana over time",cTextCol.disease("Disease")),

            lang("Fire Burn","Take Fire elemental damage over time",cTextCol.orange("Fire Burn")),
            lang("Frost","Take Ice elemental damage over time",cTextCol.blueIce("Frost")),
            lang("Earthly Drain","Take Earth elemental damage over time",cTextCol.green("Earthly Drain")),
            lang("Darkness","Take Dark elemental damage over time",cTextCol.redDark("Darkness")),
            lang("Divine Blight","Take Light elemental damage over time",cTextCol.white("Divine Blight")),


            lang("Physical Strength","Increase Physical Attack",cTextCol.goldOrange("Physical")+" Strength"),
            lang("Physical Weakness", "Decrease Physical Attack", cTextCol.goldOrange("Physical") + " Weakness"),
            lang("Magical Strength", "Increase Magical Attack", cTextCol.blue("Magical") + " Strength"),
            lang("Magical Weakness", "Decrease Magical Attack", cTextCol.blue("Magical") + " Weakness"),

            lang("Physical Fortification", "Increase Physical Defence", cTextCol.goldOrange("Physical") + " Fortification"),
            lang("Physical Fragility", "Decrease Physical Defence", cTextCol.goldOrange("Physical") + " Fragility"),
            lang("Magical Fortification", "Increase Magical Defence", cTextCol.blue("Magical") + " Fortification"),
            lang("Magical Fragility", "Decrease Magical Defence", cTextCol.blue("Magical") + " Fragility"),

            lang("Exp Bonus", "Receive bonus Experience points", cTextCol.gold("Exp") + " Bonus"),
            lang("Skill Exp Bonus", "Receive bonus Skill Experience points", cTextCol.skillName("Skill Exp") + " Bonus"),

            lang("Swift Movement", "Move faster for a period of time", cTextCol.pinkStamina("Swift Movement")),
            lang("Slow Movement","Move slower for a period of time", cTextCol.pinkStaminaDarker("Slow Movement")),

            lang("Frozen", "Move very slow for a period of time", cTextCol.blueIce("Frozen")),

            lang("Confusion","Movement is reversed for a period of time", cTextCol.gold("Confusion")),

            lang("Level-Up","Temporary strenth boost from leveling up", cTextCol.gold("Level-Up")),

            lang("Champion", "Strong boost to attack and defence", cTextCol.gold("Champion")),

            lang("Stealth","Hide in the shadows to sneak around enemies", cTextCol.grey("Stealth")),

            lang("Charm","Creature showing affection", cTextCol.gold("Charmed")),
            lang("Pacified","Creature can be caught", cTextCol.gold("Pacified")),

            lang("Level Up","Heal completely", cTextCol.gold("Level Up")),

            lang("Shadow Kill","Allows you to hit friendly characters.", cTextCol.grey("Shadow Kill")),

            lang("Slow Movement", "Move slower for a period of time", cTextCol.pinkStaminaDarker("Slow Movement"))



            };








    /// <summary>
    /// Builds a plain level message. For example, 12 gives "Reached Level 12!".
    /// </summary>
    public static string LEVEL_UP(int newLevelIn)
    {
        return "Reached Level " + newLevelIn + "!";
    }



    /// <summary>
    /// Returns the prompt body and sets the dialog title through the out parameter. BLOODSPAWNNAME
    /// is read at call time.
    /// </summary>
    public static string GUI_MESSAGE_FORCEKILL(out string title)
    {
        title = "Respawn";
        return "Are you sure you want to die and return to your "+BLOODSPAWNNAME+"?";
    }

    /// <summary>
    /// The empty-string concatenation turns the integer into text before the gold wrapper is
    /// applied. For example, 150 gives "Shop sell price:" and, on the next line, a gold "150".
    /// </summary>
    public static string GUI_SHOP_SELLPRICE_SMARTBOX(int priceIn)
    {
        return "Shop sell price:\n" + cTextCol.gold("" + priceIn);
    }



    /// <summary>
    /// Reads the key item's name from DBItemTQ on every call, so that item reference must already
    /// be set up when this runs.
    /// </summary>
    public static string FROZENGATE_LOCK_DESC()
    {
        return DBItemTQ.rQuestItem_IceMainKey.getName() + "... In the frozen fortress...";
    }

    /// <summary>
    /// The singular message covers any amount of 1 or less, including 0 and negative values. For
    /// example, 3 gives "You have found x3 Ability Coins!".
    /// </summary>
    public static string ABILITY_GAINED_SHORT(int amountIn)
    {
        if (amountIn <= 1)
        {
            return "You have found an Ability Coin!";
        }

        return "You have found x" + amountIn + " Ability Coins!";
    }

    /// <summary>
    /// Fixed labels for the ability unlock checks. The parameterised failure reasons follow as
    /// methods.
    /// </summary>
    public static string ABILITY_LOCK_CHECKING__YOU_CAN_UNLOCK_THIS = "You can unlock this!";

    public static string ABILITY_LOCK_CANNOT_UNLOCK = "Cannot unlock ability!";
    public static string ABILITY_LOCK_CHECKING_ERROR__NOT_ENOUGH_POINTS = "Not enough Ability Coins!";
    /// <summary>
    /// For example, 20 gives "Level 20 required!".
    /// </summary>
    public static string ABILITY_LOCK_CHECKING_ERROR__NOT_HIGH_ENOUGH_LEVEL(int req)
    {
        return "Level "+req+" required!";
    }
    /// <summary>
    /// Uses the parent ability's coloured name, so the required ability stands out in the text.
    /// </summary>
    public static string ABILITY_LOCK_CHECKING_ERROR__UNLOCK_PARENT_FIRST(cAbilityData parent)
    {
        return "Unlock " + parent.getName_WithColor() + " first!";
    }

    /// <summary>
    /// Truncates the multiplier to two decimals by scaling by 100, casting to int and dividing by
    /// 100f. For example, 1.5678 becomes 156 and then 1.56, so the shown value never rounds up.
    /// isRanged only picks the wording; the maths is the same in both branches.
    /// </summary>
    public static string ABILITY_STEALTH_BACKSTAB_SUCCESS(bool isRanged, float multIn)
    {
        if (!isRanged)
            return cTextCol.gold("Backstab success! " + (((int)(multIn * 100f)) / 100f) + "x damage multiplier!");
        else
            return cTextCol.gold("Sneak attack success! " + (((int)(multIn * 100f)) / 100f) + "x damage multiplier!");
    }
    /// <summary>
    /// Returns the same red failure text, worded for melee or for ranged attacks.
    /// </summary>
    public static string ABILITY_STEALTH_BACKSTAB_FAILED(bool isRanged)
    {
        if (!isRanged)
            return cTextCol.red("Backstab failed!");
        else
            return cTextCol.red("Sneak attack failed!");
    }


    /// <summary>
    /// The double newline puts a blank line between the heading and the explanation in the message
    /// box.
    /// </summary>
    public static string ABILITY_CANTUSE_ITSPASSIVE(cAbilityData ab)
    {
        return "Cannot use ability!\n\n" + ab.getName_WithColor() + " is a passive ability and the effects are already permanently applied to your character.";
    }
    /// <summary>
    /// Like the other ABILITY_CANTUSE methods, the long form is a plain dialog sentence using the
    /// coloured ability name. The short form wraps the whole sentence in red and uses the plain
    /// name. Here the long form also states the mana cost, truncated to an int.
    /// </summary>
    public static string ABILITY_CANTUSE_INPUT_IS_BUSY(cAbilityData ab, bool shortVersion)
    {
        if(!shortVersion)
            return "You cannot use " + (int)ab.mCost_Mana + " MP to use " + ab.getName_WithColor() + " at the moment.";
        else
            return cTextCol.red("You cannot use " + ab.getName() + " at the moment.");
    }
    /// <summary>
    /// Reads this player's remaining cooldown from an array indexed by the ability's database
    /// index, so the array must have a slot for every ability.
    /// </summary>
    public static string ABILITY_CANTUSE_COOLDOWNNOTREADY(cPlayerData p, cAbilityData ab, bool shortVersion)
    {
        // Above one second, the wait is shown in whole seconds, e.g. 4.7 shows as 4. At one second
        // or less, it keeps two truncated decimals.
        if (p.mAbilityCooldown_TimeLeft[ab.mIndexInDatabase] > 1)
        {
            if (!shortVersion)
                return "Cannot use ability!\n\nYou must wait " + (int)p.mAbilityCooldown_TimeLeft[ab.mIndexInDatabase] + "seconds before using " + ab.getName_WithColor() + ".";
            else
                return cTextCol.red("You must wait " + (int)p.mAbilityCooldown_TimeLeft[ab.mIndexInDatabase] + "s before using " + ab.getName_WithColor() + ".");
        }
        else if (!shortVersion)
        {
            // The cast applies to the scaled product before the float division. For example, 0.456
            // becomes 45.6, then 45, then 0.45.
            return "Cannot use ability!\n\nYou must wait " + (int)(p.mAbilityCooldown_TimeLeft[ab.mIndexInDatabase] * 100f) / 100f + "seconds before using " + ab.getName_WithColor() + ".";
        }
        else
            return cTextCol.red("You must wait " + (int)(p.mAbilityCooldown_TimeLeft[ab.mIndexInDatabase] * 100f) / 100f + "s before using " + ab.getName_WithColor() + ".");
    }
    /// <summary>
    /// The mana cost is truncated for display. For example, mCost_Mana 12.7 is shown as "12 MP".
    /// </summary>
    public static string ABILITY_CANTUSE_NOTENOUGHMP(cAbilityData ab, bool shortVersion)
    {
        if (!shortVersion)
            return "Cannot use ability!\n\nYou dont have enough MP! You need " + (int)ab.mCost_Mana + " MP to use " + ab.getName_WithColor()+".";
        else
            return cTextCol.red("You need " + (int)ab.mCost_Mana + " MP to use " + ab.getName() + ".");
    }
    /// <summary>
    /// Short and long forms differ only in the red wrapper and in whether the ability name is
    /// coloured.
    /// </summary>
    public static string ABILITY_CANTUSE_ON_MOUNT(cAbilityData ab, bool shortVersion)
    {
        if (!shortVersion)
            return "You cannot use " + ab.getName_WithColor() + " whilst riding a mount.";
        else
            return cTextCol.red("You cannot use " + ab.getName() + " whilst riding a mount.");
    }

    /// <summary>
    /// Used when a status from the ability cannot be added. The text names only the ability, not
    /// the status.
    /// </summary>
    public static string ABILITY_CANTUSE_ALREADY_HAS_STATUS(cAbilityData ab, bool shortVersion)
    {
        if (!shortVersion)
            return "Cannot add status from " + ab.getName_WithColor() + ".";
        else
            return cTextCol.red("Cannot add status from " + ab.getName() + ".");
    }

    /// <summary>
    /// The short form drops the ability name entirely and shows only the red "No target found!".
    /// </summary>
    public static string ABILITY_CANTUSE_NO_TARGET(cAbilityData ab, bool shortVersion)
    {
        if (!shortVersion)
            return "Cannot perform " + ab.getName_WithColor() + " - No target found!";
        else
            return cTextCol.red("No target found!");
    }
    /// <summary>
    /// A generic refusal worded like the mount and busy messages above, with the same long and
    /// short split.
    /// </summary>
    public static string ABILITY_CANTUSE_CANT_DO_ACTION(cAbilityData ab, bool shortVersion)
    {
        if (!shortVersion)
            return "Cannot perform " + ab.getName_WithColor() + " at the moment.";
        else
            return cTextCol.red("Cannot perform " + ab.getName() + " at the moment.");
    }
    /// <summary>
    /// Same as the MP message but uses the stamina cost, also truncated to an int.
    /// </summary>
    public static string ABILITY_CANTUSE_NOTENOUGHSP(cAbilityData ab, bool shortVersion)
    {
        if (!shortVersion)
            return "Cannot use ability!\n\nYou dont have enough SP! You need " + (int)ab.mCost_Stamina + " SP to use " + ab.getName_WithColor() + ".";
        else
            return cTextCol.red("You need " + (int)ab.mCost_Stamina + " SP to use " + ab.getName() + ".");
    }
    /// <summary>
    /// Shares its explanation with ABILITY_CANTUSE_ITSPASSIVE. Only the heading differs, since this
    /// one covers binding rather than using.
    /// </summary>
    public static string ABILITY_CANTBIND_ITSPASSIVE(cAbilityData ab)
    {
        return "Cannot bind ability!\n\n" + ab.getName_WithColor() + " is a passive ability and the effects are already permanently applied to your character.";
    }
    /// <summary>
    /// Shown when a locked ability is bound; the text covers both abilities and spells.
    /// </summary>
    public static string ABILITY_CANTBIND_ITSLOCKED(cAbilityData ab)
    {
        return "Cannot bind ability/spell!\n\n" + ab.getName_WithColor() + " is locked, try to unlock this first";
    }

    /// <summary>
    /// Sets the dialog title through ref before building the body. The coins needed come from the
    /// ability and the coins available from the caller, and both are turned to text and coloured
    /// blue.
    /// </summary>
    public static string ability_RequestUnlockMessage(cAbilityData ab, int playerCoinsIn, ref string titleIn)
    {
        titleIn = "Unlock Ability";
        return "Unlock " + ab.getName_WithColor() + " for " + cTextCol.blue("" + ab.getAbilityCoinsRequired()) + " Ability Coins?\n\nAbility Coins available: " + cTextCol.blue("" + playerCoinsIn);
    }

    /// <summary>
    /// Always outputs the title "Cast type" and a null body string. The targeting data passed in is
    /// not read here.
    /// </summary>
    public static void ability_CastType(cAbilityTargetingData t, out string stringIn, out string title)
    {
        title = "Cast type";
        stringIn = null;
    }



    public static string ABILITY_COOLDOWN = "Cooldown";
    public static string ABILITY_COST = "Cost";
    public static string ABILITY_LOCKED = "Locked!";
    public static string ABILITY_ACTIVE = "Active";

    /// <summary>
    /// Passed by ref to the ref overload of action_GetDescription. Its value is empty, so status
    /// actions skip the probability line. None of the methods here assign to the ref parameter, so
    /// it keeps its empty value.
    /// </summary>
    private static string ACTION_EMPTYSTRING = "";

    /// <summary>
    /// A convenience overload for callers with no chance wording. It forwards the shared empty
    /// string.
    /// </summary>
    public static string action_GetDescription(cAction a, bool isReward = false)
    {
        return action_GetDescription(a, ref ACTION_EMPTYSTRING, isReward);
    }

    /// <summary>
    /// Follows one link of an action's child chain. Each child is described on a new line through
    /// the full describer, which calls back here, so a chain of any length is listed one line per
    /// action. The caller's chance string is passed down, but isReward is always false for
    /// children.
    /// </summary>
    private static string action_GetChildDescription(cAction a, ref string chanceStringIn)
    {
        if (a.mChildAction != null)
            return "\n" + action_GetDescription(a.mChildAction, ref chanceStringIn, false);

        return "";
    }

    /// <summary>
    /// Turns an action into display text by branching on mActionIndex. A null action gives an empty
    /// string. Unlisted indices fall through to "Action N NOT DEF", where N is the index. Only the
    /// HP, MP, give-status and cure-status branches append the child chain; the other branches
    /// return their own text alone.
    /// </summary>
    public static string action_GetDescription(cAction a, ref string chanceStringIn, bool isReward = false)
    {
        if (a == null)
            return "";

        // Flat HP change. A value above zero is shown green with a "+" added. Zero or below is
        // shown red with only the number's own sign. For example, 25.9 gives a green "+25" then "
        // HP", and -10 gives a red "-10" then " HP".
        if (a.mActionIndex == 564)
        {
            if (a.mCustomFloat1 > 0f)
                return cTextCol.green("+" + (int)a.mCustomFloat1) + " HP" + action_GetChildDescription(a, ref chanceStringIn);
            else
                return cTextCol.red("" + (int)a.mCustomFloat1) + " HP" + action_GetChildDescription(a, ref chanceStringIn);
        }
        else if (a.mActionIndex == 565)
        {
            // Percentage HP change. The fraction is scaled by 100 and truncated, so 0.25 shows as
            // "+25% HP" and -0.5 as "-50% HP".
            if (a.mCustomFloat1 > 0f)
                return cTextCol.green("+" + (int)(a.mCustomFloat1 * 100f)) + "% HP" + action_GetChildDescription(a, ref chanceStringIn);
            else
                return cTextCol.red("" + (int)(a.mCustomFloat1 * 100f)) + "% HP" + action_GetChildDescription(a, ref chanceStringIn);
        }
        else if (a.mActionIndex == 567)
        {
            // Flat MP change, using the same sign rule as HP but coloured blue instead of green
            // when the value is positive.
            if (a.mCustomFloat1 > 0f)
                return cTextCol.blue("+" + (int)a.mCustomFloat1) + " MP" + action_GetChildDescription(a, ref chanceStringIn);
            else
                return cTextCol.red("" + (int)a.mCustomFloat1) + " MP" + action_GetChildDescription(a, ref chanceStringIn);
        }
        else if (a.mActionIndex == 568)
        {
            // Percentage MP change, scaled and truncated the same way as the HP percentage.
            if (a.mCustomFloat1 > 0f)
                return cTextCol.blue("+" + (int)(a.mCustomFloat1 * 100f)) + "% MP" + action_GetChildDescription(a, ref chanceStringIn);
            else
                return cTextCol.red("" + (int)(a.mCustomFloat1 * 100f)) + "% MP" + action_GetChildDescription(a, ref chanceStringIn);
        }
        else if (a.mActionIndex == 556)
        {
            // The amount is truncated, formatted by cUtil, and coloured gold as a whole line. No
            // child chain is added.
            return cTextCol.gold(cUtil.intToFormattedString((int)a.mCustomFloat1) + " Experience points");
        }
        else if (a.mActionIndex == 557)
        {
            // The skill name is looked up safely from mCustomInt1. In reward layout it goes on its
            // own line under the amount; otherwise the parts are separated by a space.
            if (isReward)
                return cUtil.intToFormattedString((int)a.mCustomFloat1) + "\n" + DBSkill.getNameSafe(a.mCustomInt1) + " Experience points";
            else
                return cUtil.intToFormattedString((int)a.mCustomFloat1) + " " + DBSkill.getNameSafe(a.mCustomInt1) + " Experience points";
        }
        else if (a.mActionIndex == 800)
        {
            // Give-status action. mCustomInt1 selects the status and mCustomFloat1 its
            // effectiveness as a fraction.
            cStatusData status = DBStatus.getSafe(a.mCustomInt1);
            if (status != null)
            {
                // The probability line is shown only when the caller supplies chance wording. For
                // example, mProbability_ 0.3 with "Chance on hit" gives "30% Chance on hit", and
                // mCustomFloat1 0.75 gives "75% Effectiveness".
                if (chanceStringIn != "")
                    return "Give status:\n" + status.mLanguage.getName_WithColor() + "\n" + (int)(a.mProbability_ * 100f) + "% " + chanceStringIn + "\n" + (int)(a.mCustomFloat1 * 100f) + "% Effectiveness" + action_GetChildDescription(a, ref chanceStringIn);
                else
                    return "Give status:\n" + status.mLanguage.getName_WithColor() + "\n" + (int)(a.mCustomFloat1 * 100f) + "% Effectiveness" + action_GetChildDescription(a, ref chanceStringIn);
            }

            // If the status lookup returns null, a marker is returned and the child chain is still
            // described.
            return "NULL STATUS!" + action_GetChildDescription(a, ref chanceStringIn);
        }
        else if (a.mActionIndex == 802)
        {
            // Cure-status action. Only the status name is shown; no probability or amount is
            // included.
            cStatusData status = DBStatus.getSafe(a.mCustomInt1);
            if (status != null)
                return "Cure status:\n" + status.mLanguage.getName_WithColor() + action_GetChildDescription(a, ref chanceStringIn);

            return "NULL STATUS!" + action_GetChildDescription(a, ref chanceStringIn);
        }
        else if (a.mActionIndex == 575)
        {
            // Indexes the attribute array directly with mCustomInt1. Any value outside 0 to 4
            // throws IndexOutOfRangeException.
            return "Give +1 " + ATTRIBUTE_NAME_LONG_COL_QUOTES[a.mCustomInt1] + " to a creature";
        }
        else if (a.mActionIndex == 576)
        {
            return "Morph a creature back to level 1, retaining some of their stats. Multiple morphs make a creature stronger every time.";
        }
        else if (a.mActionIndex == 601)
        {
            return cTextCol.gold("Teleport back to your " + BLOODSPAWNNAME);
        }
        else if (a.mActionIndex == 602)
        {
            // The perma-death setting is read when the text is built, so the description follows
            // the mode of the current game.
            if (cGameSettings.MODE_PERMADEATH)
                return cTextCol.red("This item is useless in Perma-Death Mode!");
            else
                return cTextCol.gold("Upon death, you can use one of these special beans to respawn at your current location!");
        }
        else if (a.mActionIndex == 555)
        {
            return "Create a portal back to your " + BLOODSPAWNNAME + ", also allowing you to return back to your current position.";
        }
        else if (a.mActionIndex == 603)
        {
            // Shows mCustomInt2 as the count and mCustomInt1 as the attribute index, which is not
            // range-checked. The word "point" stays singular for any count.
            return "Receive x" + a.mCustomInt2 + " " + ATTRIBUTE_NAME_LONG_COL[a.mCustomInt1] + " attribute point";
        }
        else if (a.mActionIndex == 740)
        {
            return "Read";
        }

        // Reached by every index not handled above, so a new action type shows its number until a
        // branch is added for it.
        return "Action " + a.mActionIndex + " NOT DEF";
    }

    /// <summary>
    /// Short, recipe-style description. Only the give-status index is handled. Probability and
    /// effectiveness are left out, and a non-empty chance string only changes the capital letter of
    /// "Hit".
    /// </summary>
    public static string action_GetDescription_AsRecipe(cAction a, ref string chanceStringIn)
    {
        if (a == null)
            return "";

        if (a.mActionIndex == 800)
        {
            cStatusData status = DBStatus.getSafe(a.mCustomInt1);
            if (status != null)
            {
                if (chanceStringIn != "")
                    return "On hit: " + status.mLanguage.getName_WithColor();
                else
                    return "On Hit: " + status.mLanguage.getName_WithColor();
            }

            // A missing status still lists any chained actions, using the full-form describer.
            return "NULL STATUS!" + action_GetChildDescription(a, ref chanceStringIn);
        }

        // Every action index other than give-status gets this marker in recipe form.
        return "Action " + a.mActionIndex + " NOT DEF";
    }

    public static string ATTRIBUTE_GAINED = "Attribute gained";
    /// <summary>
    /// All the attribute arrays share one order: Strength, Dexterity, Endurance, Intelligence,
    /// Wisdom. Index 0 to 4 means the same attribute in each of them.
    /// </summary>
    public static string[] ATTRIBUTE_NAME_SHORT = new string[]{
    "Str",
        "Dex",
        "End",
        "Int",
        "Wis"
    };
    public static string[] ATTRIBUTE_NAME_LONG_NOCOL = new string[]{
        "Strength",
        "Dexterity",
        "Endurance",
        "Intelligence",
        "Wisdom"
    };
    public static string[] ATTRIBUTE_NAME_LONG_COL = new string[]{
        cTextCol.attribute_Str("Strength"),
        cTextCol.attribute_Dex("Dexterity"),
        cTextCol.attribute_End("Endurance"),
        cTextCol.attribute_Itl("Intelligence"),
        cTextCol.attribute_Wis("Wisdom")
    };
    /// <summary>
    /// The quoted and coloured form is the one used when attribute names are built into sentences
    /// by this class's methods.
    /// </summary>
    public static string[] ATTRIBUTE_NAME_LONG_COL_QUOTES = new string[]{
        cTextCol.attribute_Str("'Strength'"),
        cTextCol.attribute_Dex("'Dexterity'"),
        cTextCol.attribute_End("'Endurance'"),
        cTextCol.attribute_Itl("'Intelligence'"),
        cTextCol.attribute_Wis("'Wisdom'")
    };
    /// <summary>
    /// Descriptions with the same index order as the name arrays. Some embed coloured keywords,
    /// built once at start-up.
    /// </summary>
    public static string[] ATTRIBUTE_DESCRIPTION = new string[]{
        "Increases your physical attack damage with most melee weapons and contributes to a small amount of maximum "+cTextCol.green("Health")+".",
        "Increases your physical attack damage with daggers, bows and crossbows, increases movement speed, and governs the "+cTextCol.pinkStamina("Stealth")+" ability.",
        "Largely increases your maximum "+cTextCol.green("Health")+" and maximum Stamina.",
        "Increases your magical attack damage and restoration spell potency.",
        "Largely increases your maximum "+cTextCol.blue("Mana")+" and increases attack with magical staves.",
    };
    /// <summary>
    /// The Endurance slot is null, so any reader of this array has to check for null before using
    /// an entry.
    /// </summary>
    public static string[] ATTRIBUTE_DESCRIPTION_PART2_CANBENULL = new string[]{
        "Allows you to equip higher-level large "+cTextCol.green("Melee Weapons")+".",
        "Allows you to equip higher-level "+cTextCol.gold("Daggers")+", "+cTextCol.gold("Bows")+" and "+cTextCol.gold("Crossbows")+".",
        null,
        "Also increases effectiveness of "+cTextCol.gold("Crafting")+".",
        "Allows you to equip higher-level "+cTextCol.gold("Magical Staves")+"."
    };

    /// <summary>
    /// A plural wording is used only above 1, so 0 and 1 both read as "point". For example, (0, 3)
    /// gives "Gained 3 'Strength' points". The attribute index is not range-checked.
    /// </summary>
    public static string attribute_GetTextFromGain(int attributeTypeIn, int pointQuantityIn)
    {
        if (pointQuantityIn > 1)
            return "Gained " + pointQuantityIn + " " + ATTRIBUTE_NAME_LONG_COL_QUOTES[attributeTypeIn] + " points";
        else
            return "Gained " + pointQuantityIn + " " + ATTRIBUTE_NAME_LONG_COL_QUOTES[attributeTypeIn] + " point";
    }



    public static string BUFF_UNIQUEBUFFS = "Unique";
    public static string BUFF_NEEDSIDENTIFYING = "Unidentified";
    /// <summary>
    /// Passed by ref as the chance wording for on-hit actions. In the full description it makes
    /// give-status actions show their probability line. None of the methods here reassign it.
    /// </summary>
    public static string BUFF_CHANCESTRING_ONHIT = "Chance on hit";

    /// <summary>
    /// Short buff labels for recipe views, chosen by buffIndex. Indices 6 to 9 name an element
    /// through the bounds-checked element lookup. Index 14 is handled only when an on-hit action
    /// exists and is then described in recipe form. Any other index, and 14 with a null action,
    /// falls through to the marker below.
    /// </summary>
    public static string buff_GetName_AsRecipe(int buffIndex, int elementIndex, cAction buffType_OnHitAction)
    {
        if (buffIndex == 3)
            return "Movement speed bonus";
        else if (buffIndex == 4)
            return "Health bonus";
        else if (buffIndex == 6)
            return element_GetSafe_WithColor(elementIndex) + " attack +";
        else if (buffIndex == 7)
            return element_GetSafe_WithColor(elementIndex) + " defence +";
        else if (buffIndex == 8)
            return element_GetSafe_WithColor(elementIndex) + " attack +%";
        else if (buffIndex == 9)
            return element_GetSafe_WithColor(elementIndex) + " defence +%";
        else if (buffIndex == 10)
            return "Exp gain bonus";
        else if (buffIndex == 11)
            return "Skill exp gain bonus";
        else if (buffIndex == 14 && buffType_OnHitAction != null)
            return action_GetDescription_AsRecipe(buffType_OnHitAction, ref BUFF_CHANCESTRING_ONHIT);
        else if (buffIndex == 15)
            return "Spell attack bonus";
        else if (buffIndex == 16)
            return "Crafting bonus";
        else if (buffIndex == 17)
            return "Shadow Kill";

        // The marker begins with "Action" although it reports a buff index.
        return "Action " + buffIndex + " NOT DEF";
    }

    /// <summary>
    /// Full buff text for item views, chosen by b.mType. Percentage types scale mAmount by 100 and
    /// pass it to cUtil.floatToString2DP. Flat element attack and defence (types 6 and 7) truncate
    /// mAmount to an int. Type 14 with an on-hit action uses the full action describer with the
    /// on-hit chance wording, so a status action shows its probability line. A null buff gives an
    /// empty string.
    /// </summary>
    public static string buff_GetDescription(cBuff b)
    {
        if (b == null)
            return "";

        // For example, mAmount 0.15 is scaled to 15 before formatting. The movement speed line has
        // no "+" before its number, unlike the other percentage lines.
        if (b.mType == 3)
            return "Movement speed: " + cUtil.floatToString2DP(b.mAmount * 100f) + "%";
        else if (b.mType == 4)
            return "Health: +" + cUtil.floatToString2DP(b.mAmount * 100f) + "%";
        else if (b.mType == 6)
            return element_GetSafe_WithColor(b.mCustomInt1) + " attack: " + (int)b.mAmount;
        else if (b.mType == 7)
            return element_GetSafe_WithColor(b.mCustomInt1) + " defence: " + (int)b.mAmount;
        else if (b.mType == 8)
            return element_GetSafe_WithColor(b.mCustomInt1) + " attack: +" + cUtil.floatToString2DP(b.mAmount * 100f) + "%";
        else if (b.mType == 9)
            return element_GetSafe_WithColor(b.mCustomInt1) + " defence: +" + cUtil.floatToString2DP(b.mAmount * 100f) + "%";
        else if (b.mType == 10)
            return cTextCol.gold("Exp Gain") + " +" + cUtil.floatToString2DP(b.mAmount * 100f) + "%";
        else if (b.mType == 11)
            return cTextCol.skillName("Skill Exp Gain") + " +" + cUtil.floatToString2DP(b.mAmount * 100f) + "%";
        else if (b.mType == 14 && b.mActionOnHit != null)
            return action_GetDescription(b.mActionOnHit, ref BUFF_CHANCESTRING_ONHIT, false);
        else if (b.mType == 15)
            return "Spell attack +" + cUtil.floatToString2DP(b.mAmount * 100f) + "%";
        else if (b.mType == 16)
            return "Craft success rate +" + cUtil.floatToString2DP(b.mAmount * 100f) + "%";
        else if (b.mType == 17)
            return "Allows you to hit friendly characters.";

        // Reached by any unlisted type, and by type 14 when no on-hit action is set.
        return "Action " + b.mType + " NOT DEF";
    }

    /// <summary>
    /// The card game's name entry. The strings below are built from it during static
    /// initialisation, so this field must stay above them.
    /// </summary>
    public static cLanguageContainer CARDGAME_NAME = lang("Fyued","",cTextCol.gold("Fyued"));
    /// <summary>
    /// Built once at start-up from the coloured name, so later changes to CARDGAME_NAME are not
    /// reflected here.
    /// </summary>
    public static string CARDGAME_PLAY_INTERACTION = "Play "+CARDGAME_NAME.getName_WithColor();
    public static string CARDGAME_CANNOT_PLAY2PLAYERMODE = "No second player detected!\n\nEnter 2 player mode to play "+CARDGAME_NAME.getName_WithColor()+" together.";
    /// <summary>
    /// Uses the plain mName rather than the coloured form, unlike the two lines above.
    /// </summary>
    public static string CARDGAME_QUIT_FROMPREGAME = "Are you sure you want to quit playing " + CARDGAME_NAME.mName + "?";
    /// <summary>
    /// Sets the dialog title through the out parameter and returns the fixed forfeit warning.
    /// </summary>
    public static string CARDGAME_FORFEIT(out string title)
    {
        title = "Forfeit game";
        return "Quitting now will forfeit your game and you will lose a card to the opponent.\n\nAre you sure you want to forfeit and quit?";
    }
    public static string CARDGAME_QUIT_TITLE = "Quit "+CARDGAME_NAME.mName;
    public static string CARDGAME_CLOSEBUTTON_INGAME = "Quit";
    public static string CARDGAME_CLOSEBUTTON_FROMPLAYERMENU = "Close";
    public static string CARDGAME_GOES_FIRST = " goes first!";
    public static string CARDGAME_HAS_WON = " has won!";
    public static string CARDGAME_DRAW = "Draw!";
    public static string CARDGAME_SCORE = "Score: ";
    public static string CARDGAME_CHOOSEACARD = "Choose a card from the opponent's hand as your reward!";
    /// <summary>
    /// Builds the text for an AI player's chosen reward card, using the card's name with rarity,
    /// colour and quotes.
    /// </summary>
    public static string CARDGAME_CHOOSEACARD_AI_CHOSE(cCardGamePlayer p, cCardData card)
    {
        return p.getName()+" has chosen "+card.getName_WithRarity_ColorAndQuotes()+" as their reward!";
    }
    public static string CARDGAME_TAKEACARD_CANNOT_YOUROWNDECK = "Please choose a card from the opponent's deck!";
    public static string CARDGAME_TAKEACARD_CANNOT_DIDNTFLIP = "Cannot take card!\nThis card ended up as the opponent's colour!";
    /// <summary>
    /// An optional orange line is placed first when the card used to belong to the player. The rest
    /// depends on how many the player already owns: 0 or fewer asks about a card missing from the
    /// collection, and any higher count is shown formatted, such as "x3".
    /// </summary>
    public static string CARDGAME_CHOOSEACARD_PLAYER_CHOSE(cCardGamePlayer p, cCardData card, int quantityOwned, bool originallyBelongedToPlayer, bool isAnNPCUniqueCard)
    {
        string bonus = "";
        if(originallyBelongedToPlayer)
        {
            bonus += cTextCol.goldOrange("This card once belonged to you!\n");
        }
        if (quantityOwned <= 0)
        {
            return bonus + "You have chosen " + card.getName_WithRarity_ColorAndQuotes() + ".\nYou need this card for your collection!\n\nAre you sure you want to take this card?";
        }
        else
        {
            return bonus+"You have chosen " + card.getName_WithRarity_ColorAndQuotes() + ".\nYou already own x" + cUtil.intToFormattedString(quantityOwned) + " of these!\n\nAre you sure you want to take this card?";
        }
    }
    /// <summary>
    /// Worded from the taker's side. If the taker is AI, the human has lost the card; otherwise the
    /// human took it.
    /// </summary>
    public static string CARDGAME_CHOOSEACARD_COMPLETE(cCardGamePlayer p, cCardData card)
    {
        if (p.isAI())
            return "You have lost " + card.getName_WithRarity_ColorAndQuotes() + "!\nYou may be able to win this back...";
        else
        {
            // In two-player mode the taker is named, since "You" would not say which player took
            // the card. The flag is read when the message is built.
            if (cPlayer.m2PlayerModeActive)
                return p.getName() + " has taken " + card.getName_WithRarity_ColorAndQuotes() + "!";
            else
                return "You have taken "+card.getName_WithRarity_ColorAndQuotes()+"!";
        }
    }
    /// <summary>
    /// Names the losing player in the rematch question; the name goes on a line of its own.
    /// </summary>
    public static string CARDGAME_REMATCH(cCardGamePlayer loser)
    {
        return "Would you like to play a rematch against\n"+ loser.getName() + "?";
    }

    /// <summary>
    /// Sets the title from the plain card game name and names the player lacking cards. The
    /// settlement name comes from DBPOITQ each time this runs.
    /// </summary>
    public static string CARDGAME_NOTENOUGHCARDS(cCardGamePlayer problematicPlayer, out string title)
    {
        title = "Quitting "+CARDGAME_NAME.mName;
        return problematicPlayer.getName() + " does not have enough cards to play!\n\nYou may be able to get more cards from people within " + DBPOITQ.rSettlement_Ashwick.getNameForDialogue() + ".";
    }

    public static string CARDGAME_CARDSELECTION_PICKACARD = cTextCol.grey("<Pick a card>");

    /// <summary>
    /// Card detail block. A null element shows "None", the tier total is fixed at 3, and a negative
    /// in-play count leaves out the "In Play" line. For example, tiers 2 with in-play -1 gives
    /// "Tiers found: 2/3" and the owned count, with no in-play line.
    /// </summary>
    public static string CARDGAME_CARDSELECTION_CARDINFO_GETSTATS(cCardData c, cCardInventory_Player ci, int tiersFound, int totalInPlay_Minus1IfNotInPlay)
    {
        return "Element: " + (c.mElement != null ? c.mElement.mLanguage.getName_WithColor() : "None") + "\nTiers found: " + tiersFound + "/" + 3 + "\nOwned: x" + ci.getQuantityOwned(c) + (totalInPlay_Minus1IfNotInPlay >= 0 ? "\nIn Play: x" + totalInPlay_Minus1IfNotInPlay : "");
    }
    public static string CARDGAME_DECKSELECTION_CLICKTOASSIGN = "<Click to assign current selection to deck preset>";
    public static string CARDGAME_DECKSELECTION_CANNOTASSIGNDECK = "Cannot assign current card selection to deck preset!\n\nChoose some cards first!";
    public static string CARDGAME_CARDSELECTION_MAINTITLE(cCardGamePlayer p)
    {
        return "Choosing cards for: "+p.getName();
    }
    public static string CARDGAME_CARDSELECTION_MAINTITLE_FROMPLAYERMENU(cPlayerData p)
    {
        return p.mPlayerName + " card inventory";
    }
    /// <summary>
    /// Menu button captions for ids 1 to 5; any other id returns a marker that includes the id. The
    /// two-player caption uses the coloured game name and a line break.
    /// </summary>
    public static string CARDGAME_CARDSELECTION_MENUPANEL_BUTTONNAME(int idIn)
    {
        if (idIn == 1)
            return "Pick cards";
        else if (idIn == 2)
            return "Deck presets";
        else if (idIn == 3)
            return "Pick random";

        else if (idIn == 4)
            return "Play "+CARDGAME_NAME.mNameWithColor+"\n2 Player";
        else if (idIn == 5)
            return "Tutorial";

        return "NULL ID ="+idIn;
    }
    /// <summary>
    /// A null inventory gives an empty string; otherwise it shows games played and games won, each
    /// value on its own line under its label.
    /// </summary>
    public static string CARDGAME_CARDSELECTION_MENUPANEL_GETPLAYERSTATS(cCardInventory_Player ci)
    {
        if (ci != null)
        {
            return "Total games:\n" + ci.mStat_NumberOfGamesPlayed + "\nGames won:\n" + ci.mStat_TotalGamesWon;
        }
        else
            return "";
    }

    /// <summary>
    /// Sets the title through the out parameter and returns the prompt text for entering a command.
    /// </summary>
    public static string COMMAND_PROMPT_DESCRIPTION(out string title)
    {
        title = "Command";
        return "Please enter a game command:";
    }
    public static string COMMAND_WRONG_STATE_NEEDTOBEINGAME = "You need to be in Game for this command to work!";

    /// <summary>
    /// The companion's player name is shown in gold and inside single quotes.
    /// </summary>
    public static string COMPANION_SWITCH_SUCCESS(cEntity eIn)
    {
        return "Switched to '"+cTextCol.gold(eIn.mPlayerData.mPlayerName)+"'";
    }
    public static string COMPANION_SWITCH_CANNOT = "Cannot switch to any other characters!";
    public static string COMPANION_SWITCH_CANNOT_OCCUPIED = "Companion character is currently occupied!";
    public static string COMPANION_PLAYERMNEU_NOTUNLOCKEDYET = "No companion has been unlocked yet.\n\nFind a companion to activate this menu.";
    public static string COMPANION_STATUS_HEADER = "Character status:";
    /// <summary>
    /// Each result begins with a newline and gives one companion's name and state. For a companion
    /// active in the party, control by sourcePlayer is checked first, so a controlled companion
    /// reads "Controlling" even if its dead flag is set.
    /// </summary>
    public static string COMPANION_STATUS(cEntity e, cPlayer sourcePlayer)
    {
        if (e.mPlayerData.mPlayerState == cPlayerData.STATE_ACTIVE_IN_PARTY)
        {
            if(e.mControlledByPlayer == sourcePlayer)
                return "\n"+e.mPlayerData.mPlayerName+": "+cTextCol.gold("Controlling");
            else
            {
                if (!e.mIsDead)
                    return "\n" + e.mPlayerData.mPlayerName + ": " + cTextCol.green("Alive");
                else
                    return "\n" + e.mPlayerData.mPlayerName + ": " + cTextCol.red("Dead");
            }

        }
        else
        {
            // Outside the party, death is checked before the waiting state. Any other state reads
            // "Inactive".
            if(e.mIsDead)
                return "\n" + e.mPlayerData.mPlayerName + ": " + cTextCol.red("Dead");
            else if (e.mPlayerData.mPlayerState == cPlayerData.STATE_WAITING_ON_MAP)
                return "\n" + e.mPlayerData.mPlayerName + ": Waiting";
            else
                return "\n" + e.mPlayerData.mPlayerName + ": Inactive";
        }
            

    }
    /// <summary>
    /// Wraps the whole sentence in green, including the revived companion's name.
    /// </summary>
    public static string companion_Revived(cPlayerData p)
    {
        return cTextCol.green(p.mPlayerName+" has been revived!");
    }

    /// <summary>
    /// The const strings here are compile-time constants, usable anywhere a constant is required.
    /// The static ones can be built from cTextCol calls during class initialisation.
    /// </summary>
    public const string CRAFT_INGREDIENT = "Ingredient";
    public const string CRAFT_ENCHANTMENT_GEMSAVAILABLE = "Enchantment Gems: ";
    public const string CRAFT_ENCHANTMENT_CANNOTADDEQUIPMENT_NOFREESLOTS = "Cannot enchant this item, as it has no enchantment slots available!";
    public const string CRAFT_ENCHANTMENT_CANNOTADDEQUIPMENT_INVALIDITEM = "Cannot use this item during enchantment, please use Power Gems or Equipment items!";
    public const string CRAFT_ENCHANTMENT_HELP = "Place a weapon or piece of equipment here that you want to enchant with Power Gems";
    public const string CRAFT_ENCHANTMENT_HELP_POWERGEM = "Place Power Gems in these slots to apply to the equipment.";
    public static string CRAFT_RECIPE_POWERUPGEM_CANBEAPPLIEDTO = "Can be applied to:";
    public static string CRAFT_RECIPE_POWERUPGEM_APPLYTO_WEAPON_ONLY = "Weapon only";
    public static string CRAFT_RECIPE_POWERUPGEM_APPLYTO_ARMOUR_ONLY = "Armour only";
    public static string CRAFT_RECIPE_POWERUPGEM_APPLYTO_WEAPON = "Weapon";
    public static string CRAFT_RECIPE_POWERUPGEM_APPLYTO_ARMOUR = "Armour";
    public const string CRAFT_ENCHANTMENT_ERROR_NOTSELECTEDENCHANTITEM = "Cannot enchant - no target item selected! Please select a piece of equipment to enchant!";
    public const string CRAFT_ENCHANTMENT_ERROR_NOTSELECTEDGEMS = "Cannot enchant - no Power Gems selected! Please add 1 or more Power Gems!";
    public const string CRAFT_ENCHANTMENT_ERROR_TARGETITEMFULL = "Cannot enchant - no empty buff slots on target item! Please choose a different piece of equipment that has available buff slots to enchant.";
    /// <summary>
    /// Sets a "Warning" title and names how many gems will be used, i.e. the number of free slots
    /// passed in.
    /// </summary>
    public static string CRAFT_ENCHANTMENT_WARNING_TOOMANYGEMS(int totalFreeSlots, out string title)
    {
        title = "Warning";
        return "Warning - You have too many Power Gems selected! Only the first "+totalFreeSlots+" Power gems will be applied.\nDo you wish to proceed with the enchantment?";
    }
    public static string CRAFT_ERROR_PLEASECHOOSEQUANTITY = "Please choose a quantity to craft!";
    public static string CRAFT_ERROR_REQUIRED = "required";
    public static string CRAFT_ERROR_DONTHAVEENOUGHITEMSGENERIC = "You don't have enough items to make this! Please try again!";
    public const string CRAFT_ENCHANTING = "Enchanting";
    public const string CRAFT_ENCHANTMENTDOING_TITLE = "Enchanting";
    public const string CRAFT_ENCHANTMENTDOING = "Imbuing the item with the selected Power Gems...";
    public const string CRAFT_ENCHANTMENTCOMPLETE = "Enchanting complete!";
    /// <summary>
    /// Each crafting station has a window title, a start-button word, an action-button word and
    /// three gauge labels for low, middle and high readings.
    /// </summary>
    public static string CRAFT_MINIGAME_PROGRESS = "Progress";
    public static string CRAFT_WINDOWTITLE_ALCHEMY = "Alchemy";
    public static string CRAFT_STARTBUTTON_ALCHEMY = "Alchemize";
    public static string CRAFT_MINIGAME_ALCHEMY_ACTIONBUTTON = "Spin";
    public static string CRAFT_MINIGAME_ALCHEMY_LOW = "Slow";
    public static string CRAFT_MINIGAME_ALCHEMY_MID = "Good";
    public static string CRAFT_MINIGAME_ALCHEMY_HIGH = "Fast";


    public static string CRAFT_WINDOWTITLE_ARMOURSMITH = "Armour Craft";
    public static string CRAFT_STARTBUTTON_ARMOURSMITH = "Craft";
    public static string CRAFT_MINIGAME_ARMOURSMITH_ACTIONBUTTON = "Hammer";
    /// <summary>
    /// The armour smith's low and high labels are empty strings, so only the middle reading has a
    /// caption.
    /// </summary>
    public static string CRAFT_MINIGAME_ARMOURSMITH_LOW = "";
    public static string CRAFT_MINIGAME_ARMOURSMITH_MID = "Good";
    public static string CRAFT_MINIGAME_ARMOURSMITH_HIGH = "";

    public static string CRAFT_WINDOWTITLE_COOKING = "Cooking";
    public static string CRAFT_STARTBUTTON_COOKING = "Cook";
    public static string CRAFT_MINIGAME_COOKING_ACTIONBUTTON = "Heat";
    public static string CRAFT_MINIGAME_COOKING_LOW = "Cold";
    public static string CRAFT_MINIGAME_COOKING_MID = "Good";
    public static string CRAFT_MINIGAME_COOKING_HIGH = "Burn";

    public static string CRAFT_WINDOWTITLE_JEWELCRAFT = "Jewel Craft";
    public static string CRAFT_STARTBUTTON_JEWELCRAFT = "Create";
    public static string CRAFT_MINIGAME_JEWELCRAFT_ACTIONBUTTON = "Poke";
    public static string CRAFT_MINIGAME_JEWELCRAFT_LOW = "Cold";
    public static string CRAFT_MINIGAME_JEWELCRAFT_MID = "Good";
    public static string CRAFT_MINIGAME_JEWELCRAFT_HIGH = "Hot";


    public static string CRAFT_WINDOWTITLE_SMELTING = "Smelting";
    public static string CRAFT_STARTBUTTON_SMELTING = "Smelt";
    public static string CRAFT_MINIGAME_SMELTING_ACTIONBUTTON = "Blow";
    public static string CRAFT_MINIGAME_SMELTING_LOW = "Cold";
    public static string CRAFT_MINIGAME_SMELTING_MID = "Good";
    public static string CRAFT_MINIGAME_SMELTING_HIGH = "Hot";


    public static string CRAFT_WINDOWTITLE_WEAPONSMITH = "Weapon Smith";
    public static string CRAFT_STARTBUTTON_WEAPONSMITH = "Create";
    public static string CRAFT_MINIGAME_WEAPONSMITH_ACTIONBUTTON = "Hammer";
    public static string CRAFT_MINIGAME_WEAPONSMITH_LOW = "Cold";
    public static string CRAFT_MINIGAME_WEAPONSMITH_MID = "Good";
    public static string CRAFT_MINIGAME_WEAPONSMITH_HIGH = "Hot";


    public static string CRAFT_WINDOWTITLE_MAGICWEAVING = "Magic Weaving";
    public static string CRAFT_STARTBUTTON_MAGICWEAVING = "Craft";
    public static string CRAFT_MINIGAME_MAGICWEAVING_ACTIONBUTTON = "Weave";
    public static string CRAFT_MINIGAME_MAGICWEAVING_LOW = "Slow";
    public static string CRAFT_MINIGAME_MAGICWEAVING_MID = "Good";
    public static string CRAFT_MINIGAME_MAGICWEAVING_HIGH = "Fast";



    /// <summary>
    /// The static field is coloured red at start-up; the const on the next line is a plain sentence
    /// for an error dialog.
    /// </summary>
    public static string CRAFT_ENCHANTMENT_INCOMPATIBLE = cTextCol.red("Incompatible with current target item!");
    public const string CRAFT_ENCHANTMENT_INCOMPATIBLE_FROMATTEMPT = "These Power Gems are incompatible with current target item!";
    public static string CRAFT_SMARTBOX_ITEM_EFFECTIVEFORRECIPE = "Effective for recipe";
    public static string CRAFT_SMARTBOX_ITEM_INEFFECTIVEFORRECIPE = "Ineffective for recipe";
    public static string CRAFT_SMARTBOX_ITEM_INCOMPATIBLEFORRECIPE = "Incompatible for recipe";

    /// <summary>
    /// The message uses "&lt;br&gt;" tags for line breaks, while many strings above use "\n".
    /// </summary>
    public static string CRAFT_CANNOTSELECTRECIPE_DONTKNOWITYET = "You cannot choose this recipe! <br><br>You do not know how to make it yet!";

    /// <summary>
    /// Maps a craft type index to a category label. Non-buff items get a sub-type on a second line,
    /// split by "&lt;br&gt;". Buff items get only the category. Indices 25 and 100 give the same
    /// text either way, and unlisted indices return a marker.
    /// </summary>
    public static string craft_GetItemCraftDataType(cItemData_CraftData c)
    {
        switch (c.mCraftTypeIndex)
        {
            case 0:
                // For example, index 0 gives "Alchemy<br>(Health)" for a normal ingredient and
                // "Alchemy" for a craft buff.
                return !c.isBuff() ? "Alchemy<br>(Health)" : "Alchemy";
            case 1:
                return !c.isBuff() ? "Alchemy<br>(Mana)" : "Alchemy";
            case 2:
                return !c.isBuff() ? "Alchemy<br>(Power)" : "Alchemy";
            case 3:
                return !c.isBuff() ? "Alchemy<br>(Haste)" : "Alchemy";
            case 4:
                return !c.isBuff() ? "Alchemy<br>(Brain)" : "Alchemy";
            case 5:
                return !c.isBuff() ? "Alchemy<br>(Elixer)" : "Alchemy";
            case 10:
                return !c.isBuff() ? "Alchemy<br>(Tea)" : "Alchemy";
            case 15:
                return !c.isBuff() ? "Alchemy<br>(Creature)" : "Alchemy";
            case 20:
                return !c.isBuff() ? "Alchemy<br>(Swift Wing)" : "Alchemy";
            case 21:
                return !c.isBuff() ? "Alchemy<br>(Portal)" : "Alchemy";
            case 25:
                return "Smithing";
            case 30:
                return !c.isBuff() ? "Jewelery<br>(Soul)" : "Jewelery";
            case 31:
                return !c.isBuff() ? "Jewelery<br>(Knowledge)" : "Jewelery";
            case 32:
                return !c.isBuff() ? "Jewelery<br>(Justice)" : "Jewelery";
            case 100:
                return "Cooking";
        }

        return "Null craft type";
    }

    /// <summary>
    /// cUtil turns the potency into a percentage with two decimals, and this method adds the
    /// "Potency:" label and the percent sign.
    /// </summary>
    public static string craft_GetItemCraftDataPotency(cItemData_CraftData c)
    {
        return "Potency: " + cUtil.floatTo2DecPlace_ThenPercent(c.mPotency) + "%";
    }

    /// <summary>
    /// Describes a craft buff by mCraftBuff: 1 gives a chance of double output, 2 multiplies the
    /// success rate, and 3 gives an elemental buff. Each shows potency through
    /// cUtil.floatToPercentInt. Unlisted values return a marker.
    /// </summary>
    public static string craft_GetItemCraftBuffDescription(cItemData_CraftData c)
    {
        switch (c.mCraftBuff)
        {
            case 1:
                return "Gives a " + cUtil.floatToPercentInt(c.mPotency) + "% chance to get two items per every successful item crafted.<br><br>When crafting, place this into an item slot to use it.";
            case 2:
                return "Multiply your success rate by " + cUtil.floatToPercentInt(c.mPotency) + "%<br><br>When crafting, place this into an item slot to use it.";
            case 3:
                return "Give the resulting item an elemental buff of " + cUtil.floatToPercentInt(c.mPotency) + "%";
        }

        return "Null craft buff";
    }



    public static string CREATURE_EDIT_NAME_TITLE = "Creature Name";
    public static string CREATURE_EDIT_NAME = "Change your creature's name:";
    /// <summary>
    /// The escaped quotes show the two menu names in quotation marks.
    /// </summary>
    public static string CREATURE_CANTUSEITEM_NOCREATURESELECTED_WARN = "Please select a creature using the \"Current Party\" menu or \"Creature Storage\" menu before using creature items!";
    /// <summary>
    /// Uses the creature data's mName, and the whole sentence is coloured red.
    /// </summary>
    public static string creature_CaptureTrapFailed(cEntityData e)
    {
        return cTextCol.red(e.mName +" broke your trap and could not be pacified!");
    }
    public static string creature_CaptureTrapSuccess(cEntityData e)
    {
        return cTextCol.green(e.mName+" has been pacified!");
    }
    /// <summary>
    /// Sets the window title through ref. isFullParty decides whether the text says the creature
    /// went to storage or joined the party.
    /// </summary>
    public static string creature_CapturedFully_AndAddedToParty(cEntity e, ref string windowTitle, bool isFullParty)
    {
        windowTitle = "Creature captured!";
        if (isFullParty)
        {
            return e.getName_CharacterNameIfPossible() + " has been sent to storage as your party is full!<br>You can access this creature from the creature party menu.";
            
        }
        else
        {
            return e.getName_CharacterNameIfPossible() + " has joined your party!<br>You can re-name this creature and manage it in your creature sub-menu";
        }
    }

    /// <summary>
    /// Maps nature codes 0 to 3 to labels. Any other value returns an empty string, so an unknown
    /// nature shows nothing.
    /// </summary>
    public static string creature_Nature(int natureIn)
    {
        if(natureIn == 0)
        {
            return "All-rounder";
        }
        else if (natureIn == 1)
        {
            return "Strong";
        }
        else if (natureIn == 2)
        {
            return "Defensive";
        }
        else if (natureIn == 3)
        {
            return "Clever";
        }

        return "";
    }
    /// <summary>
    /// Reads the party member's current mLevel when called, so the level must already be raised
    /// before this text is built.
    /// </summary>
    public static string creature_LeveledUp(cCreatureParty c)
    {
        return c.mName+" has reached Level " +c.mLevel;
    }

    public static string creature_Died(cCreatureParty c)
    {
        return cTextCol.red(c.mName + " has died!");
    }

    public static string creature_Revived(cCreatureParty c)
    {
        return cTextCol.green(c.mName + " has been revived!");
    }
    /// <summary>
    /// A single fixed message for when all fallen members are revived at once.
    /// </summary>
    public static string creature_Revived_All()
    {
        return cTextCol.green("Fallen party members have been revived!");
    }

    /// <summary>
    /// Sets a title shared with the removal prompt and confirms the move into the party.
    /// </summary>
    public static string creature_AddToPartyConfirmed(cCreatureParty c, ref string titleIn)
    {
        titleIn = "Move Creature";
        return c.mName + " has been added to your current party!";
    }

    /// <summary>
    /// Reads the name from the entity's creature-party data, so that data must be present on the
    /// entity.
    /// </summary>
    public static string creature_RemoveFromParty(cEntity e, ref string titleIn)
    {
        titleIn = "Move Creature";
        return "Are you sure you want to move " + e.mCreaturePartyData.mName + " from your current party into storage?<br><br>You can welcome "+e.mCreaturePartyData.mName+" back to your party at any time";
    }

    /// <summary>
    /// Sets a separate "Delete Creature" title and warns that deletion cannot be undone.
    /// </summary>
    public static string creature_PermaDelete(cCreatureParty c, ref string titleIn)
    {
        titleIn = "Delete Creature";
        return "Are you sure you want to PERMANENTLY DELETE " + c.mName + "?<br><br>This is non-reversible and the creature will be lost forever.";
    }

    /// <summary>
    /// Sets the title through ref. The attribute index is not range-checked.
    /// </summary>
    public static string creature_AddAttributePointFromItem(cCreatureParty c,int attributeIndexIn, ref string titleIn)
    {
        titleIn = "Creature Enhanced";
        return c.mName+"'s "+ATTRIBUTE_NAME_LONG_COL_QUOTES[attributeIndexIn]+" increased!";
    }

    /// <summary>
    /// The minimum level is written into the message as 90. No level check happens in this method.
    /// </summary>
    public static string creature_UseMorphStoneMinLevelNotMet()
    {
        return "Cannot use Morph Stone!<br><br>Creatures must be at least Level " + 90 + " to use a Morph Stone on them!";
    }

    /// <summary>
    /// Both branches set the same title. In hard mode the shown share is potency times 100 times
    /// 0.6, truncated; otherwise it is potency times 100. For example, potency 0.5 shows 50%
    /// normally and 30% in hard mode. A bonus multiplier above 1 adds a gold bonus, e.g. 1.25 adds
    /// " +25%"; 1 or less adds nothing.
    /// </summary>
    public static string creature_UseMorphStonePrompt(cCreatureParty c, cItemData i, float potency, float bonusMultIn, ref string titleIn)
    {
        if (cGameSettings.MODE_HARDMODE)
        {
            titleIn = "Morph Stone";
            return "Use " + i.getName() + " on " + c.mName + "?<br><br>This will reset " + c.mName + "'s Level back to 1, but they will inherit " + cTextCol.blue((int)(potency * 100f * 0.6f) + "%") + (bonusMultIn > 1f ? cTextCol.gold(" +" + ((int)((bonusMultIn - 1f) * 100f)) + "%") : "") + " of Combat Power and earned Attributes points (Attributes from items will remain).";
        }
        else
        {
            titleIn = "Morph Stone";
            return "Use " + i.getName() + " on " + c.mName + "?<br><br>This will reset " + c.mName + "'s Level back to 1, but they will inherit " + cTextCol.blue((int)(potency * 100f) + "%") + (bonusMultIn > 1f ? cTextCol.gold(" +" + ((int)((bonusMultIn - 1f) * 100f)) + "%") : "") + " of Combat Power and earned Attributes points (Attributes from items will remain).";
        }
    }

    /// <summary>
    /// Sets the title through ref and returns the fixed success text.
    /// </summary>
    public static string creature_UseMorphStoneComplete(cCreatureParty c, ref string titleIn)
    {
        titleIn = "Morph Stone";
        return c.mName + " has been morphed successfully and reset to Level 1!<br><br>Morphing creatures back to Level 1 repeatedly will make them stronger each time.";
    }



    /// <summary>
    /// Every member of this class is static, so an instance made by this empty constructor holds no
    /// state of its own.
    /// </summary>
    public cLanguage()
    {
    }

    /// <summary>
    /// Seven element names, read by position through element_GetSafe_WithColor and by the buff
    /// describers.
    /// </summary>
    public static cLanguageContainer[] ELEMENT_LANGUAGE = new cLanguageContainer[]{
        lang("Physical","",cTextCol.goldOrange("Physical")),
        lang("Magical","",cTextCol.blue("Magical")),

        lang("Fire","",cTextCol.orange("Fire")),
        lang("Ice","",cTextCol.blueIce("Ice")),
        lang("Earth","",cTextCol.green("Earth")),

        lang("Dark","",cTextCol.redDark("Dark")), 
        lang("Light","",cTextCol.white("Light"))};

    /// <summary>
    /// Bounds-checked element lookup. Any index below 0 or at least the array length, e.g. -1 or 7,
    /// returns "NO ELEMENT" instead of throwing.
    /// </summary>
    public static string element_GetSafe_WithColor(int indexIn)
    {
        if (indexIn >= 0 && indexIn < ELEMENT_LANGUAGE.Length)
            return ELEMENT_LANGUAGE[indexIn].getName_WithColor();

        return "NO ELEMENT";
    }



    //'databse - items'

    public static string EQUIP_CANTEQUIP_LOCKED_SHORT = "Can't equip!";
    /// <summary>
    /// Uses the item's plain name and returns the long "Cannot equip" message.
    /// </summary>
    public static string EQUIP_CANTEQUIP_LOCKED_LONG(cItemData itemDataIn)
    {
        return "Cannot equip " + itemDataIn.getName() + "!";
    }

    /// <summary>
    /// The coloured "Speed: ..." text is stored as the description, while no coloured name is
    /// passed, so the name field falls back to the plain label. The index constants below must
    /// match these positions.
    /// </summary>
    public static cLanguageContainer[] WEAPONSPEED_LANGUAGE = new cLanguageContainer[]{
        lang("Very Slow", "Speed: "+cTextCol.weaponSpeed_VerySlow("Very Slow"), ""),
        lang("Slow", "Speed: "+cTextCol.weaponSpeed_Slow("Slow"), ""),
        lang("Normal", "Speed: "+cTextCol.weaponSpeed_Normal("Normal"), ""),
        lang("Fast", "Speed: "+cTextCol.weaponSpeed_Fast("Fast"), ""),
    };
    public const int WEAPONSPEED_LANGUAGE_INDEX_VERYSLOW = 0;
    public const int WEAPONSPEED_LANGUAGE_INDEX_SLOW = 1;
    public const int WEAPONSPEED_LANGUAGE_INDEX_NORMAL = 2;
    public const int WEAPONSPEED_LANGUAGE_INDEX_FAST = 3;

    /// <summary>
    /// Equipment slot names, indexed directly by item slot numbers and ammo slot indices. Six
    /// positions in a row read "Ring", so those slots cannot be told apart by their label. An index
    /// outside the array throws.
    /// </summary>
    public static cLanguageContainer[] EQUIPSLOT_LANGUAGE = new cLanguageContainer[]{
            lang("Main Hand"),
            lang("Off Hand"),
            lang("Head"),
            lang("Torso"),
            lang("Arms"),
            lang("Gloves"),
            lang("Legs"),
            lang("Boots"),
            lang("Relic"),
            lang("Cape"),
            lang("Belt"),
            lang("Neck"),
            lang("Book"),//equip_slot_book
            lang("Arrow"),
            lang("Bolt"),
            lang("Ring"),
            lang("Ring"),
            lang("Ring"),
            lang("Ring"),
            lang("Ring"),
            lang("Ring"),
            lang("Fish Bait")
    };

 

    public static string EXPERIENCE_GAINED = "Experience gained";
    /// <summary>
    /// Truncates the experience to an int before cUtil formats it, and sets the title through out.
    /// </summary>
    public static string EXPERIENCE_GAINED_MESSAGE(float experienceIn, out string title)
    {
        title = "Experience Gained";
        return "You gained " + cUtil.intToFormattedString((int)experienceIn) + " experience!";
    }
    /// <summary>
    /// Unlike the gain message, the amount is shown as a plain truncated int, without cUtil
    /// formatting.
    /// </summary>
    public static string EXPERIENCE_LOST_FROMDEATH(float amountIn)
    {
        return cTextCol.red("You have lost "+(int)amountIn+" Experience!");
    }
    /// <summary>
    /// Same truncation and formatting as the gain message, but worded for the Orb.
    /// </summary>
    public static string experience_GetTextFromOrb(float experienceIn)
    {
        return "Gained " + cUtil.intToFormattedString((int)experienceIn) + " experience from the Orb";
    }

    public static string FISHING_AREA = "Fishing Area";


    public static string FISHING_FAILED_NO_BAIT = "You cannot fish without any bait!\n\nEquip some fish bait and try again";
    public static string FISHING_FAILED_NO_BAIT_TITLE = "Fishing failed";

    /// <summary>
    /// All these fishing failure and restriction messages are coloured red once, at class
    /// initialisation.
    /// </summary>
    public static string FISHING_FAILED_LURE_HIT_WALL = cTextCol.red("Lure hit wall!");
    public static string FISHING_FAILED_INVALID_TERRAIN = cTextCol.red("Cannot fish here!");
    public static string FISHING_FAILED_CANCELLED = cTextCol.red("Fishing Cancelled.");
    public static string FISHING_FAILED_LURE_HIT_TERRAIN = cTextCol.red("Lure hit terrain!");
    

    public static string FISHING_CANT_USE_ITEMS_WHILST_FISHING = cTextCol.red("Cannot use items whilst fishing!");
    public static string FISHING_CANT_USE_ABILITIES = cTextCol.red("Cannot use abilities whilst fishing!");
    

    public static string FISHING_BITE_MISSED = cTextCol.red("It got away!");

    /// <summary>
    /// Holds the same text as FISHING_BITE_MISSED, but the two are separate fields.
    /// </summary>
    public static string FISHING_FAILED_FISHGOTAWAY = cTextCol.red("It got away!");
    public static string FISHING_FAILED_LINEBROKE = cTextCol.red("Your fishing line broke!");
    public static string FISHING_FAILED_LINEBROKE_TITLE = "Fishing failed";

    public static string FISHING_COMPLETE_TITLE = "Fishing complete";
    /// <summary>
    /// Builds one of four messages from two flags: the HUGE tag comes from hasCaughtHugeOne and the
    /// "New record!" suffix from newRecordSet. The size is formatted to one decimal by cUtil and
    /// given in centimetres.
    /// </summary>
    public static string FISHING_COMPLETE(cItemData itemDataIn, float sizeIn_CM, bool newRecordSet, bool hasCaughtHugeOne)
    {
        if (hasCaughtHugeOne)
        {
            if(newRecordSet)
                return "You have caught " + itemDataIn.getName() + "!\n\n"+cTextCol.gold("It's HUGE!")+" Size: " + cUtil.floatToString1DP(sizeIn_CM) + "cm - "+cTextCol.gold("New record!");
            else
                return "You have caught " + itemDataIn.getName() + "!\n\n" + cTextCol.gold("It's HUGE!") + " Size: " + cUtil.floatToString1DP(sizeIn_CM) + "cm";
        }
        else
        {
            if (newRecordSet)
                return "You have caught " + itemDataIn.getName() + "!\n\nSize: " + cUtil.floatToString1DP(sizeIn_CM) + "cm - " + cTextCol.gold("New record!");
            else
                return "You have caught " + itemDataIn.getName() + "!\n\nSize: " + cUtil.floatToString1DP(sizeIn_CM) + "cm";
        }
            
    }

    /// <summary>
    /// The pull caption is coloured gold at start-up; the reel caption is a plain const.
    /// </summary>
    public static string FISHING_BUTTON_WAITINFORBITE_PULL = cTextCol.gold("Pull!");
    public const string FISHING_BUTTON_WAITINFORBITE_REEL = "Reel";

    public const string FISHING_GIVEUPCATCHING = "Are you sure you want to give up catching this fish?";
    public const string FISHING_GIVEUPCATCHING_TITLE = "Give up";



    public static string FROZENGATE_LOCK_TITLE = "Frozen Gate";


    public static string GAMEPAD_NOJOYPADFOUND = "No controller has been found!\n\nPlease connect a controller and try again";
    public const string STEAM_COULDNTINIT = "Could not initialise Steam! Please ensure Steam is running correctly. The game will restart to try again.\n\nIf this problem persists, please contact the Steam forums for help";
    public static string INTERACTION_TOGGLE = "Toggle";

    /// <summary>
    /// Maps a map object base type to its interaction prompt. The case labels must be compile-time
    /// constants that differ from each other for this switch to compile, so the DBMapObject base
    /// types are distinct consts. Any other value gives "Interact".
    /// </summary>
    public static string interaction_GetDescription(int mapObjectBaseTypeIn)
    {
        switch (mapObjectBaseTypeIn)
        {
            case DBMapObject.BASETYPE_AUTODOOR: return "Open door";
            case DBMapObject.BASETYPE_SWITCH: return "Activate lever";
            case DBMapObject.BASETYPE_LADDER_U: return "Go up";
            case DBMapObject.BASETYPE_LADDER_D: return "Go down";
            case DBMapObject.BASETYPE_CHEST: return "Open chest";
            // BLOODSPAWNNAME is read at call time here, not copied at start-up.
            case DBMapObject.BASETYPE_SPAWN: return "Set " + BLOODSPAWNNAME;
            case DBMapObject.BASETYPE_GATE: return "Check gate";
            case DBMapObject.BASETYPE_SHOP: return "Shop";
            case DBMapObject.BASETYPE_BED: return "Sleep in bed";
            case DBMapObject.BASETYPE_PORTAL: return "Enter portal";
            case DBMapObject.BASETYPE_ORB: return "Activate orb";
            case DBMapObject.BASETYPE_FASTTRAVEL: return "Travel";
            case DBMapObject.BASETYPE_SIGN: return "Read sign";
            case DBMapObject.BASETYPE_COOKER: return "Cook";
            case DBMapObject.BASETYPE_PORTAL_PERSONAL: return "Enter portal";
            case DBMapObject.BASETYPE_LADDER_FLAG_MAPBASED: return "Enter";
            case DBMapObject.BASETYPE_ALCHEMYBENCH: return "Alchemize";
            case DBMapObject.BASETYPE_SMELTING: return "Smelt ore";
            case DBMapObject.BASETYPE_WEAPONSMITH: return "Weapon smith";
            case DBMapObject.BASETYPE_ARMOURSMITH: return "Armour craft";
            case DBMapObject.BASETYPE_JEWELCRAFT: return "Jewel craft";
            case DBMapObject.BASETYPE_MAGICWEAVING: return "Magic Weave";
            case DBMapObject.BASETYPE_ABILITYCOIN: return "Collect Ability Coin";
            case DBMapObject.BASETYPE_MINECARTMOUNT: return "Ride Minecart";
            case DBMapObject.BASETYPE_APPEARANCECHANGE: return "Change appearance";
        }

        return "Interact";
    }


    public static string item_CrystalBean_Window_Title = "Resoawn";
    public const string item_Identifying_Title = "Identifying";
    /// <summary>
    /// Reads the name through the item's data, so mItemData must be set.
    /// </summary>
    public static string item_Identifying_Description(cItem itemIn)
    {
        return "Examining " + itemIn.mItemData.getName() + " for unique attributes...";
    }
    /// <summary>
    /// The leading newline pushes the item name onto its own line below whatever comes first in the
    /// display.
    /// </summary>
    public static string item_Identifying_Complete(cItem itemIn)
    {
        return "\n" + itemIn.mItemData.getName() + "\nhas been identified!";
    }
    public const string item_CannotDropDontBelong = "Cannot drop items that don't belong to you!";


    /// <summary>
    /// Looks up the ammo slot name by index. For example, index 13 in this table gives "No Arrow
    /// ammo!".
    /// </summary>
    public static string item_NoAmmo(int ammoEquipSlotIndexIn)
    {
        return cTextCol.red("No " + EQUIPSLOT_LANGUAGE[ammoEquipSlotIndexIn].getName() + " ammo!");
    }

    /// <summary>
    /// Same as the overload above, but names the entity, using its character name when one exists.
    /// </summary>
    public static string item_NoAmmo(cEntity e,int ammoEquipSlotIndexIn)
    {
        return cTextCol.red(e.getName_CharacterNameIfPossible()+" has no " + EQUIPSLOT_LANGUAGE[ammoEquipSlotIndexIn].getName() + " ammo!");
    }

    /// <summary>
    /// A null item data falls back to the fixed name "Dragon Wing". Otherwise the name is shown
    /// with a quantity of 1. Sets the title through out.
    /// </summary>
    public static string item_DragonWing_GetRequestString(cItemData dragonWingItemDataIn, out string title)
    {
        title = "Use item";
        return "Use " + (dragonWingItemDataIn != null ? dragonWingItemDataIn.getName_WithQuantity(1) : "Dragon Wing") + " to return to your " + BLOODSPAWNNAME + "?";
    }

    

    /// <summary>
    /// A null item data falls back to "Crystal Bean". The title is set through out.
    /// </summary>
    public static string item_CrystalBean_CannotUse(cItemData crystalBeanItemDataIn, out string title)
    {
        title = "Cannot use item";
        return "You cannot use " + (crystalBeanItemDataIn != null ? crystalBeanItemDataIn.getName() : "Crystal Bean") + " whilst you are alive!\n\nYou will be prompted to use one upon death.";
    }

    public static string item_CrystalBean_RequestUse(cItemData crystalBeanItemDataIn,out string title)
    {
        title = "Respawn";
        return "Use " + (crystalBeanItemDataIn != null ? crystalBeanItemDataIn.getName_WithQuantity(1) : "Crystal Bean") + " to respawn at full health to this current location?";
    }


    /// <summary>
    /// -1000 is a sentinel meaning "use the item's own quantity"; any other value, negatives
    /// included, replaces it. For example, passing 5 for a stack of 20 shows the name with quantity
    /// 5.
    /// </summary>
    public static string item_Got(cItem i, long quantityOverrideIn = -1000, bool includeQuantity = true)
    {
        return "Obtained " + i.mItemData.getName_WithQuantity(quantityOverrideIn != -1000 ? quantityOverrideIn : i.mQuantity);
    }
    /// <summary>
    /// Uses the same quantity sentinel as item_Got, with "Picked up" wording.
    /// </summary>
    public static string item_Got_PickedUp(cItem i, long quantityOverrideIn = -1000, bool includeQuantity = true)
    {
        return "Picked up " + i.mItemData.getName_WithQuantity(quantityOverrideIn != -1000 ? quantityOverrideIn : i.mQuantity);
    }
    

    public static string item_PlacedAsTrap(cItemData itemData)
    {
        return "Placed " + itemData.getName() + " on floor";
    }

    /// <summary>
    /// The count is shown as given, so 1 still reads "1 empty buff slots".
    /// </summary>
    public static string item_TotalFreeBuffSlotsLeft(int totalIn)
    {
        return cTextCol.pinkStamina(totalIn + " empty buff slots");
    }

    /// <summary>
    /// Returns the item's type label and may set the window colour through ref. Paths that reach
    /// the equipment-slot fallback or the final "Null Item Type" leave the colour unchanged, so
    /// callers should set a default before calling.
    /// </summary>
    public static string item_GetType(cItemData itemDataIn, ref cColor smartBoxWindowCol)
    {
        // Base type 2 is handled first and always returns inside this block. So the currency check
        // below is only reached for other base types.
        if (itemDataIn.mBaseType == 2)
        {
            // Weapons are labelled by their skill name with a 1H or 2H tag. Shields are labelled
            // by their kind. Other gear in this block is labelled by its armour skill, compared by
            // reference against the DBSkillTQ entries, plus its slot name.
            if (itemDataIn.isWeapon())
            {
                smartBoxWindowCol = cColor.mColor_ItemType_Consumable;
                if (itemDataIn.mWeapon_Is2H)
                    return itemDataIn.mSkillData.mLanguage.getName() + cTextCol.weapon2H("  2H");
                else
                    return itemDataIn.mSkillData.mLanguage.getName() + cTextCol.weapon1H("  1H");
            }
            else if (itemDataIn.isShield_Agile())
            {
                smartBoxWindowCol = cColor.mColor_ItemType_Shield;
                return "Agile: Shield";
            }
            else if (itemDataIn.isShield_Heavy())
            {
                smartBoxWindowCol = cColor.mColor_ItemType_Shield;
                return "Heavy: Shield";
            }
            else if (itemDataIn.mSkillData == DBSkillTQ.rArmourAgile)
            {
                smartBoxWindowCol = cColor.mColor_ItemType_Consumable;
                return "Agile: " + EQUIPSLOT_LANGUAGE[itemDataIn.mEquipmentSlot].getName();
            }
            else if (itemDataIn.mSkillData == DBSkillTQ.rArmourHeavy)
            {
                smartBoxWindowCol = cColor.mColor_ItemType_ArmourHeavy;
                return "Heavy: " + EQUIPSLOT_LANGUAGE[itemDataIn.mEquipmentSlot].getName();
            }
            else if (itemDataIn.mSkillData == DBSkillTQ.rArmourMagic)
            {
                smartBoxWindowCol = cColor.mColor_ItemType_ArmourMagic;
                return "Magic: " + EQUIPSLOT_LANGUAGE[itemDataIn.mEquipmentSlot].getName();
            }

            // Gear matching none of the cases above gets just its slot name, and the colour is not
            // set.
            return EQUIPSLOT_LANGUAGE[itemDataIn.mEquipmentSlot].getName();
        }

        // The currency item is recognised by reference to DBItem.mCurrencyItemData, before the
        // base-type switch.
        if (itemDataIn == DBItem.mCurrencyItemData)
        {
            smartBoxWindowCol = cColor.mColor_ItemType_Currency;
            return "Currency";
        }

        // Each listed base type returns its label; all of them set the same colour.
        switch (itemDataIn.mBaseType)
        {
            case 1:
                smartBoxWindowCol = cColor.mColor_ItemType_Consumable;
                return "Consumable";
            case 3:
                smartBoxWindowCol = cColor.mColor_ItemType_Consumable;
                return "Ammo";
            case 4:
                smartBoxWindowCol = cColor.mColor_ItemType_Consumable;
                return "Quest Item";
            case 6:
                smartBoxWindowCol = cColor.mColor_ItemType_Consumable;
                return "Trap";
            case 7:
                smartBoxWindowCol = cColor.mColor_ItemType_Consumable;
                return "Craft Item";
            case 8:
                smartBoxWindowCol = cColor.mColor_ItemType_Consumable;
                return "Craft Buff";
            case 9:
                smartBoxWindowCol = cColor.mColor_ItemType_Consumable;
                return "Enchantment";
        }

        // Any base type not listed gives this marker and leaves the colour untouched.
        return "Null Item Type";
    }



    //'databse - journal'
    public const string JOURNAL_TITLE_ENTITY_HUNTING = "Hunting Journal";
    public const string JOURNAL_TITLE_CHOOSE_RECIPE = "Choose Recipe";
    public const string JOURNAL_TITLE_FISHING = "Fishing Journal";
    public const string JOURNAL_TITLE_ITEMCOLLECTING = "Item Journal";

    public const string JOURNAL_COMPLETE = "Complete";

    public const string JOURNAL_FOUNDITEM = "Found";
    public const string JOURNAL_NOTFOUNDITEM = "Not found";
    public const string JOURNAL_COMPLETE_100 = "100% Complete";
    public const string JOURNAL_MASTERED = "Mastered";
    public const string JOURNAL_MASTERED_100 = "100% Mastered";

    public const string JOURNAL_CRAFT_CREATED = "Created";
    public const string JOURNAL_CRAFT_INGREDIENTS = "Ingredients";



    /// <summary>
    /// Null-safe: a null item data shows a red "No" just like an item not found yet.
    /// </summary>
    public static string JOURNAL_HASFOUNDITEM(cItemData itemDataIn)
    {
        return "Discovered:\n" + (itemDataIn != null && itemDataIn.mCurrentGame_HasFoundOne ? cTextCol.green("Yes") : cTextCol.red("No"));
    }


    public const string HUNTINGJOURNAL_UNDISCOVERED = "Undiscovered";
    public const string HUNTINGJOURNAL_UNDISCOVERED_DESCRIPTION = "Kill or capture this creature to unlock information";
    public const string FISHINGJOURNAL_UNDISCOVERED = "Undiscovered";
    public const string FISHINGJOURNAL_FISHCAUGHT = "Caught";
    /// <summary>
    /// Any size of 0 or below counts as no record. Otherwise the size is given to one decimal, e.g.
    /// "Record: 42.5cm" for 42.5.
    /// </summary>
    public static string FISHINGJOURNAL_RECORD(float cmIn)
    {
        if(cmIn <= 0)
            return "Record: None";

        return "Record: "+cUtil.floatToString1DP(cmIn)+"cm";
    }
    public static string FISHINGJOURNAL_BIGONEFOUND_YES = cTextCol.green("Huge found: Yes");
    public static string FISHINGJOURNAL_BIGONEFOUND_NO = cTextCol.red("Huge found: No");

    public const string HUNTINGJOURNAL_KILLED = "Killed";
    public const string HUNTINGJOURNAL_CAPTURED = "Captured";
    public const string HUNTINGJOURNAL_NOT_CAPTURED = "Not captured";
    public const string HUNTINGJOURNAL_ITEMSFOUND = "Items found";
    public const string HUNTINGJOURNAL_ITEMSDROPSHEADER = "Item drops";

    public static string LOCK_LOCKED = "Locked";

    /// <summary>
    /// Describes a lock by mLockType, taking the requirement values from mRequirementInt1 and
    /// mRequirementInt2. A null lock gives "", and types not listed, such as 7, give "Null lock
    /// type".
    /// </summary>
    public static string lock_GetLockString(cLock lockIn)
    {
        if (lockIn == null)
            return "";

        switch (lockIn.mLockType)
        {
            case 1:
                return "Player level " + lockIn.mRequirementInt1 + " required";
            case 2:
                return "Item " + DBItem.getNameSafe(lockIn.mRequirementInt1) + " required";
            case 3:
                return "You must complete Stage " + lockIn.mRequirementInt1;
            case 4:
                // mRequirementInt1 selects the skill and mRequirementInt2 is the amount shown
                // first. For example, an amount of 30 gives "30 " followed by the skill name and "
                // skill required".
                return lockIn.mRequirementInt2 + " " + DBSkill.getNameSafe(lockIn.mRequirementInt1) + " skill required";
            case 5:
                return "Unlocked during " + DBQuest.getNameSafe(lockIn.mRequirementInt1) + " Quest";
            case 6:
                return "Experiment until you get it";
            case 8:
                // Uses the same amount-first layout, with the attribute index taken from
                // mRequirementInt1 and not range-checked.
                return lockIn.mRequirementInt2 + " " + ATTRIBUTE_NAME_LONG_COL_QUOTES[lockIn.mRequirementInt1] + " required";
        }

        return "Null lock type";
    }

    public static string MINING_FAILED = cTextCol.red("Mining failed!");

    public static string MOUNT_CALL_FAILED_NOTUNLOCKEDYET = cTextCol.red("You do not have a mount yet!");
    public static string MOUNT_CALL_FAILED_NOTONCORRECTMAP = cTextCol.red("Cannot call mount outside world map!");
    public static string OPTIONS_AUDIO_MUSIC = "Music";
    public static string OPTIONS_AUDIO_SFX = "Effects";




    public const string PLAYERMENU_TITLES_ABILITIES = "Abilities";
    public const string PLAYERMENU_TITLES_ATTRIBUTES = "Attributes";
    public const string PLAYERMENU_TITLES_EQUIPMENT = "Equipment";
    public const string PLAYERMENU_TITLES_SKILLS = "Skills";
    public const string PLAYERMENU_TITLES_REWARDS = "Rewards";
    public const string PLAYERMENU_TITLES_APPEARANCE = "Appearance";
    public const string PLAYERMENU_TITLES_QUEST_LOG = "Quest log";
    public const string PLAYERMENU_TITLES_QUEST_ITEMS = "Quest items";
    public const string PLAYERMENU_TITLES_CREATURE_PARTY = "Creature party";
    public const string PLAYERMENU_TITLES_ACHIEVEMENTS = "Goals";
    public const string PLAYERMENU_TITLES_ENCHANTING = "Enchanting";

    

    public const string PLAYERMENU_TITLES_COMPANION_SWITCH = "Switch";
    public const string PLAYERMENU_TITLES_COMPANION_INSTRUCT_WAIT = "Wait here";
    public const string PLAYERMENU_TITLES_COMPANION_INSTRUCT_FOLLOW = "Follow me";

    public const string PLAYERMENU_TITLES_CARDS = "Cards";



    public static string PLAYER_ASSIGN_WINDOWTITLE = "Assign player";
    public static string PLAYER_OTHERPLAYERBUSY = "Other player is busy!";
    public static string PLAYER_OTHERPLAYERISUSINGTHIS = "Other player is using this!";


    //'databse - POI data'
    public static cLanguageContainer poi_LanguageDefault_SpawnPoint = lang(BLOODSPAWNNAME, "", cTextCol.green(BLOODSPAWNNAME));
    /// <summary>
    /// Uses the point of interest's coloured name from its language entry.
    /// </summary>
    public static string poi_Discover(cPOIData p)
    {
        return "You have discovered "+p.mLanguage.getName_WithColor();
    }

    /// <summary>
    /// The cost shown is fixed at 2000 of the currency item, formatted with the item's quantity
    /// text.
    /// </summary>
    public static string fastTravel_Prompt(cPOIData p)
    {
        return "Fast travel to "+p.mLanguage.getName_WithColor()+"?<br><br>This will cost "+DBItem.mCurrencyItemData.getName_WithQuantity(2000L);
    }

    /// <summary>
    /// Adds two visual log lines in order: first the amount spent, then the destination.
    /// </summary>
    public static void fastTravel_Spent_VisualLog(cItemData itemData, long quantity, cPOIData poiIn)
    {
        cVisualLogManager.addGeneric("You spent " + itemData.getName_WithQuantity(quantity));
        cVisualLogManager.addGeneric("Fast travelling to "+poiIn.mLanguage.getName_WithColor());
    }

    public const string FASTTRAVEL_PROMPT_TITLE = "Fast Travel";
    public const string FASTTRAVEL_ALREADYTHERE = "You are already at this location!";
    public const string FASTTRAVEL_ALREADYTHERE_TITLE = "Fast Travel";

    /// <summary>
    /// Maps a point-of-interest base type to a coloured label. Both dungeon base types read
    /// "Dungeon". Any unlisted type gives an empty string.
    /// </summary>
    public static string poi_TypeString(int typeIn)
    {
        if(typeIn == DBPOI.BASETYPE_MYLOCATION)
        {
            return cTextCol.pinkStamina("Me");
        }
        else if (typeIn == DBPOI.BASETYPE_DUNGEON)
        {
            return cTextCol.red("Dungeon");
        }
        else if (typeIn == DBPOI.BASETYPE_LADDER)
        {
            return cTextCol.red("Ladder");
        }
        else if (typeIn == DBPOI.BASETYPE_CASTLE)
        {
            return cTextCol.red("Castle");
        }
        else if (typeIn == DBPOI.BASETYPE_FASTTRAVEL)
        {
            return cTextCol.gold("Fast Travel");
        }
        else if (typeIn == DBPOI.BASETYPE_SETTLEMENT)
        {
            return cTextCol.blue("Settlement");
        }
        else if (typeIn == DBPOI.BASETYPE_DUNGEON_COMPLETEABLE)
        {
            return cTextCol.red("Dungeon");
        }
        else if (typeIn == DBPOI.BASETYPE_PORTAL)
        {
            return cTextCol.blue("Portal");
        }
        else if (typeIn == DBPOI.BASETYPE_WEATHERREGION)
        {
            return cTextCol.blue("Weather");
        }
        else if (typeIn == DBPOI.BASETYPE_BLOODSPAWN)
        {
            return cTextCol.pinkStamina(BLOODSPAWNNAME);
        }

        return "";
    }



    public static string PROJECTILE_NO_AMMO_ARROWS = "No arrows";
    public static string PROJECTILE_NO_AMMO_BOLTS = "No crossbow bolts";
    
    /// <summary>
    /// Builds an equip hint from three weapon permissions. Six of the eight combinations have
    /// wording. Melee plus wand without bows, and all three false, both give "Invalid weapon!".
    /// </summary>
    public static string PROJECTILE_RESOLVEITEM_CANNOT(bool rule_AllowMelee, bool rule_AllowBows, bool rule_AllowWands)
    {
        if(rule_AllowMelee && !rule_AllowBows && !rule_AllowWands)
            return "Equip a melee weapon to use this ability!";
        else if (rule_AllowMelee && rule_AllowBows && !rule_AllowWands)
            return "Equip a melee weapon or bow to use this ability!";
        else if (rule_AllowMelee && rule_AllowBows && rule_AllowWands)
            return "Equip a melee weapon, bow or wand to use this ability!";

        else if (!rule_AllowMelee && rule_AllowBows && !rule_AllowWands)
            return "Equip a bow to use this ability!";
        else if (!rule_AllowMelee && rule_AllowBows && rule_AllowWands)
            return "Equip a bow or wand to use this ability!";
        else if (!rule_AllowMelee && !rule_AllowBows && rule_AllowWands)
            return "Equip a wand to use this ability!";

        return "Invalid weapon!";
    }
    

    public static string QUEST_STARTED = "Quest started: ";
    
    /// <summary>
    /// Sets the title through out. The remaining count appears in escaped double quotes near the
    /// end.
    /// </summary>
    public static string REVIEW_BEG(int timesLeft, out string title)
    {
        title = "Sorry to interupt";
        return "The future of the game and sequels relies on your feedback, it would really mean a lot if you could please consider leaving a rating & review for the game.\n\nThank you! This message will show \""+timesLeft+"\" more times.";
    }



    /// <summary>
    /// Sets the window title through ref and names the reward, with line breaks written as
    /// "&lt;br&gt;".
    /// </summary>
    public static string reward_Get(cReward r, ref string titleIn)
    {
        titleIn = "Reward earned!";
        return "You have earned a Reward!<br><br>" + r.getName()+"<br><br>Please open the 'Player Menu' to claim your reward";
    }
    /// <summary>
    /// Returns a fixed line; the reward passed in is not used in the text.
    /// </summary>
    public static string reward_GetShort(cReward r)
    {
        return "You have earned a Reward!";
    }

    public static string REWARD = "Reward";
    public static string REWARD_WINDOW_TITLE = "Choose reward";
    public static string REWARD_YOUDONTHAVEANYREWARDS = "You have no rewards to claim!";
    public static string REWARD_GIVEN = cTextCol.green("Reward given!");
    public static string REWARD_PLEASE_SELECT_A_REWARD = "Please select a reward!";
    public static string REWARD_NAME_RECIPE_MASTERYOF = "Mastery of";


    public static string SKILL_JUST_THE_WORD_SKILL = "Skill";
    public static string SKILL_EXPERIENCE_GAINED = "Skill exp gained";


    /// <summary>
    /// Skill names and long descriptions read by position. No coloured name is given, so each
    /// coloured name falls back to the plain one. Each description embeds the skill name in quotes,
    /// coloured once at start-up.
    /// </summary>
    public static cLanguageContainer[] SKILL_LANGUAGE = new cLanguageContainer[]{
        
            lang("Melee", "The "+cTextCol.skillName("'Melee'")+" skill increases your physical damage when attacking with melee weapons, such as Long Swords.\n\nYou can gain experience for this skill by attacking with melee weapons.",""),
            lang("Long Sword","The "+cTextCol.skillName("'Long Sword'")+" skill increases your physical damage when attacking with Long Sword type weapons.\n\nYou can gain experience for this skill by attacking with Long Swords.",""),

            lang("Great Sword","The "+cTextCol.skillName("'Great Sword'")+" skill increases your physical damage when attacking with Great Sword type weapons.\n\nYou can gain experience for this skill by attacking with Great Swords.",""),

            lang("Axe","The "+cTextCol.skillName("'Axe'")+" skill increases your physical damage when attacking with Axe type weapons.\n\nYou can gain experience for this skill by attacking with Axes.",""),

            lang("Great Axe","The "+cTextCol.skillName("'Great Axe'")+" skill increases your physical damage when attacking with Great Axe type weapons.\n\nYou can gain experience for this skill by attacking with Great Axes.",""),

            lang("Pole Arm","The "+cTextCol.skillName("'Pole Arm'")+" skill increases your physical damage when attacking with Pole Arm type weapons.\n\nYou can gain experience for this skill by attacking with Pole Arms.",""),

            lang("Blunt","The "+cTextCol.skillName("'Blunt'")+" skill increases your physical damage when attacking with Blunt type weapons.\n\nYou can gain experience for this skill by attacking with Blunts.",""),

            lang("Great Blunt","The "+cTextCol.skillName("'Great Blunt'")+" skill increases your physical damage when attacking with Great Blunt type weapons.\n\nYou can gain experience for this skill by attacking with Great Blunts.",""),

            lang("Dagger","The "+cTextCol.skillName("'Dagger'")+" skill increases your physical damage when attacking with Dagger type weapons.\n\nYou can gain experience for this skill by attacking with Daggers.",""),

            lang("Marksmanship","The "+cTextCol.skillName("'Marksmanship'")+" skill increases your physical damage when attacking with ranged weapons, such as Bows.\n\nYou can gain experience for this skill by attacking with ranged weapons.",""),
            lang("Bow","The "+cTextCol.skillName("'Bow'")+" skill increases your physical damage when attacking with Bow type weapons.\n\nYou can gain experience for this skill by attacking with Bows.",""),

            lang("Crossbow","The "+cTextCol.skillName("'Crossbow'")+" skill increases your physical damage when attacking with Crossbow type weapons.\n\nYou can gain experience for this skill by attacking with Crossbows.",""),

            lang("Magical Staff","The "+cTextCol.skillName("'Magical Staff'")+" skill increases your magic damage when attacking with Magical Stave type weapons.\n\nYou can gain experience for this skill by attacking with Magical Staves.",""),

            lang("Magic Restoration","The "+cTextCol.skillName("'Magic Restoration'")+" skill increases the potency of magic healing spells.\n\nYou can gain experience for this skill by using healing spells.",""),
            lang("Magic Destruction","The "+cTextCol.skillName("'Magic Destruction'")+" skill increases your magic damage when attacking with offensive magic spells.\n\nYou can gain experience for this skill by attacking with offensive magic spells.",""),

            lang("Fire Magic","The "+cTextCol.skillName("'Fire Magic'")+" skill increases the potency of your Fire spells.\n\nYou can gain experience for this skill by using Fire spells.",""),

            lang("Ice Magic","The "+cTextCol.skillName("'Ice Magic'")+" skill increases the potency of your Ice spells.\n\nYou can gain experience for this skill by using Ice spells.",""),

            lang("Earth Magic","The "+cTextCol.skillName("'Earth Magic'")+" skill increases the potency of your Earth spells.\n\nYou can gain experience for this skill by using Earth spells.",""),

            lang("Dark Magic","The "+cTextCol.skillName("'Dark Magic'")+" skill increases the potency of your Dark spells.\n\nYou can gain experience for this skill by using Dark spells.",""),

            lang("Light Magic","The "+cTextCol.skillName("'Light Magic'")+" skill increases the potency of your Light spells.\n\nYou can gain experience for this skill by using Light spells.",""),

            lang("Agile Armour","The "+cTextCol.skillName("'Agile Armour'")+" skill increases your physical defence when wearing Agile Armour.\n\nYou can gain experience for this skill by taking physical damage whilst wearing Agile Armour.",""),

            lang("Heavy Armour","The "+cTextCol.skillName("'Heavy Armour'")+" skill increases your physical defence when wearing Heavy Armour.\n\nYou can gain experience for this skill by taking physical damage whilst wearing Heavy Armour.",""),

            lang("Magic Armour","The "+cTextCol.skillName("'Magic Armour'")+" skill increases your magic defence when wearing Magic Armour.\n\nYou can gain experience for this skill by taking magic damage whilst wearing Magic Armour.",""),

            lang("Melee Defence","The "+cTextCol.skillName("'Melee Defence'")+" skill increases your physical defence in general.\n\nYou can gain experience for this skill by taking physical damage.",""),

            lang("Magic Defence","The "+cTextCol.skillName("'Magic Defence'")+" skill increases your magic defence in general.\n\nYou can gain experience for this skill by taking magic damage.",""),

            lang("Cooking","The "+cTextCol.skillName("'Cooking'")+" skill increases your success rate and results when Cooking.\n\nYou can gain experience for this skill by Cooking.",""),

            lang("Fishing","The "+cTextCol.skillName("'Fishing'")+" skill increases your success rate and results when Fishing.\n\nYou can gain experience for this skill by Fishing.",""),

            lang("Mining","The "+cTextCol.skillName("'Mining'")+" skill increases your success rate and results when Mining.\n\nYou can gain experience for this skill by Mining.",""),

            lang("Smelting","The "+cTextCol.skillName("'Smelting'")+" skill increases your success rate and results when crafting ingots.\n\nYou can gain experience for this skill by crafting ingots.",""),

            lang("Jewel Smith","The "+cTextCol.skillName("'Jewel Smith'")+" skill increases your success rate and results when crafting Power Gems).\n\nYou can gain experience for this skill by crafting Power Gems.",""),

            lang("Weapon Smith","The "+cTextCol.skillName("'Weapon Smith'")+" skill increases your success rate and results when crafting weapons.\n\nYou can gain experience for this skill by crafting weapons.",""),

            lang("Armour Smith","The "+cTextCol.skillName("'Armour Smith'")+" skill increases your success rate and results when crafting armour.\n\nYou can gain experience for this skill by crafting armour.",""),

            lang("Magic Weaving","The "+cTextCol.skillName("'Magic Weaving'")+" skill increases your success rate and results when crafting magical armour.\n\nYou can gain experience for this skill by crafting magical armour.",""),

            lang("Alchemy","The "+cTextCol.skillName("'Alchemy'")+" skill increases your success rate and results when crafting potions.\n\nYou can gain experience for this skill by crafting potions.",""),

            lang("Creature Capture","The "+cTextCol.skillName("'Creature Capture'")+" skill increases the success rate and amount of affection Creatures gain when they eat bait. It also increases the capture chance. You can gain experience for this skill by capturing Creatures.",""),

            lang("Creature Rearing","The "+cTextCol.skillName("'Creature Rearing'")+" skill increases the effectiveness of your Creatures.\n\nYou can gain experience for this skill by levelling up your Creatures.",""),



            lang("Stealth","The "+cTextCol.skillName("'Stealth'")+" skill increases your ability to remain hidden amongst enemies, and allows you to perform a Critical Hit.\n\nYou can gain experience for this skill by using the Stealth ability.",""),

            lang("Bartering","The "+cTextCol.skillName("'Bartering'")+" skill gets you better deals when buying or selling.\n\nYou can gain experience for this skill by buying or selling.","")



            

    };

    /// <summary>
    /// Detects a book by comparing the item's slot number with the book slot's database index.
    /// </summary>
    public static string SOUL_BIND_COMPLETE(cItemData item)
    {
        if(item.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_BOOK.mIndexInDatabase)
            return "You have completed reading a book and earned a reward!";
        else
            return "You have earned a reward!";
    }
    /// <summary>
    /// Same book test as above: books show "Reading progress:" and all other items "Progress:".
    /// </summary>
    public static string SOUL_BIND_SMARTBOXPROGRESS_DESC(cItemData item)
    {
        if (item.mEquipmentSlot == DBEquipSlotTQ.EQUIP_SLOT_BOOK.mIndexInDatabase)
            return "Reading progress:";
        else
            return "Progress:";
    }
    /// <summary>
    /// Returns "Complete!" for the book slot and for every other slot alike.
    /// </summary>
    public static string SOUL_BIND_SMARTBOXPROGRESS_COMPLETE_DESC(cItemData item)
    {
        int eqIndex = item.mEquipmentSlot;
        if (eqIndex == DBEquipSlotTQ.EQUIP_SLOT_BOOK.mIndexInDatabase)
            return "Complete!";
        else
            return "Complete!";
    }



    /// <summary>
    /// The experience is truncated and raised to at least 1, so a gain of 0.4 shows "+1" and 12.9
    /// shows "+12".
    /// </summary>
    public static string skill_Experience_GainGeneric(cSkillData skillIn, float experienceIn)
    {
        return "Gained +"+Mathf.Max((int)experienceIn,1)+" '"+skillIn.getName()+"' experience";
    }

    /// <summary>
    /// A null entity drops the name prefix and gives the same text as the generic version.
    /// </summary>
    public static string skill_Experience_GainGeneric_OtherPlayer(cEntity e, cSkillData skillIn, float experienceIn)
    {
        if(e != null)
            return e.getName_CharacterNameIfPossible() + " gained +" + Mathf.Max((int)experienceIn, 1) + " '" + skillIn.getName() + "' experience";
        else
            return "Gained +" + Mathf.Max((int)experienceIn, 1) + " '" + skillIn.getName() + "' experience";
    }

    /// <summary>
    /// Uses the same minimum of 1 as the gain messages, worded for the Orb and without the "+"
    /// sign.
    /// </summary>
    public static string skill_Experience_GetTextFromOrb(cSkillData skillIn, float experienceIn)
    {
        return "Gained " + Mathf.Max((int)experienceIn, 1) + " " + skillIn.getName() + " experience from the Orb";
    }


    /// <summary>
    /// Always returns an empty string.
    /// </summary>
    public static string stage_Locked()
    {
        return "";
    }






    //'databse - status'

    public static string status_Got(cStatusData statusIn)
    {
        // The wording depends on mIsBeneficial. The status's plain mName, not its coloured form,
        // is wrapped in the skill-name colour and in single quotes.
        if (statusIn.mIsBeneficial)
        {
            return "Invigorated by status: '" + cTextCol.skillName(statusIn.mLanguage.mName)+"'";
        }
        else
        {
            return "Weakened by status: '" + cTextCol.skillName(statusIn.mLanguage.mName)+"'";
        }
    }

    /// <summary>
    /// Plain name given to summoned entities.
    /// </summary>
    public static string SUMMON_ENTITYNAME = "Summon";

    //'databse - super dialogue'
    public static string SUPERMESSAGE___MAIN_PLAYER_LOST_JOYPAD___DEFAULT = "Player 1 joypad disconnected!\n\nPlease connect a joypad to continue.";

    //'databse - tutorial'

    public static string GUI_TREASURE_FOUND = "Treasure Found!";
    

    /// <summary>
    /// The mode help texts below each begin with a newline, so they start on a new line after
    /// whatever text comes before them.
    /// </summary>
    public static string TUTORIAL_TITLE_GENERIC = "Tutorial";
    public static string TUTORIAL_HARDMODE_HELP = "\nHard Mode is only recommended after completing a normal play-through, OR if you are an experienced gamer that enjoys a challenge and doesn't mind some grind.";
    public static string TUTORIAL_PERMADEATH_HELP = "\nPermanent Death mode is only recommended after completing a normal play-through!\n\nIf you die, it is game over permanently!\n\nCrystal Bean items DO NOT WORK in this mode!";
    public static string TUTORIAL_SPEEDRUN_HELP = "\nSpeedrun mode is only recommended after completing a normal play-through!\n\nDisables tutorials, movement speed bonus, exp/skill bonus, Fyued shiny drop increased.\nCan be combined with Hard Mode and Permanent Death.";
    public static string TUTORIAL_ROGUELIKE_HELP = "\nRogue-like mode is separate from the main campaign, offering a randomly-generated dungeon experience instead.\n\nCan be combined with Hard Mode and Permanent Death.";

}
