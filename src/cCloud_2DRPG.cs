/*
 * Pooled ambient sprites that drift around the camera as clouds or dungeon fog. initFromMapLoad
 * loads both sprite sets once, picks the behaviour, sizes a wrap area from the screen size, sets a
 * random wind and spawns 10 instances from a static pool. The pool reuses inactive entries and
 * grows by 5 when full. container_ClearAll deactivates the in-use range, and container_UpdateAll
 * moves each active instance, which wraps around the camera and re-randomises its look on each
 * wrap; fog also eases its scale.
 */
using UnityEngine;

public class cCloud_2DRPG : MonoBehaviour
{
	//2D Clouds/Fog

	//
	public const int	BEHAVIOUR_CLOUDS						= 1; //cCloud_2DRPG
	/// <summary>
	/// mCurrentBehaviour starts at 0, which matches neither behaviour, so randomise changes nothing
	/// until initFromMapLoad sets one.
	/// </summary>
	public const int	BEHAVIOUR_DUNGEONFOG					= 2; //cCloud_2DRPG
	public static int	mCurrentBehaviour						= 0;
	//
	public static cCloud_2DRPG[] mStaticArray				= null; //null, or after the first spawn, = new cCloud_2DRPG[10];
	public static int mStaticArrayTotal						= 0; //contains total spawned (for recycling)
	public static int mStaticArrayTotalInUse				= 0; //contains total active (also used in loops to validate those currently active (for .findFree())
	//
	public static Vector2	mWindVelocity					= Vector2.zero;

	/// <summary>
	/// Resolved on the first map load; if one set stays null, that behaviour spawns nothing.
	/// </summary>
	public static Sprite[] mSpriteData_Cloud				= null;
	public static Sprite[] mSpriteData_Fog					= null;
	public const string	SPRITE_FILENAME_CLOUD				= "ambience_Cloud";
	public const string	SPRITE_FILENAME_FOG					= "ambience_Fog";
	//
	public static Vector2 mScale_Cloud						= new Vector2(1.0f, 0.7f);
	/// <summary>
	/// Shared working colours whose alpha each randomise call rewrites; Color is a struct, so each
	/// renderer keeps its own copy once assigned.
	/// </summary>
	public static Color mWorkingColor_Cloud					= Color.white;
	public static Color mWorkingColor_Shadow				= Color.black;
	//
	public static Vector2	mBoundariesHalf					= Vector2.zero;
	/// <summary>
	/// The wrap area is a multiple of screen size. With mUnityW 10, clouds get a half-width of
	/// 10*1.55/2 = 7.75, so x wraps once a cloud is more than 7.75 from the camera.
	/// </summary>
	public const float		BOUNDARY_X_CLOUDS				= 1.55f;
	public const float		BOUNDARY_Y_CLOUDS				= 2.3f;
	public const float 		BOUNDARY_X_DUNGEONFOG			= 2.0f;
	public const float 		BOUNDARY_Y_DUNGEONFOG			= 2.0f;
	
	//Static
	public static bool mHasBeenInit							= false;
	
	//individual
	public bool mIsActive							= false;
	public Vector2 mBasePos							= Vector2.zero;
	public Vector2 mVelocity						= Vector2.zero;
	public SpriteRenderer	mSpriteRenderer_Cloud	= null;
	public SpriteRenderer	mSpriteRenderer_Shadow	= null;
	/// <summary>
	/// Fog scale easing, stepped by updateDampening in updateManual_.
	/// </summary>
	public cPercChanger mPercChanger_Scale			= new cPercChanger(1.0f, 0.20f, 0.0400f);

	//
	public void initFromJustSpawned()
	{
		// The root renderer is the shadow, and for fog the only visible sprite; the first child
		// holds the cloud sprite.
		mSpriteRenderer_Shadow	= this.GetComponent<SpriteRenderer>();
		mSpriteRenderer_Cloud	= this.transform.GetChild(0).GetComponent<SpriteRenderer>();
	}

