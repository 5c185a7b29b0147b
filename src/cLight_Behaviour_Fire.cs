/*
 * Makes a 2D light flicker by easing its alpha and scale toward random targets, relative to the
 * values captured in Awake.
 */
using UnityEngine;

public class cLight_Behaviour_Fire : MonoBehaviour{
    
    public const float SPEED_ALPHA = 0.2f;
    public const float SPEED_SCALE = 0.3f;
    cPercChanger mA = new cPercChanger(1, SPEED_ALPHA, 0);
    cPercChanger mScale = new cPercChanger(1, SPEED_SCALE, 0);

    Vector2 mScaleOrig;
    float mAlphaOrig;
    LightingSpriteRenderer2D mLightComponent;

    public void Awake() {
        mLightComponent = this.GetComponent<LightingSpriteRenderer2D>();
        mScaleOrig = mLightComponent.offsetScale;
        mAlphaOrig = mLightComponent.alpha;
        mA.setCurrentAndTarget_AsSame(mLightComponent.color.a);
    }

    public void Update() {
        // When updateLinear returns false, a new target is drawn: alpha in 0.9 to 1, and scale in
        // 0.96 to 1.03 with a speed of 0.8 to 1.3 times SPEED_SCALE. Otherwise the current factor
        // scales the original, so an alpha of 0.8 times 0.95 gives 0.76.
        if (!mA.updateLinear(Time.deltaTime)) {
            mA.setTarget(cUtil.randomFloat(0.9f, 1f));
        } else {
            mLightComponent.color.a = mAlphaOrig * mA.mCurrent;
        }

        if (!mScale.updateLinear(Time.deltaTime)) {
            mScale.setTarget(cUtil.randomFloat(0.96f, 1.03f));
            mScale.mSpeed = SPEED_SCALE * cUtil.randomFloat(0.8f, 1.3f);
        } else {
            mLightComponent.offsetScale = mScaleOrig * mScale.mCurrent;
        }
    }


}
