/*
 * One slot of the on-screen log, holding its type, its text and whether it is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class cVisualLogEntry
{
    public bool mIsActive;
    public int mIndexInDatabase;
    public int mType;
    public string mText;

    public cVisualLogEntry(int indexIn)
    {
        this.mIndexInDatabase = indexIn;
    }

    public void setActive(bool valIn)
    {
        this.mIsActive = valIn;
    }

    /// <summary>
    /// Copies content but not mIndexInDatabase, so each slot keeps its own position when entries
    /// shift.
    /// </summary>
    public void set(cVisualLogEntry entry)
    {
        this.mIsActive = entry.mIsActive;
        this.mType = entry.mType;
        this.mText = entry.mText;
    }

    public void set(int type, ref string text)
    {
        this.mType = type;
        this.mText = text;
    }
}