	//-
	public static void initFromMapLoad(int behaviourIn)
	{
		// Sprites are resolved only on the first call; mHasBeenInit stays true for later map
		// loads.
		if (mHasBeenInit == false)
		{
			mHasBeenInit = true;
			mSpriteData_Cloud	= DBMapObject.resolveSprites_External(cGameSettings.mSpriteAtlas_GameAmbience, SPRITE_FILENAME_CLOUD);
			mSpriteData_Fog		= DBMapObject.resolveSprites_External(cGameSettings.mSpriteAtlas_GameAmbience, SPRITE_FILENAME_FOG);
		}

		//
		mCurrentBehaviour = behaviourIn;
		if (mCurrentBehaviour == BEHAVIOUR_CLOUDS)
		{
			// Boundaries are set even when sprites are missing; the early return then skips the
			// wind and spawning.
			mBoundariesHalf.x	= cUtil.mUnityW * BOUNDARY_X_CLOUDS / 2.0f;
			mBoundariesHalf.y	= cUtil.mUnityH * BOUNDARY_Y_CLOUDS / 2.0f;
			if (mSpriteData_Cloud == null)
				return;

			// Each wind axis gets a magnitude of 0.3 to 1.0 with a random sign.
			mWindVelocity.x = cUtil.randomFloat(0.30f, 1.00f) * cUtil.randomFloat1orMinus1();
			mWindVelocity.y = cUtil.randomFloat(0.30f, 1.00f) * cUtil.randomFloat1orMinus1();
			//
			for (int i = 0; i < 10; i ++)
				cCloud_2DRPG.container_SpawnNew().randomise(true, true);
		}
		else if (mCurrentBehaviour == BEHAVIOUR_DUNGEONFOG)
		{
			mBoundariesHalf.x	= cUtil.mUnityW * BOUNDARY_X_DUNGEONFOG / 2.0f;
			mBoundariesHalf.y	= cUtil.mUnityH * BOUNDARY_Y_DUNGEONFOG / 2.0f;
			if (mSpriteData_Fog == null)
				return;

			// Fog wind is stronger, 0.7 to 1.2 per axis.
			mWindVelocity.x = cUtil.randomFloat(0.70f, 1.20f) * cUtil.randomFloat1orMinus1();
			mWindVelocity.y = cUtil.randomFloat(0.70f, 1.20f) * cUtil.randomFloat1orMinus1();
			//
			for (int i = 0; i < 10; i ++)
				cCloud_2DRPG.container_SpawnNew().randomise(true, true);
		}
	}

	//-
	public void setActive(bool valIn)
	{
		if (valIn == true)
		{
			mIsActive = true;
			this.gameObject.SetActive(true);
		}
		else
		{
			mIsActive = false;
			this.gameObject.SetActive(false);
			// Deactivated instances are moved back to the origin.
			this.transform.position = new Vector2(0, 0);
		}
	}

