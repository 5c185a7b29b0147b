using UnityEngine;
using Spine;

/// <summary>
/// Registers this game's mounts and publishes itself as the shared DBMount instance when
/// constructed.
/// </summary>
public class DBMountTQ : DBMount
{
    public static cMountData rCamel;

    public DBMountTQ() : base()
    {
        DBMount.mInstance = this;
    }

    //============================================================================================================
    public override void loadDatabase()
    {
        // Room for three slots while only one mount is created here.
        DBMount.setArraySize(3);

        // Fills the public rCamel field by reference so other code can reach the camel directly.
        cr(ref rCamel, 1.8f, false, "Camel", false, false);


        cUtil.log("Databse mount TQ loaded! Total=" + DBMount.mTotal);
    }

    /// <summary>
    /// For mount animation extra animations
    /// </summary>
    public static void animExtra_PlayInit(cMountData mountData, cSpineHelper spineHelper)
    {

    }

    /// <summary>
    /// For mount animation extra animations
    /// </summary>
    public static void animExtra_PlayStartup(cMountData mountData, cSpineHelper spineHelper)
    {
    }

    /// <summary>
    /// For mount animation extra animations
    /// </summary>
    public static void animExtra_PlayHit(cMountData mountData, cSpineHelper spineHelper)
    {

    }

    /// <summary>
    /// Velocity x of the hero
    /// </summary>
    public static void animExtra_PlayMoving(float velocityXIn, cMountData mountData, cSpineHelper spineHelper)
    {

    }
}
