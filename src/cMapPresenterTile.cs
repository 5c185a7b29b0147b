using UnityEngine;

public class cMapPresenterTile : MonoBehaviour
{
    public const int BEHAVIOURTYPE_NULL = 0;
    public const int BEHAVIOURTYPE_2D_WATERANIMATION = 1;

    public SpriteRenderer mSpriteRenderer;
    public cTerrainData mCurrentLinkedTerrainData = null;

    public bool mLOS_HasBeenDone = false;
    public bool mLOS_IsBlack = true;
    public bool mLOS_IsBlack_Final = true;
    public bool mLOS_BakedValue = false;

    public int mGridLocX = 0;
    public int mGridLocY = 0;
    public int mCurrentUpdateBehaviourType = 0;
    private void Awake()
    {
        mSpriteRenderer = GetComponent<SpriteRenderer>();
        // Update stays off until a behaviour type is set, so static tiles cost no per-frame work.
        enabled = false;
    }

    public void setBehaviourType(int typeIn)
    {
        mCurrentUpdateBehaviourType = typeIn;
        enabled = (mCurrentUpdateBehaviourType != BEHAVIOURTYPE_NULL);
    }

    private void Update()
    {
        if (mCurrentUpdateBehaviourType == BEHAVIOURTYPE_2D_WATERANIMATION)
        {
            // Changes the water sprite only on the shared 250 ms beat, so all water tiles switch
            // frames together.
            if (cUtil.isUniversalTimeActiveThisFrame_250ms())
            {
                if (mCurrentLinkedTerrainData != null)
                {
                    mSpriteRenderer.sprite = mCurrentLinkedTerrainData.resolveSprite(cUtil.mUniversalTimeLeft_Counter_250ms);
                }
            }
        }
    }
}