	//-
	private void randomise(bool doX, bool doY)
	{
        // Both behaviours place the base position randomly in the wrap area around the camera on
        // the requested axes, then roll speed, alpha and sprite. Clouds show a tinted cloud over a
        // matching shadow; fog hides the child and uses only the root renderer.
        if (mCurrentBehaviour == BEHAVIOUR_CLOUDS)
		{
			//
			if (doX == true) mBasePos.x = (cCamera.mCameraComponent.transform.position.x + cUtil.randomFloat(-mBoundariesHalf.x, mBoundariesHalf.x));
			if (doY == true) mBasePos.y = (cCamera.mCameraComponent.transform.position.y + cUtil.randomFloat(-mBoundariesHalf.y, mBoundariesHalf.y));

			//
			mVelocity.x = cUtil.randomFloat(0.10f, 0.60f);
			mVelocity.y = cUtil.randomFloat(0.10f, 0.60f);
			mWorkingColor_Cloud.a = cUtil.randomFloat(0.10f, 0.40f);
			// The shadow's alpha follows the cloud's.
			mWorkingColor_Shadow.a = mWorkingColor_Cloud.a;
			mSpriteRenderer_Cloud.enabled = true;
			mSpriteRenderer_Cloud.color = mWorkingColor_Cloud;
			mSpriteRenderer_Shadow.color = mWorkingColor_Shadow;
			mSpriteRenderer_Cloud.sprite = mSpriteData_Cloud[cUtil.randomInt(0, mSpriteData_Cloud.Length)];
            mSpriteRenderer_Shadow.sprite = mSpriteRenderer_Cloud.sprite;
			mSpriteRenderer_Shadow.sortingLayerID = cGameSettings.SORTINGORDER_ID_CLOUD;
			// Cloud shadow scale is (1, 0.7) times 0.9 to 1.1, e.g. 1.05 gives (1.05, 0.735).
			mSpriteRenderer_Shadow.transform.localScale = (mScale_Cloud * cUtil.randomFloat(0.90f, 1.10f));
		}
		else if (mCurrentBehaviour == BEHAVIOUR_DUNGEONFOG)
		{
			//
			if (doX == true) mBasePos.x = (cCamera.mCameraComponent.transform.position.x + cUtil.randomFloat(-mBoundariesHalf.x, mBoundariesHalf.x));
			if (doY == true) mBasePos.y = (cCamera.mCameraComponent.transform.position.y + cUtil.randomFloat(-mBoundariesHalf.y, mBoundariesHalf.y));

			//
			mVelocity.x = cUtil.randomFloat(0.10f, 0.60f);
			mVelocity.y = cUtil.randomFloat(0.10f, 0.60f);
			mWorkingColor_Cloud.a = cUtil.randomFloat(0.10f, 0.40f);
			mSpriteRenderer_Cloud.enabled = false;
			mSpriteRenderer_Shadow.color = mWorkingColor_Cloud;
			mSpriteRenderer_Shadow.sprite = mSpriteData_Fog[cUtil.randomInt(0, mSpriteData_Fog.Length)];
			mSpriteRenderer_Shadow.sortingLayerID = cGameSettings.SORTINGORDER_ID_DUNGEONFOG;

			// Fog scale starts at a random 0.8 to 2.5 and eases toward another random value in
			// that range.
			mPercChanger_Scale.setCurrentAndTarget(cUtil.randomFloat(0.8f, 2.5f), cUtil.randomFloat(0.8f, 2.5f));
			mSpriteRenderer_Shadow.transform.localScale = new Vector2(mPercChanger_Scale.mCurrent, mPercChanger_Scale.mCurrent);
		}
	}

	//Containers
	public static cCloud_2DRPG container_SpawnNew()
	{
		// The pool hands back a reused or newly spawned instance, which is activated here.
		cCloud_2DRPG lCloud = cCloud_2DRPG.container_FindFree();
		lCloud.setActive(true);
		return lCloud;
	}

	//- It may disappear while being used (due to array resizing) - that's OK
	private static cCloud_2DRPG container_FindFree()
	{
		//Resolve
		if (mStaticArray == null)
			mStaticArray = new cCloud_2DRPG[10];

		//Scan and use
		for (int i = 0; i < cCloud_2DRPG.mStaticArrayTotal; i ++) //i doesn't polute anywhere
		{
			// Reuses the first inactive slot among all spawned ones, raising the in-use count to
			// cover it so update and clear loops reach it; e.g. 12 spawned, in-use 3, slot 5 free
			// gives in-use 6.
			if (mStaticArray[i].mIsActive == false)
			{
				if (i >= cCloud_2DRPG.mStaticArrayTotalInUse)
					cCloud_2DRPG.mStaticArrayTotalInUse = i + 1;
				return mStaticArray[i];
			}
		}

		//Resize and use
		if (mStaticArrayTotal >= mStaticArray.Length)
			System.Array.Resize(ref mStaticArray, mStaticArray.Length + 5);
		//
		cCloud_2DRPG newItem = cSpawnManager.spawnCloud_2DRPG().GetComponent<cCloud_2DRPG>();
		newItem.transform.parent = cMapPresenter.mParentNode_Ambience;
		//
		newItem.initFromJustSpawned();
		cCloud_2DRPG.mStaticArray[cCloud_2DRPG.mStaticArrayTotal] = newItem;
		cCloud_2DRPG.mStaticArrayTotal ++;
		// A fresh spawn sits at the end, so the in-use count covers all spawned instances.
		cCloud_2DRPG.mStaticArrayTotalInUse = mStaticArrayTotal;
		return newItem;
	}

