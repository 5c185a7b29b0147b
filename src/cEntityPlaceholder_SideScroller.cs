/*
 * Scene component that marks where a side-scroller entity is placed. It holds the entity's
 * settings, wander state, optional turret and HP bar, and the entity generated from it. Its
 * trigger callbacks report colliders on the UFO beam layer to cGameChangerTQ, passing true on
 * entry and false on exit.
 */
using UnityEngine;

public class cEntityPlaceholder_SideScroller : MonoBehaviour
{
    public int mEntityIndex;
    public int mFlagInt1;
    public float mCentreYOffset;

    [System.NonSerialized]
    public cEntity mGeneratedEntity;

    public int mCharacterIndex = -1;

    public Transform mGroundDetection_TopLeft;
    public Transform mGroundDetection_BottomRight;

    [System.NonSerialized]
    public bool mWander_Active;
    [System.NonSerialized]
    public float mWander_Dir;
    [System.NonSerialized]
    public float mWander_Speed = 1.0f;
    [System.NonSerialized]
    public float mWander_Duration;

    [System.NonSerialized]
    public Vector3 mInitialSpawnPoint;

    [System.NonSerialized]
    public cCharacterData mCharacterData;

    public c2DSideScroller_Turret mTurret;

    public cMapHPBar mMapHPBar;

    [System.NonSerialized]
    public bool mIsInUFOBeam;

    public cFactionData mCurrentFaction;

    public void setState(int stateIn)
    {
    }

    //Just for UFO Beam clearing only, otherwise get from World Scene
    private void OnTriggerEnter2D(Collider2D c)
    {
        // Colliders on any other layer are ignored.
        if (c.gameObject.layer == cGameSettings.LAYER_UFOBEAM)
        {
            cGameChangerTQ.UFOBeam_setIsInUFOBeam(this, true);
        }
    }

    private void OnTriggerExit2D(Collider2D c)
    {
        if (c.gameObject.layer == cGameSettings.LAYER_UFOBEAM)
        {
            cGameChangerTQ.UFOBeam_setIsInUFOBeam(this, false);
        }
    }
}
