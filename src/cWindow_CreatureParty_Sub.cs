/*
 * Fills one creature slot of a party window with a creature's level, name and GUI sprite, taken
 * either from a live entity or from stored party data. The slot index is fixed when the slot is
 * constructed, and the UI references are public fields that are not set in this class. Both
 * setValue overloads show a dead creature with a red name and a shared dead sprite. The entity
 * version decides death from its mIsDead flag, while the stored version treats zero or negative
 * stored HP as dead.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class cWindow_CreatureParty_Sub
{
    public int mIndexInArray;
    public GameObject mMainGameObject;
    public cGUIButton mButton_Main;
    public cGUIButton mButton_Manage;

    public TextMeshProUGUI mText_Name;
    public TextMeshProUGUI mText_Level;

    public Image mEntitySprite;

    public cWindow_CreatureParty_Sub(int indexIn)
    {
        mIndexInArray = indexIn;
    }

    public void setValue(cEntity e)
    {
        // Returns before touching any UI when the party data is missing, so every field written
        // below is read from mCreaturePartyData; the entity e itself is not null-checked.
        if (e.mCreaturePartyData == null) { return; } //safety

        // Each UI reference is checked separately, so a slot missing some components still fills
        // the others.
        if (mText_Level)
        {
            mText_Level.text = cLanguage.GUI_CREATURES_LEVEL + e.mCreaturePartyData.mLevel;
        }

        if (mText_Name)
        {
            if (e.mIsDead)
            {
                mText_Name.text = cTextCol.red(e.mCreaturePartyData.mName);
            }
            else
            {
                mText_Name.text = e.mCreaturePartyData.mName;
            }
        }

        if (mEntitySprite != null)
        {
            if (e.mIsDead)
            {
                mEntitySprite.sprite = DBEntity.mSprite_CreatureGUIOnly_Dead;
            }
            else
            {
                // The living sprite comes from e.mEntityData, not from the party data.
                mEntitySprite.sprite = e.mEntityData.mSprite_GUIOnly;
            }
        }
    }

    public void setValue(cCreatureParty c)
    {
        if (c == null) { return; } //safety

        if (mText_Level)
        {
            mText_Level.text = cLanguage.GUI_CREATURES_LEVEL + c.mLevel;
        }

        if (mText_Name)
        {
            // A stored HP of 0 or -5 both count as dead here, e.g. red name and dead sprite.
            if (c.mStatHP_Stored <= 0)
            {
                mText_Name.text = cTextCol.red(c.mName);
            }
            else
            {
                mText_Name.text = c.mName;
            }
        }

        if (mEntitySprite != null)
        {
            if (c.mStatHP_Stored <= 0)
            {
                mEntitySprite.sprite = DBEntity.mSprite_CreatureGUIOnly_Dead;
            }
            else
            {
                mEntitySprite.sprite = c.mEntityData.mSprite_GUIOnly;
            }
        }
    }
}
