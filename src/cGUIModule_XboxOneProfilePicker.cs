/*
 * Shows a name line, set through sync, on a panel faded by a cGUIModule_CanvasGroupFader. With
 * immediately, setActive switches the GameObject directly and leaves the fader alone. Otherwise
 * showing turns the object on before fading in, and hiding only fades out while leaving the object
 * active.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;


public class cGUIModule_XboxOneProfilePicker : MonoBehaviour
{
    [NonSerialized] public bool mIsActive;

    public cGUIModule_CanvasGroupFader mCanvasFader;
    public TextMeshProUGUI mText;

    public void setActive(bool valIn, bool immediately)
    {
        mIsActive = valIn;

        if (immediately)
        {
            base.gameObject.SetActive(valIn);
            return;
        }
        else
        {
            if (valIn)
            {
                //If we are setting to active, turn it on right away
                base.gameObject.SetActive(valIn);

                mCanvasFader.setTarget(1f, 1);
            }
            else
            {
                mCanvasFader.setTarget(0f, 1);

            }
        }
    }

    public void sync(String nameIn)
    {
        mText.text = nameIn;
    }

}
