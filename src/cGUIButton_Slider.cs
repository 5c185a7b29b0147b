/*
 * Horizontal slider whose "switch" child moves between mirrored x positions. setValue clamps the
 * value to 0..1, places the switch, updates an optional percentage label and, for the two volume
 * types, writes the value into game settings.
 */
using UnityEngine;
using TMPro;

public class cGUIButton_Slider : cGUIButton
{
    private UnityEngine.UI.Image mImage_Switch;
    private TextMeshProUGUI mText_Percentage;

    private float mSwitchPosition_LeftX;
    private float mSwitchPosition_RightX;
    private float mSwitchPosition_Width;

    public const int LINKEDVALUETPYE_MUSICVOL = 1;
    public const int LINKEDVALUETPYE_SFXVOL = 2;

    public int mLinkedValueType = 0;

    public cGUIButton_Slider(cWindow parentWindowIn, GameObject gameObjectIn, TextMeshProUGUI percentageLabel = null) : base(parentWindowIn, gameObjectIn)
    {
        Transform tTransform = mGameObject.transform.Find("switch");
        mImage_Switch = tTransform.GetComponent<UnityEngine.UI.Image>();

        mSwitchPosition_LeftX = tTransform.localPosition.x;
        // The switch's starting x is taken as the left end and mirrored for the right end: a left
        // x of -40 gives a right x of 40 and a width of 80.
        mSwitchPosition_RightX = -mSwitchPosition_LeftX;
        mSwitchPosition_Width = mSwitchPosition_RightX - mSwitchPosition_LeftX;

        mText_Percentage = percentageLabel;
    }

    public void setValue(float percIn)
    {
        percIn = Mathf.Clamp(percIn, 0f, 1f);

        syncLinkedValueType(percIn);

        // With left -40 and width 80, a value of 0.25 puts the switch at -40 + 20 = -20.
        mImage_Switch.transform.localPosition = new Vector2(mSwitchPosition_LeftX + (percIn * mSwitchPosition_Width), mImage_Switch.transform.localPosition.y);

        if (mText_Percentage)
        {
            mText_Percentage.text = cUtil.floatToPercentInt(percIn) + "%";
        }
    }

    public void setValueFromNewScreenPosition(Vector2 positionIn)
    {
        float tX = positionIn.x - mGameObject.transform.position.x;
        // Maps screen x to a fraction of the button width: with the button at x 500 and half-width
        // 100, a touch at 450 gives (-50 + 100) / 200 = 0.25.
        tX = (tX + mPixelSizeHalf.x) / (mPixelSizeHalf.x * 2f);

        setValue(Mathf.Min(1f, tX));
    }

    private void syncLinkedValueType(float valIn)
    {
        switch ( mLinkedValueType)
        {
            case LINKEDVALUETPYE_MUSICVOL:
                {
                    // Music needs syncVolume to take effect immediately, while SFX only stores the
                    // multiplier. The default type 0 changes no setting.
                    cGameSettings.AUDIO_VOLUMEMULT_MUSIC = valIn;
                    cAudioMusic.syncVolume();
                    break;
                }
            case LINKEDVALUETPYE_SFXVOL:
                {
                    cGameSettings.AUDIO_VOLUMEMULT_SFX = valIn;
                    break;
                }
        }
    }
}
