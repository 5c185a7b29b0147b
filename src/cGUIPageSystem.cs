/*
 * Keeps a current page index and page count for a window and turns two named child buttons into
 * next and previous controls that wrap around. initFromWindowFullyInit must run first: it looks up
 * buttonPageNext, buttonPagePrev and buttonPageMiddle/text under the window or an override
 * transform, and stores an optional fader and sync callback. button_HandleClick sends clicks on
 * the two buttons to page_Change, which wraps the index, requests a fade and invokes the callback
 * so the owner can redraw. The page-count setters and getCurrentPage clamp the index into 0 to
 * max-1.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

using static cGUIPageSystem;

//A special class for easily handling and cycling through ANY number of pages for the Credits Page and the Story Scroll Pages.
//Every window is going to have arrows to the left and to the right to scroll through pages, if ANY windows have > 1, no big deal!
public class cGUIPageSystem
{
    

    /// <summary>
    /// Stays null until initFromWindowFullyInit runs, and button_HandleClick returns false while it
    /// is null.
    /// </summary>
    private cWindow mParentWindow;
    

    public TextMeshProUGUI mText_Page;

    public cGUIButton mButton_PageNext;
    public cGUIButton mButton_PagePrev;
    

    /// <summary>
    /// Zero-based; the text shows it plus one.
    /// </summary>
    private int mPage_Current = 0;
    private int mPage_Max = 1;
    public const int PAGE_FIRST = 0;

    public Image mKeySprite_PageL;
    public Image mKeySprite_PageR;

    public delegate void Delegate_SyncFunction();
    /// <summary>
    /// Called after every page_Change so the owner can redraw the new page. It may be null.
    /// </summary>
    public Delegate_SyncFunction mSyncFunction;
    public cGUIModule_CanvasGroupFader mCanvasFaderOnPageTurn;

    public void initFromWindowFullyInit(cWindow w, cGUIModule_CanvasGroupFader canvasFaderOnPageTurn, Transform overrideParentTransformIn = null, Delegate_SyncFunction syncFunctionIn = null)
    {
        mParentWindow = w;      
        
        if(overrideParentTransformIn == null)
        {
            overrideParentTransformIn = w.transform;
        }

        mButton_PageNext = w.button_CreateFromUIImageTransform(overrideParentTransformIn.Find("buttonPageNext"), null, -1, 2);
        mButton_PagePrev = w.button_CreateFromUIImageTransform(overrideParentTransformIn.Find("buttonPagePrev"), null, -1, 2);
        Transform textObject = overrideParentTransformIn.Find("buttonPageMiddle/text");
        // A missing text child leaves mText_Page null, and the setText overloads then throw.
        if (textObject)
        {
            mText_Page = textObject.GetComponent<TextMeshProUGUI>();
        }

        mSyncFunction = syncFunctionIn;
        mCanvasFaderOnPageTurn = canvasFaderOnPageTurn;
    }

    /// <summary>
    /// On consoles, uses cPlatform's L1 and R1 sprites and shows each image only if its sprite
    /// exists. On all other platforms, both images are hidden. Both images must be non-null.
    /// </summary>
    public void setKeySprites(Image ksL, Image ksR)
    {
        mKeySprite_PageL = ksL;
        mKeySprite_PageR = ksR;

        if (cUtil.isConsole())
        {
            mKeySprite_PageL.sprite = cPlatform.mSprite_Button_L1;
            mKeySprite_PageR.sprite = cPlatform.mSprite_Button_R1;

            mKeySprite_PageL.enabled = (mKeySprite_PageL.sprite != null);
            mKeySprite_PageR.enabled = (mKeySprite_PageR.sprite != null);
        }
        else
        {
            mKeySprite_PageL.enabled = false;
            mKeySprite_PageR.enabled = false;
        }
    }

    public void setText()
    {
        // For example, with the current page 0 and max 3, the text is GUI_PAGE followed by "1/3".
        mText_Page.text = cLanguage.GUI_PAGE + (mPage_Current + 1) + "/" + mPage_Max;
    }

    public void setText(String stringIn, bool addPageCountToThis)
    {
        if (addPageCountToThis)
        {
            mText_Page.text = stringIn + " " + (mPage_Current + 1) + "/" + mPage_Max;
        }
        else
        {
            mText_Page.text = stringIn;
        }
    }

    /// <summary>
    /// Clamps the stored index before returning it. With max 0, the index first becomes -1 and then
    /// 0, so 0 is returned.
    /// </summary>
    public int getCurrentPage()
    {
        if (mPage_Current >= mPage_Max)
        {
            mPage_Current = mPage_Max - 1;
        }
        if (mPage_Current < 0)
        {
            mPage_Current = 0;
        }
        return mPage_Current;
    }

    /// <summary>
    /// Clamps like the setters. Unlike page_Change, this never invokes mSyncFunction, and it
    /// requests a fade only when flickerNow is set.
    /// </summary>
    public void setCurrentPage(int pageIn, bool flickerNow = false)
    {
        mPage_Current = pageIn;
        if(mPage_Current >= mPage_Max)
        {
            mPage_Current = mPage_Max-1;
        }
        if (mPage_Current < 0)
        {
            mPage_Current = 0;
        }

        if (flickerNow)
        {
            if (mCanvasFaderOnPageTurn)
            {
                mCanvasFaderOnPageTurn.requestFade();
            }
        }
    }

    public int getMaxPage()
    {
        return mPage_Max;
    }

    public void setMaxPages(int valIn)
    {
        mPage_Max = valIn;
        if (mPage_Current >= mPage_Max)
        {
            mPage_Current = mPage_Max - 1;
        }
        if (mPage_Current < 0)
        {
            mPage_Current = 0;
        }
    }

    public void setMaxPages(int totalInArray, int totalDisplayed)
    {
        // Rounds up: 10 items at 4 per page give 2 plus 1, so 3 pages, while 8 items give exactly
        // 2. Zero items give 0 pages with the index held at 0. totalDisplayed must be positive,
        // because integer division by zero throws.
        mPage_Max = (totalInArray % totalDisplayed == 0 ? 0 : 1) + (totalInArray / totalDisplayed);
        if (mPage_Current >= mPage_Max)
        {
            mPage_Current = mPage_Max - 1;
        }
        if (mPage_Current < 0)
        {
            mPage_Current = 0;
        }
    }

    /// <summary>
    /// A single step past either end wraps: with max 3, page 2 plus 1 gives 0, and page 0 minus 1
    /// gives 2. The fade and the callback run even when max is 1 and the page stays the same.
    /// </summary>
    public void page_Change(int modifyValIn, bool playSound = true)
    {
        //Sets clicked page, wraps around

        mPage_Current += modifyValIn;

        if (mPage_Current >= mPage_Max)
        {
            mPage_Current = 0;
        }
        else
        {
            if (mPage_Current < 0)
            {
                mPage_Current = mPage_Max - 1;
            }
        }

        if (mCanvasFaderOnPageTurn)
        {
            mCanvasFaderOnPageTurn.requestFade();
        }

        if (mSyncFunction != null)
        {
            mSyncFunction.Invoke();
        }

    }

    public bool button_HandleClick(cGUIButton bIn)
    {
        if(mParentWindow == null)
        {
            return false;
        }


        if (bIn == mButton_PageNext)
        {
            page_Change(1);
            return true;
        }
        else if (bIn == mButton_PagePrev)
        {
            page_Change(-1);
            return true;
        }

        return false;
    }
}
