/*
 * Makes a 2D lighting sprite shimmer by moving its colour, alpha and scale toward random targets
 * and choosing fresh targets once each one arrives. Awake starts the light on a random palette
 * colour and picks the first colour target, and Update steps every channel linearly by frame time.
 * The three colour channels move at separately randomised speeds, and a new palette colour is
 * chosen only after all three have stopped; alpha and scale pick new targets on their own.
 */
using UnityEngine;

public class cLight_Behaviour_FlickerMagical : MonoBehaviour
{
	public const float SPEED_COL = 0.1f;
	public const float SPEED_ALPHA = 0.04f;
	public const float SPEED_SCALE = 0.2f;
    public static Color[] colList = new Color[]{ new Color( 0.541f, 0.388f, 0.0314f ),
                                                new Color( 0.055f, 0.53f, 0f ),
                                                new Color( 0.2941f, 0.6784f, 0f ),
                                                new Color( 0.53f, 0f, 0.1686f ),
                                            };
	public Vector2 mScaleOrig;

    private cPercChanger mR = new cPercChanger( 1.0f, 1.0f, 0.0f );
    private cPercChanger mG = new cPercChanger( 1.0f, 1.0f, 0.0f );
    private cPercChanger mB = new cPercChanger( 1.0f, 1.0f, 0.0f );
    private cPercChanger mA = new cPercChanger( 1.0f, SPEED_ALPHA, 0.0f );
    /// <summary>
    /// A multiplier applied to mScaleOrig, the light's offsetScale captured in Awake.
    /// </summary>
    private cPercChanger mScale = new cPercChanger( 1.0f, SPEED_SCALE, 0.0f );

    private LightingSpriteRenderer2D mLightComponent;


	public void Awake()
	{
        mLightComponent = GetComponent<LightingSpriteRenderer2D>();

        mScaleOrig = mLightComponent.offsetScale;
        mLightComponent.color = colList[ cUtil.randomInt( 0, colList.Length ) ];
        mR.setCurrentAndTarget_AsSame( mLightComponent.color.r );
        mG.setCurrentAndTarget_AsSame( mLightComponent.color.g );
        mB.setCurrentAndTarget_AsSame( mLightComponent.color.b );
        mA.setCurrentAndTarget_AsSame( mLightComponent.color.a );

        setRandomTarget();
	}


    public void setRandomTarget()
    {
        Color targetCol = colList[ cUtil.randomInt( 0, colList.Length ) ];
        // Rerolls while the pick equals the light's current colour, so a new target normally
        // differs from where the light already is.
        while ( targetCol == mLightComponent.color)
        {
            targetCol = colList[ cUtil.randomInt( 0, colList.Length ) ];
        }
        mR.setTarget( targetCol.r );
        mR.mSpeed = SPEED_COL * cUtil.randomFloat(0.6f, 1.9f );
        mG.setTarget( targetCol.g );
        mG.mSpeed = SPEED_COL * cUtil.randomFloat(0.6f, 1.9f );
        mB.setTarget( targetCol.b );
        mB.mSpeed = SPEED_COL * cUtil.randomFloat(0.6f, 1.9f );
    }


	public void Update()
	{
        //RGB update.
        if ( (!mR.updateLinear( Time.deltaTime )) &
             (!mG.updateLinear( Time.deltaTime)) &
             (!mB.updateLinear( Time.deltaTime)) )
        {
            setRandomTarget();
        }
        else
        {
            mLightComponent.color.r = mR.mCurrent;
            mLightComponent.color.g = mG.mCurrent;
            mLightComponent.color.b = mB.mCurrent;
        }

        //Alpha update.
        if ( !mA.updateLinear( Time.deltaTime ) )
        {
            // Alpha keeps its SPEED_ALPHA rate and only gets a new target between 0.4 and 1.0.
            mA.setTarget( cUtil.randomFloat( 0.4f, 1.0f ) );
        }
        else
        {
            mLightComponent.color.a = mA.mCurrent;
        }

        //Scale update.
        if ( !mScale.updateLinear( Time.deltaTime ) )
        {
            // The new scale target is 0.5 to 1.5 times the original, with the speed varied between
            // 0.6 and 1.2 times SPEED_SCALE.
            mScale.setTarget( cUtil.randomFloat( 0.5f, 1.5f ) );
            mScale.mSpeed = SPEED_SCALE * cUtil.randomFloat( 0.6f, 1.2f );
        }
        else
        {
            //Change the scale of the light!
            mLightComponent.offsetScale = mScaleOrig * mScale.mCurrent;
        }
	}
}
