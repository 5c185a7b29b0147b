/*
 * Base platform layer holding one shared instance, which a subclass such as cSteamPlatform assigns
 * to mInstance. The static helpers route through that instance and fall back to defaults when it
 * is null. Its virtual hooks do nothing, report not suspended or allow saving until a subclass
 * overrides them. It also keeps the static button icon sprites that input prompts read.
 * setKeySprites_PCXbox fills them from one sprite atlas, choosing either PlayStation or Xbox art,
 * and then maps the game's Inventory, Use and Minimap actions onto particular face buttons.
 */
using UnityEngine;
using UnityEngine.U2D;

public class cPlatform : MonoBehaviour {
    public static cPlatform mInstance = null;
    public static bool mInput_Player2HasJustLeftManuallyFromDropOut = false;
    public static int mInput_IgnoreJoinRequest_PlayerJustLeft_JPIndex = -1;

    /// <summary>
    /// Starts at 1, which matches the fixed value returned by
    /// display_GetSafeAreaRatio_Forced_MayNotBeFullyInit.
    /// </summary>
    public static float mDisplay_SafeAreaRatio = 1f;

    //---------------------------------------------------------------------------------
    public static Sprite mSprite_Button_DPad_U;
    public static Sprite mSprite_Button_DPad_D;
    public static Sprite mSprite_Button_DPad_L;
    public static Sprite mSprite_Button_DPad_R;

    public static Sprite mSprite_Button_Start;
    public static Sprite mSprite_Button_Select;
    public static Sprite mSprite_Button_Cross;
    public static Sprite mSprite_Button_Circle;
    public static Sprite mSprite_Button_Triangle;
    public static Sprite mSprite_Button_Square;
    public static Sprite mSprite_Button_L1;
    public static Sprite mSprite_Button_L2;
    public static Sprite mSprite_Button_L3;
    public static Sprite mSprite_Button_R1;
    public static Sprite mSprite_Button_R2;
    public static Sprite mSprite_Button_R3;


    public static Sprite mSprite_ButtonDefined_Inventory;
    public static Sprite mSprite_ButtonDefined_Use;
    public static Sprite mSprite_ButtonDefined_Minimap;

