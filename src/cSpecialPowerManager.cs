using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The base hooks do nothing. Behaviour comes from the subclass instance stored in mInstance.
/// </summary>
public class cSpecialPowerManager
{
    public const int TYPE_BIGPROJECTILES = 1;
    public const int TYPE_SLOWMOTION = 2;
    public const int TYPE_PROJECTILESHOWER = 3;
    public const int TYPE_PROJECTILECIRCLEBURST = 5;

    public static cSpecialPowerManager mInstance; //MUST create and set instance in extended load method, otherwise can't resolve all data (such as enums)


    public virtual void processJustBeenEnabled(cEntity e, cSpecialPowerSettings sp)
    {

    }

    public virtual void processSpecialPowerHit(cEntity e, cSpecialPowerSettings sp, Vector2 directionIn)
    {

    }
}
