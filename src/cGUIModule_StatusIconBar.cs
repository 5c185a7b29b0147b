/*
 * Shows an entity's active statuses as a row of icons, one Image for each child of this object.
 * fullyInit collects and hides the child images. sync hides the whole bar when there is nothing to
 * show; otherwise it fills icons in order with the sprites of active statuses, skipping inactive
 * entries.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using System;

public class cGUIModule_StatusIconBar : MonoBehaviour
{
    /// <summary>
    /// Stays null until fullyInit, and sync does nothing in that case.
    /// </summary>
    [NonSerialized] public Image[] mStatusIconImageArray;

    public void fullyInit(cWindow parentWindowIn)
    {
        mStatusIconImageArray = new Image[transform.childCount];
        for (int i =0; i < mStatusIconImageArray.Length; i++)
        {
            mStatusIconImageArray[i] = transform.GetChild(i).GetComponent<Image>();
            mStatusIconImageArray[i].enabled = false;
        } 
    }

    public void sync(cEntity e)
    {
        if(mStatusIconImageArray == null)
        {
            return;
        }
        // With no entity, no status extension or a total of zero, the bar is hidden instead of
        // clearing each icon.
        if(e == null || e.mExtension_Status == null || e.mExtension_Status.mTotal <= 0)
        {
            if (gameObject.activeInHierarchy)
            {
                gameObject.SetActive(false);
            }
            return;
        }
        
        if (!gameObject.activeInHierarchy)
        {
            gameObject.SetActive(true);
        }

        int lastStatusArrayIndex = -1;
        cEntityExtension_Status es = e.mExtension_Status; 
        cStatus sFound = null;
        for (int i=0; i < mStatusIconImageArray.Length; i++)
        {
            sFound = null;

            // The search resumes just after the last status found, so each active status appears
            // once and in order. For example, with three icons and statuses that are active,
            // inactive, active, icons 0 and 1 are filled and icon 2 is hidden. Statuses beyond the
            // icon count are not shown.
            for (int k = lastStatusArrayIndex+1; k < es.mTotal; k++)
            {
                if (es.mStatusArray[k].mIsActive)
                {
                    //We found one! Break Time
                    lastStatusArrayIndex = k;
                    sFound = es.mStatusArray[k];
                    break;
                }
            }

            if (sFound != null)
            {
                mStatusIconImageArray[i].enabled = true;
                mStatusIconImageArray[i].sprite = sFound.mStatusData.mGUISprite;
            }
            else
            {
                mStatusIconImageArray[i].enabled = false;
            }
        }
    }
 }