    public virtual void initResources() { }
    /// <summary>
    /// Returns a constant 1 without reading the display or mDisplay_SafeAreaRatio, so it can be
    /// called before anything is set up.
    /// </summary>
    public static float display_GetSafeAreaRatio_Forced_MayNotBeFullyInit() {
        return 1f;
    }
    /// <summary>
    /// Reports false while no platform instance exists, so callers can query it during start-up.
    /// </summary>
    public static bool isSuspended() {
        if (mInstance == null) {
            return false;
        }
        return mInstance.isSuspended_Instance();
    }
    public virtual bool isSuspended_Instance() {
        return false;
    }
    public virtual bool canSaveGame() {
        return true;
    }
    /// <summary>
    /// The atlas is loaded from Resources only the first time and then cached in cGameSettings, so
    /// later calls just swap sprites. The same atlas holds both icon sets, and the argument picks
    /// which set of names is looked up.
    /// </summary>
    public static void setKeySprites_PCXbox(bool asPS4Icons = false) {
        if (cGameSettings.mSpriteAtlas_KeySprites == null) {
            cGameSettings.mSpriteAtlas_KeySprites = Resources.Load<SpriteAtlas>("SpriteAtlas/keySpriteButtons_PCMobile");
        }
        SpriteAtlas atlasRuntimeInstance = cGameSettings.mSpriteAtlas_KeySprites;
        if (asPS4Icons) {
            mSprite_Button_DPad_U = atlasRuntimeInstance.GetSprite("buttonIcon_PS4_DPad_U");
            mSprite_Button_DPad_D = atlasRuntimeInstance.GetSprite("buttonIcon_PS4_DPad_D");
            mSprite_Button_DPad_L = atlasRuntimeInstance.GetSprite("buttonIcon_PS4_DPad_L");
            mSprite_Button_DPad_R = atlasRuntimeInstance.GetSprite("buttonIcon_PS4_DPad_R");
            mSprite_Button_Cross = atlasRuntimeInstance.GetSprite("buttonIcon_PS4_Cross_Shadow");
            mSprite_Button_Circle = atlasRuntimeInstance.GetSprite("buttonIcon_PS4_Circle_Shadow");
            mSprite_Button_Square = atlasRuntimeInstance.GetSprite("buttonIcon_PS4_Square_Shadow");
            mSprite_Button_Triangle = atlasRuntimeInstance.GetSprite("buttonIcon_PS4_Triangle_Shadow");
            mSprite_Button_Start = atlasRuntimeInstance.GetSprite("buttonIcon_PS4_Options");
            mSprite_Button_Select = atlasRuntimeInstance.GetSprite("buttonIcon_PS4_Touchpad");
            mSprite_Button_L1 = atlasRuntimeInstance.GetSprite("buttonIcon_PS4_L1_Shadow");
            mSprite_Button_L2 = atlasRuntimeInstance.GetSprite("buttonIcon_PS4_L2_Shadow");
            mSprite_Button_R1 = atlasRuntimeInstance.GetSprite("buttonIcon_PS4_R1_Shadow");
            mSprite_Button_R2 = atlasRuntimeInstance.GetSprite("buttonIcon_PS4_R2_Shadow");
            // The action icons alias the face-button sprites, so they follow whichever set was
            // loaded: Inventory uses Circle, Minimap uses Triangle and Use uses Cross.
            mSprite_ButtonDefined_Inventory = mSprite_Button_Circle;
            mSprite_ButtonDefined_Minimap = mSprite_Button_Triangle;
            mSprite_ButtonDefined_Use = mSprite_Button_Cross;

        } else {
            mSprite_Button_DPad_U = atlasRuntimeInstance.GetSprite("buttonIcon_XboxOne_DPad_U");
            mSprite_Button_DPad_D = atlasRuntimeInstance.GetSprite("buttonIcon_XboxOne_DPad_D");
            mSprite_Button_DPad_L = atlasRuntimeInstance.GetSprite("buttonIcon_XboxOne_DPad_L");
            mSprite_Button_DPad_R = atlasRuntimeInstance.GetSprite("buttonIcon_XboxOne_DPad_R");
            mSprite_Button_Cross = atlasRuntimeInstance.GetSprite("buttonIcon_XboxOne_A");
            mSprite_Button_Circle = atlasRuntimeInstance.GetSprite("buttonIcon_XboxOne_B");
            mSprite_Button_Square = atlasRuntimeInstance.GetSprite("buttonIcon_XboxOne_X");
            mSprite_Button_Triangle = atlasRuntimeInstance.GetSprite("buttonIcon_XboxOne_Y");
            mSprite_Button_Start = atlasRuntimeInstance.GetSprite("buttonIcon_XboxOne_Menu");
            mSprite_Button_Select = atlasRuntimeInstance.GetSprite("buttonIcon_XboxOne_Window");
            mSprite_Button_L1 = atlasRuntimeInstance.GetSprite("buttonIcon_XboxOne_LB");
            mSprite_Button_L2 = atlasRuntimeInstance.GetSprite("buttonIcon_XboxOne_LT");
            mSprite_Button_R1 = atlasRuntimeInstance.GetSprite("buttonIcon_XboxOne_RB");
            mSprite_Button_R2 = atlasRuntimeInstance.GetSprite("buttonIcon_XboxOne_RT");
            // Same action mapping as the PlayStation branch, which on this layout is B for
            // Inventory, Y for Minimap and A for Use.
            mSprite_ButtonDefined_Inventory = mSprite_Button_Circle;
            mSprite_ButtonDefined_Minimap = mSprite_Button_Triangle;
            mSprite_ButtonDefined_Use = mSprite_Button_Cross;
        }
    }
    public virtual void inputUtil_CleanUpJoypadStoppedBeingUsed(cJoypadDevice jd) { }

    //---------------------------------------------------------------------------------
    public virtual void updateManual() { }
}
