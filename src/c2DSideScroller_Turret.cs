/*
 * Controls a turret whose barrel child orbits the turret's pivot. Callers pass the controlling
 * entity to updateManual, which sets a target angle from the player's combat aim vector (AI
 * callers use setRotation_AngleDegrees_ForAI instead), then eases rotation and barrel radius
 * toward their targets. With a nonzero width multiplier, the radius follows an ellipse, so the
 * barrel traces an oval. Animations go through a Spine helper when a Spine object is assigned;
 * without one, setActive toggles the whole GameObject. Awake only sets up the barrel when there is
 * at least one child.
 */
using Spine;
using Spine.Unity;
using UnityEngine;


public class c2DSideScroller_Turret : MonoBehaviour
{


    
    public bool mIsActive = false;
    /// <summary>
    /// At zero the path stays circular; otherwise the ellipse width is the barrel's starting height
    /// times this value.
    /// </summary>
    public float mUseElipse_WidthMult;//wider for width... uses the same height as registered....
    private float mUseElipse_W; 
    private float mUseElipse_H;




    [Header("Spine Specific")]
    public Transform mTransform_SpineObject; //the game object for spine, can be nothing.;
    private cSpineHelper mSpineHelper_Turret;


    //TURRET MOVEMENTS...
    [ShowOnly]
    public cPercChanger_Rotation mPercChanger_Rotation = new cPercChanger_Rotation(0f, 200f, 0.2f); //vars used to slowly plan out scales

    /// <summary>
    /// Taken from the first child in Awake; its offset along local y is the orbit radius.
    /// </summary>
    [System.NonSerialized]
    public Transform mTransform_Turret_Actual; //the thing that actually moved away... needed for precition calculations...
    public cPercChanger mPercChanger_TurretRadius = new cPercChanger(0, 10);
    public Transform mTransform_Turret_Face; 



    // Use this for initialization
    void Awake()
    {
        if (transform.childCount > 0)
        {
            mTransform_Turret_Actual = transform.GetChild(0);

            //init spine
            if (mTransform_SpineObject)
            {
                mSpineHelper_Turret = new cSpineHelper(mTransform_SpineObject.GetComponent<SkeletonAnimation>(), anim_HandleEvent);
            }

            // The barrel's starting local y becomes the ellipse's vertical semi-axis and the
            // starting radius.
            mUseElipse_H = mTransform_Turret_Actual.transform.localPosition.y;
            mUseElipse_W = mUseElipse_H * mUseElipse_WidthMult;
            mPercChanger_TurretRadius.setCurrentAndTarget_AsSame(mUseElipse_H);

            anim_PlayHide(true);//start in the hidden state
        }
        

    }


    public void setActive(bool valIn,bool immediately=false)
    {
        // A repeated call with the same value does nothing, so no animation is restarted.
        if (mIsActive == valIn)
        {
            return;
        }

        mIsActive = valIn;

        // Without Spine, visibility is the GameObject's active state.
        if (mSpineHelper_Turret == null)
        {
            //this is programtic, do the same for these.
            gameObject.SetActive(mIsActive);
        }

        if (valIn == true)
        {
            anim_PlayShow(immediately);
        }else
        {
            anim_PlayHide(immediately);
        }


        
    }


    //helpers

    public void setRotation_AngleDegrees_ForAI(float angleIn)
    {
        // Sets the target angle in degrees; updateManual eases toward it.
        mPercChanger_Rotation.setTarget(angleIn);
    }

    
    public void anim_PlayHide(bool skipToEnd)
    {
        if (mSpineHelper_Turret != null)
        {
            mSpineHelper_Turret.play("hide", false, 0, true, skipToEnd, true);
        }

    }

    public void anim_PlayShow(bool skipToEnd)
    {
        if (mSpineHelper_Turret != null)
        {
            mSpineHelper_Turret.play("show", false, 0, true, skipToEnd, true);
        }
    }

    public void anim_PlayIdle()
    {
        if (mSpineHelper_Turret != null)
        {
            mSpineHelper_Turret.play("idle", true, 0, true,false,true);
        }
    }

    public void anim_PlayShoot()
    {
        if (mSpineHelper_Turret != null)
        {
            // Shoot plays once, then idle is queued to loop after it.
            mSpineHelper_Turret.play("shoot", false, 0, false, false,true,10);
            mSpineHelper_Turret.queue("idle", true, 0);
        }
    }


    //used if you ever need to trigger spine behaviors.
    public void anim_HandleEvent(TrackEntry trackEntry, Spine.Event e)
    {


    }


    

    public void updateManual(cEntity e)
    {
        if (!mIsActive || e == null)
        {
            return;
        }



        if (e.mControlledByPlayer != null)
        {
            updateManual_AsPlayerControlled(e, e.mControlledByPlayer);
        }
        else//ai handling
        {
            //handle regular stuff...
            updateManual_AsAI(e);
        }

        //handle rotation.
        bool rotUpdated = mPercChanger_Rotation.updateLinear(Time.deltaTime);
        // The radius depends only on the angle, so it is recomputed only when the rotation moved.
        if (rotUpdated )
        {
            transform.rotation = Quaternion.AngleAxis(mPercChanger_Rotation.mCurrent, Vector3.forward);
            //keep parent straight!
            if (mTransform_Turret_Face)
            {
                // Resets the face to zero world rotation so it stays upright while the turret
                // turns.
                mTransform_Turret_Face.rotation = Quaternion.AngleAxis(0, Vector3.forward);
            }


            //only needed for elipsal hmmm
            if (mUseElipse_WidthMult != 0)
            {
                //update the radius...
                float theta = Mathf.Deg2Rad * mPercChanger_Rotation.mCurrent;

                float a = mUseElipse_W * Mathf.Cos(theta); //width
                a = a * a;
                float b = mUseElipse_H * Mathf.Sin(theta);
                b = b * b;
                
                                
                // Polar ellipse radius measured from local up: with H=2 and multiplier 1.5 (W=3),
                // 0° gives 6/3=2 and 90° gives 6/2=3.
                mPercChanger_TurretRadius.setTarget( ( (mUseElipse_H * mUseElipse_W) / Mathf.Sqrt( (a) + (b))));
            }
            
        }
        if (  mPercChanger_TurretRadius.updateLinear(Time.deltaTime))
        {
            Vector2 pNext = new Vector2(0, mPercChanger_TurretRadius.mCurrent);
            // The offset lies along local y, so the turret's rotation aims the barrel.
            mTransform_Turret_Actual.localPosition = pNext;
        }
    }

    private void updateManual_AsPlayerControlled(cEntity e, cPlayer p)
    {
        //adjust angle...

        float fAngle = 57.29578f * Mathf.Atan2(p.mInputManager_Mem.mCombatVector_Preview.y,p.mInputManager_Mem.mCombatVector_Preview.x);

        // Subtracting 90 makes angle 0 point along local up, so an aim of (1,0) gives -90 and the
        // barrel points right.
        mPercChanger_Rotation.setTarget(-90 + fAngle);
    }

    private void updateManual_AsAI(cEntity e)
    {

    }
}
