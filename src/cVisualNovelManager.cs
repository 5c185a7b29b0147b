/*
 * Switches visual-novel characters between background and talking scope and resumes dialogue when
 * a scope change is handled; here the name lookup returns null and the on-screen and off-screen
 * calls return false or do nothing.
 */
using UnityEngine;

public class cVisualNovelManager
{
    /// <summary>
    /// Positions an entity can hold relative to the screen.
    /// </summary>
    public const int ENTITY_ONSCREENSTATE_NOTBEENASSIGNEDYET = 0;
    public const int ENTITY_ONSCREENSTATE_HIDDEN = 1;
    public const int ENTITY_ONSCREENSTATE_MOVING_OFFSCREEN = 2;
    public const int ENTITY_ONSCREENSTATE_MOVING_ONSCREEN = 3;
    public const int ENTITY_ONSCREENSTATE_ONSCREEN = 4;

    /// <summary>
    /// Overload for callers holding a plain string; forwards to the ref version.
    /// </summary>
    public static cEntity findEntityWithName(string nameIn, bool spawnIfNone = true)
    {
        return cVisualNovelManager.findEntityWithName(ref nameIn, spawnIfNone);
    }

    public static cEntity findEntityWithName(ref string nameIn, bool spawnIfNone = true)
    {
        return null;
    }

    public static void entity_AllCharacters_SetOffScreen(bool processNextDialogueWhenFinishedMoving, bool immediately = false)
    {
    }

    public static bool entity_SetOffScreen_ReturnTrueToStopDiaScript(string nameIn)
    {
        return false;
    }

    public static void entity_SetOffScreen(cEntity e, bool processNextDialogueWhenFinishedMoving, float direction = 1f, float speedMultIn = 1f, bool immediately = false)
    {
    }

    public static bool entity_SetOnScreen_ReturnTrueToStopDiaScript(string nameIn)
    {
        return false;
    }

    public static bool entity_SetOnScreen_ReturnTrueToStopDiaScript(cEntity e, float direction = 1f, float speedMultIn = 1f, bool immediately = false, bool setInScopeWhenFinishedMoving = false)
    {
        return false;
    }

    public static void entity_HandleFinishedAutomove(cEntity e)
    {
    }

    public static void entity_AllCharacters_SetToTheSide(cEntity exceptThis = null, bool immediately = false)
    {
    }

    public static void entity_SetToTheSide(cEntity e, float direction = 1f, float speedMultIn = 1f, bool immediately = false)
    {
    }

    /// <summary>
    /// Requests the next dialogue step only if the entity asked for it when its scope was set, then
    /// clears the flag so one scope change causes at most one request.
    /// </summary>
    public static void entity_HandleFinishedScope(cEntity e)
    {
        if (e.mExtension_VisualNovel.mProcessNextDialogueFlowWhenFinishedScope)
        {
            cDialogueManager.dia_Flow_RequestContinue();
        }

        e.mExtension_VisualNovel.mProcessNextDialogueFlowWhenFinishedScope = false;
    }

    /// <summary>
    /// Plays the background scope animation, puts the entity on sorting order 0 behind talkers, and
    /// marks it as out of talking scope.
    /// </summary>
    public static void entity_SetScopeAnim_Background(cEntity e, bool forceSkipToEnd)
    {
        e.mSpineHelper_Current_Ref.play(
            "scope_Background",
                        false,
                        2,
                        true,
                        forceSkipToEnd,
                        true,
                        1f,
                        false,
                        1f,
                        false);

        e.setSortingOrder_Manual(0);
        e.mExtension_VisualNovel.mTalkingScope_IsIn = false;
    }

    /// <summary>
    /// Stores whether dialogue should continue before starting the animation, since
    /// entity_HandleFinishedScope reads that flag; the talker gets sorting order 1, in front of
    /// background entities.
    /// </summary>
    public static void entity_SetScopeAnim_Talking(cEntity e, bool forceSkipToEnd, bool processNextDialogueFlowWhenFinished)
    {
        e.mExtension_VisualNovel.mProcessNextDialogueFlowWhenFinishedScope = processNextDialogueFlowWhenFinished;

        e.mSpineHelper_Current_Ref.play(
            "scope_Talking",
                        false,
                        2,
                        true,
                        forceSkipToEnd,
                        true,
                        1f,
                        false,
                        1f,
                        false);

        e.setSortingOrder_Manual(1);
        e.mExtension_VisualNovel.mTalkingScope_IsIn = true;
    }
}
