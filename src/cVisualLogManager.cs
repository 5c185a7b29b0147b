/*
 * Keeps a fixed 50-slot log with the newest entry in slot 0, pushes older entries down and asks
 * the player stats window to redraw after each add.
 */
using UnityEngine;
using UnityEngine.UI;

public class cVisualLogManager
{
    public const int TYPE_GENERIC = 0;
    public static cVisualLogEntry[] mData;

    public static void init()
    {
        cVisualLogManager.mData = new cVisualLogEntry[50];

        for (int i = 0; i < cVisualLogManager.mData.Length; i++)
        {
            cVisualLogManager.mData[i] = new cVisualLogEntry(i);
        }
    }

    /// <summary>
    /// Hides every slot but leaves its text in place; before init has run the array is null and
    /// nothing happens.
    /// </summary>
    public static void resetToEmpty_ForNewGame()
    {
        if (cVisualLogManager.mData == null)
        {
            return;
        }

        for (int i = 0; i < cVisualLogManager.mData.Length; i++)
        {
            cVisualLogManager.mData[i].setActive(false);
        }
    }

    /// <summary>
    /// Copies each entry one slot toward the end, so slot 49's entry is lost, then writes the new
    /// text into slot 0; init must have run first.
    /// </summary>
    private static void addCore(int typeIn, ref string textIn)
    {
        for (int i = cVisualLogManager.mData.Length - 1; i > 0; i--)
        {
            cVisualLogManager.mData[i].set(cVisualLogManager.mData[i - 1]);
        }

        cVisualLogManager.mData[0].set(typeIn, ref textIn);
        cVisualLogManager.mData[0].setActive(true);

        if (cWindow_PlayerStats.mSpecificClassInstance != null)
        {
            cWindow_PlayerStats.mSpecificClassInstance.syncVisualLog(cVisualLogManager.mData);
        }
    }

    public static void addGeneric(string textIn)
    {
        cVisualLogManager.addCore(cVisualLogManager.TYPE_GENERIC, ref textIn);
    }

    /// <summary>
    /// Quests hidden from the quest log add nothing.
    /// </summary>
    public static void addQuestStarted(cQuestData q)
    {
        if (q.mHiddenFromQuestLog)
        {
            return;
        }

        string text = cLanguage.QUEST_STARTED + q.getName();
        cVisualLogManager.addCore(cVisualLogManager.TYPE_GENERIC, ref text);
    }

    public static void updateManual()
    {
    }
}
