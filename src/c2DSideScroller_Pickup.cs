/*
 * A physics pickup that drifts upward while inside a UFO beam and otherwise gets occasional small
 * upward nudges. It hands contact with the player layer to cGameChanger. Trigger enter and exit on
 * the beam layer set and clear the beam flag.
 */
using UnityEngine;
public class c2DSideScroller_Pickup : MonoBehaviour
{
    public int mItemInDatabase = -1; //the item we are...
    private bool mIsInUFOBeam = false;

    private Rigidbody2D mRigidBody;

    void Awake()
    {
        mRigidBody = GetComponent<Rigidbody2D>();

    }

    public void requestDelete()
    {
        //handle requests to delete...        
        Destroy(gameObject);
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        if( c.gameObject.layer == cGameSettings.LAYER_UFOBEAM)
        {
            mIsInUFOBeam = true;
        }
    }

    void OnTriggerExit2D(Collider2D c)
    {
        if (c.gameObject.layer == cGameSettings.LAYER_UFOBEAM)
        {
            mIsInUFOBeam = false;
        }
    }

    void OnCollisionEnter2D(Collision2D c)
    {
        if (c.gameObject.layer == cGameSettings.LAYER_2DSIDESCROLLINGPLAYER)
        {
            //contact with player!
            cGameChanger.sideScroller_Pickup_HandleCollideWithPlayer(this, c);
        }
    }

    public void Update()
    {
        if (mIsInUFOBeam)
        {
            //push up!
            mRigidBody.AddForce(Vector2.up * 140 * Time.deltaTime);
            // While the pickup is in the beam, the random nudge is skipped.
            return;
        }
        
        // On frames where the shared 250 ms tick is active, a 24% chance applies an upward force
        // of 10.
        if (cUtil.isUniversalTimeActiveThisFrame_250ms() && cUtil.randomChance(0.24f))
        {
            mRigidBody.AddForce(Vector2.up* new Vector2(cUtil.randomFloat(-.3f, .3f),1) * 10);
        }

        



    }
}