	// - Manual Update - Do for Game Play
	public static void container_ClearAll()
	{
		//
		for (int i = 0; i < mStaticArrayTotalInUse; i ++) //i doesn't polute anywhere
			cCloud_2DRPG.mStaticArray[i].setActive(false);
		// Only the in-use range is deactivated; spawned objects stay in the array for reuse.
		mStaticArrayTotalInUse = 0;
	}

	// - Manual Update - Do for Game Play
	public static void container_UpdateAll()
	{
		// Nothing to do before the first spawn, and no movement happens outside the game state.
		if (mStaticArray == null)
			return;

		//Don't pause on self, etc
		if (cCore.isInGame() == false)
			return;

		
		//
		for (int i = 0; i < cCloud_2DRPG.mStaticArrayTotalInUse; i ++) //i doesn't polute anywhere
		{
			if (cCloud_2DRPG.mStaticArray[i].mIsActive == false)
				continue;

			cCloud_2DRPG.mStaticArray[i].updateManual_();
		}
	}

	//-
	public void updateManual_()
	{
		//
		float lSpeed = 0.6f;
		// Velocity times wind is scaled by frame time and 0.6, then multiplied per axis by
		// velocity again, so each axis moves by v*v*wind*0.6*dt. For example, v 0.5 and wind 1
		// over one second gives 0.15.
		mBasePos += ((mVelocity * mWindVelocity) * Time.deltaTime * lSpeed) * (mVelocity);
		bool lDidRandomize;
		
		//
		lDidRandomize = false;
		// Shifts by whole widths until back inside the area; the first x wrap re-randomises only
		// the y position and the look.
		while ((mBasePos.x - cCamera.mCameraComponent.transform.position.x) > mBoundariesHalf.x)
		{
			mBasePos.x -= mBoundariesHalf.x * 2.0f;
			if (lDidRandomize == false)
				randomise(false, true);
			lDidRandomize = true;
		}
		while ((mBasePos.x - cCamera.mCameraComponent.transform.position.x) < -mBoundariesHalf.x)
		{
			mBasePos.x += mBoundariesHalf.x * 2.0f;
			if (lDidRandomize == false)
				randomise(false, true);
			lDidRandomize = true;
		}

		//
		lDidRandomize = false;
		// A y wrap likewise re-randomises only the x position and the look, once per frame.
		while ((mBasePos.y - cCamera.mCameraComponent.transform.position.y) > mBoundariesHalf.y)
		{
			mBasePos.y -= mBoundariesHalf.y * 2.0f;
			if (lDidRandomize == false)
				randomise(true, false);
			lDidRandomize = true;
		}
		while ((mBasePos.y - cCamera.mCameraComponent.transform.position.y) < -mBoundariesHalf.y)
		{
			mBasePos.y += mBoundariesHalf.y * 2.0f;
			if (lDidRandomize == false)
				randomise(true, false);
			lDidRandomize = true;
		}
		
		//
		this.transform.position = mBasePos;

		//
		if (mCurrentBehaviour == BEHAVIOUR_DUNGEONFOG)
		{
			// The scale is rewritten only when updateDampening returns true.
			if (mPercChanger_Scale.updateDampening())
				mSpriteRenderer_Shadow.transform.localScale = new Vector2(mPercChanger_Scale.mCurrent, mPercChanger_Scale.mCurrent);
		}
	}
}
