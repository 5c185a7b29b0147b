/*
 * A direction arrow that follows a player's entity and points along the input manager's combat
 * vector. It fades in while combat is pressed and fades out otherwise, through an alpha changer
 * that is advanced each frame. The colour is set separately, and syncAlpha applies the current
 * alpha to both renderers. The sub renderer also pulses with the shared fast flicker colour.
 */
using UnityEngine;

public class cPlayerHitDirection : MonoBehaviour {
    public SpriteRenderer mSpriteRenderer_Main;
    public SpriteRenderer mSpriteRenderer_Sub; //pulse when attack
    private cColor mColor = new cColor(1f, 1f, 1f, 1f);
    private cPercChanger mPercChanger_Alpha = new cPercChanger(0f, 6f, 0f);

    public void Awake(){
        setVisible(false, true);
        // The indicator starts hidden at zero alpha and outlives scene loads, since each player
        // spawns one indicator for the whole session.
        GameObject.DontDestroyOnLoad(this);
    }
    public void setColor(cColor c, bool syncNow = true) {
        mColor.copy(c);
        if (syncNow) {
            syncAlpha();
        }
    }
    /// <summary>
    /// Showing only raises the target alpha, so it fades in. Hiding can either fade the same way or
    /// snap to zero and apply it at once.
    /// </summary>
    public void setVisible(bool valIn, bool immediately) {
        if (valIn) {
            mPercChanger_Alpha.setTarget(1f);
        } else {
            if (immediately) {//also set current
                mPercChanger_Alpha.setCurrentAndTarget_AsSame(0f);
                syncAlpha();
            } else {
                mPercChanger_Alpha.setTarget(0f);
            }
        }
    }
    public void syncAlpha(bool updateMainToo = true){
        if (mSpriteRenderer_Main && updateMainToo) {               mSpriteRenderer_Main.color = new UnityEngine.Color(mColor.mColor.r, mColor.mColor.g, mColor.mColor.b, mPercChanger_Alpha.mCurrent); }
        // The sub alpha is scaled by 0.5 × flicker alpha + 0.5. A flicker alpha of 0 halves it and
        // a flicker alpha of 1 keeps it, so the pulse never fully disappears.
        if (mSpriteRenderer_Sub) {  mSpriteRenderer_Sub.color = new UnityEngine.Color(mColor.mColor.r, mColor.mColor.g, mColor.mColor.b, mPercChanger_Alpha.mCurrent * (0.5f*cColor.mFlickerColor_Fast.mColor.a+0.5f)); }
    }
    public void updateManual(cEntity e) {
        if (e == null || e.mControlledByPlayer == null || e.mControlledByPlayer.mInputManager_Mem == null) {
            setVisible(false, true);
            return;
        }
        Vector2 vCombat = e.mControlledByPlayer.mInputManager_Mem.mCombatVector;
        transform.position = e.transform.position;
        if (e.mControlledByPlayer.mInputManager_Mem.mCombatPressed)
        {
            setVisible(true, false);
            float ang = Mathf.Atan2(vCombat.y, vCombat.x);
            // Atan2 gives radians, and multiplying by 57.29578 turns them into degrees. The -90
            // offset makes an upward vector, (0, 1) → 90°, come out as 0, so the sprite's up
            // direction follows the aim.
            transform.rotation = Quaternion.AngleAxis(-90f + ang * 57.29578f, Vector3.forward);
        } else {
            setVisible(false, false);
        }
        // The main renderer is updated only when updateLinear's result is true, while the pulsing
        // sub renderer is updated every frame.
        syncAlpha(mPercChanger_Alpha.updateLinear(Time.deltaTime));
    }
}
