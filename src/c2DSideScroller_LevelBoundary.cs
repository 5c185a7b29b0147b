/*
 * Registers this object's position in Awake as the top-left or bottom-right level corner with
 * cLevelBoundManager, then disables itself.
 */
using UnityEngine;

public class c2DSideScroller_LevelBoundary : MonoBehaviour {

    public bool isTopLeft;

	// Use this for initialization
	void Awake () {

        if (isTopLeft)
        {
            cLevelBoundManager.set_TopLet(transform.position); 
        }else
        {
            cLevelBoundManager.set_BottomRight(transform.position);
        }
	}
	
    /// <summary>
    /// Start runs after Awake, so the corner is already registered before the object goes inactive.
    /// </summary>
    void Start()
    {
        //Destroy myself.
        gameObject.SetActive(false);
        Destroy(this);
    }

}
