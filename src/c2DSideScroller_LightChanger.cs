/*
 * A trigger zone that passes mColor to cLightManager.setColor when an entity with a controlling
 * player enters it.
 */
using UnityEngine;
public class c2DSideScroller_LightChanger : MonoBehaviour
{
    private cEntity mWorkingEntity;
    public Color mColor;

    // Use this for initialization
    void Awake()
    {
        

    }

    void OnTriggerEnter2D(Collider2D c)
    {
        
        // Each enter overwrites the field, even with null when the collider has no cEntity.
        mWorkingEntity = c.gameObject.GetComponent<cEntity>();
        if (mWorkingEntity != null)
        {
            if (mWorkingEntity.mControlledByPlayer != null)
            {
                //change color.
                cLightManager.setColor(mColor, true);
            }
        }
    }



}
