/*
 * Sets the 2D lighting system's darkness color, either at once or through a cColorChanger that
 * updateManual advances each frame. syncColor_IfInGame takes the color from the current map.
 * Overworld maps blend the time-of-day color by weather and region darkness; other maps use their
 * own lighting color.
 */
using UnityEngine;

public class cLightManager {

    public static bool mIsActive = true;

    public static cColorChanger mColorChanger = new cColorChanger(0.5f);

    private static cColor mWorkingColor = new cColor(1, 1, 1, 1);

    public static void init() {
        //Ye this is getting around the DDOL issue in 2D Lighting Manager
        Object.DontDestroyOnLoad(LightingManager2D.instance);
    }

    public static void syncColor_IfInGame(bool immediatelyIn) {
        if (!cCore.mAppState_QuickBool_IsInGame) {
            return;
        }
        cMapData m = cMapManager.mCurrentMapData;

        if (m == null) {
            return;
        }

        if(m.mBaseType == DBMap.BASETYPE_OVERWORLD) {
            // Darkness is clamped to 0..1; for example, weather 0.7 plus region 0.5 gives 1.
            float darknessMappingLevel = Mathf.Clamp(cWeatherManager.getCurrentWeatherDarkness_0IsNone() + DBPOI.mDarknessValFromRegion_0IsNone, 0, 1);
            mWorkingColor.special_SetFromColor_AverageBetweenDarknessValueIn_ForLighting(cTimeOfDayManager.mCurrentLightingColor, darknessMappingLevel);
            setColor(mWorkingColor, !immediatelyIn);

            return;
        }

        setColor(m.mLightingColor, !immediatelyIn);
    }

    public static bool setColor(Color colIn, bool doSoftTransition = false) {
        // Copies into the shared mWorkingColor, and the overload below receives that buffer.
        mWorkingColor.set(colIn);
        return setColor(mWorkingColor, doSoftTransition);
    }
    public static bool setColor(cColor colIn, bool doSoftTransition) {
        if (LightingManager2D.instance == null) {
            return false;
        }


        // The first color is always applied immediately, since there is nothing to fade from yet.
        if (!mColorChanger.mHasBeenSetYet) {
            doSoftTransition = false;
        }
        if (doSoftTransition) {
            // A soft transition only sets the target. updateManual pushes each changed step to the
            // lighting manager.
            mColorChanger.setTarget(colIn);
        } else {
            mColorChanger.setImmediate(colIn);
            LightingManager2D.instance.darknessColor = mColorChanger.mColor;
        }

        return true;
    }

    public static void setSpeed(float valIn) {
        mColorChanger.setSpeed(valIn);
    }

    public static void updateManual() {
        if (mColorChanger.updateManual(Time.deltaTime)) {
            LightingManager2D.instance.darknessColor = mColorChanger.mColor;
        }
    }

}
