/*
 * Manages pooled name labels that follow entities. container_SpawnNew takes a free label, links it
 * to an entity and calls syncPosition. syncPosition parents the label under the entity's HP bar
 * location or sorting group and sets its offset and scale. setText writes the name, adding a
 * "Dead" line for dead entities, and resizes a child back-blur sprite to fit the text. fadeOut
 * lazily creates an alpha changer, and updateManual, driven from outside, applies it to the text
 * colour. The pool has no cap and grows by 10 when full.
 */
using UnityEngine;
using System;
using TMPro;

public class cMapText_EntityName : MonoBehaviour {
	public static cMapText_EntityName[] mStaticArray = new cMapText_EntityName[40];
	public static int       mStaticArrayTotal = 0;
	public static int       mStaticArrayTotalInUse = 0;
	
	public float			mTimeLeft = 1.0f;
	public bool				mIsActive;
	public cEntity           mLinked_Entity;


	/// <summary>
	/// Extra scale from setText, multiplied into every scale that syncPosition sets.
	/// </summary>
	private float             mManualScale = 1.0f;
	/// <summary>
	/// Captured once at spawn so that repeated syncPosition calls do not compound the scale.
	/// </summary>
	private Vector2           mOriginalScale;
	/// <summary>
	/// Back-blur sprite size at spawn, used to turn text bounds into a sprite scale.
	/// </summary>
	private float             mBackBlur_OriginalBoundsSizeX = 1.0f;
	private float             mBackBlur_OriginalBoundsSizeY = 1.0f;

	private Renderer           mRenderer;
	private TextMesh           mTextMesh;
	private TextMeshPro        mTextMeshPro;
	private Color              mColor;
	private Vector2            mPosition;

	private cPercChanger       mPercChanger_Alpha;
	private SpriteRenderer     mBackBlur_SpriteRenderer;
	

	// **************************************************************************** init
	public bool initFromJustSpawned () {
		mRenderer               = GetComponent<Renderer>();
		mRenderer.sortingLayerID = cGameSettings.SORTINGORDER_ID_MAPTEXT;
		mTextMesh               = GetComponent<TextMesh>();
		mTextMeshPro            = GetComponent<TextMeshPro>();
		// The first child must carry the back-blur SpriteRenderer. Its bounds are read before
		// setText rescales it.
		mBackBlur_SpriteRenderer = transform.GetChild(0).GetComponent<SpriteRenderer>();
		mBackBlur_OriginalBoundsSizeX = mBackBlur_SpriteRenderer.bounds.size.x;
		mBackBlur_OriginalBoundsSizeY = mBackBlur_SpriteRenderer.bounds.size.y;

		mOriginalScale = transform.localScale;

		return true;
	}

	public bool initFromNewData (string stringIn, cColor colIn, cMapPosition mapPositionIn) {
		// setHidden toggles mTextMeshPro directly, so this path needs a TextMeshPro component.
		setHidden(false);
		transform.position = mapPositionIn.getUnityPosition(0.0f, -0.5f);
		mPosition          = transform.position;

		setSortingOrder(mapPositionIn);
		
		mColor             = colIn == null ? cColor.mColor_White.mColor : colIn.mColor;
		
		mTimeLeft          = 0.8f;
		if (mTextMeshPro) {
			mTextMeshPro.color  = mColor;
			mTextMeshPro.text   = stringIn;
		} else if (mTextMesh) {
			mTextMesh.color     = mColor;
			mTextMesh.text      = stringIn;
		}

		setActive(true);

		return true;
	}

	// **************************************************************************** set/get
	public void setActive (bool valIn) {
		if (valIn) {
			mIsActive                           = true;
			gameObject.SetActive(true);
			// Restores full alpha in case an earlier fadeOut left the changer at zero.
			if (mPercChanger_Alpha != null) {
				mPercChanger_Alpha.setCurrentAndTarget_AsSame(1.0f);
			}
		} else {
			mIsActive                           = false;
			gameObject.SetActive(false);
			transform.position                  = new Vector2(0.0f, 0.0f);
		}
	}

	public void setHidden (bool valIn) {
		mTextMeshPro.enabled = !valIn;
		mBackBlur_SpriteRenderer.enabled = !valIn;
	}

	public void setSortingOrder (cMapPosition mapPositionIn) {
		mRenderer.sortingOrder = cUtil.calcSortingOrderFromMapPosition(mapPositionIn.mY - 0.02f);
	}

	public void setText (ref string nameIn, cEntity e, cColor colIn = null, float scaleIn = 1.0f) {
		mColor = colIn != null ? colIn.mColor : Color.white;

		// Only a changed scale re-parents and rescales, because syncPosition applies mManualScale.
		if (mManualScale != scaleIn) {// special case
			mManualScale = scaleIn;
			syncPosition();
		}

		if (mTextMeshPro != null) {
			// Reads e.mIsDead, so e must not be null.
			if (e.mIsDead) {
				mTextMeshPro.text = nameIn + "\n" + "Dead";
			} else {
				mTextMeshPro.text = nameIn;
			}
			mTextMeshPro.color = mColor;

			// Forces a rebuild so textBounds reflects the text just set before it is measured.
			mTextMeshPro.ForceMeshUpdate(true);
			// Background size is text size times label scale, divided by the blur's original size,
			// times padding. For a text width of 2, scale 1 and blur width 0.5, the width is 2 × 1
			// / 0.5 × 1.72 = 6.88.
			float bgWidth  = mTextMeshPro.textBounds.size.x * transform.localScale.x / mBackBlur_OriginalBoundsSizeX * 1.72f;
			float bgHeight = mTextMeshPro.textBounds.size.y * transform.localScale.y / mBackBlur_OriginalBoundsSizeY * 1.35f;
			// An empty or null name shrinks the background to nothing.
			if (nameIn == null || nameIn == "") {
				bgWidth  = 0.0f;
				bgHeight = 0.0f;
			}

			mBackBlur_SpriteRenderer.transform.localScale = new Vector2(bgWidth, bgHeight);
			
		} else if (mTextMesh != null) {
            if (e.mIsDead) {
				mTextMesh.text = nameIn + "\n" + "Dead";
			} else {
				mTextMesh.text = nameIn;
			}
			mTextMesh.color = mColor;
		}

		// Shows the object again but leaves mIsActive unchanged.
		if (!gameObject.activeSelf) {
			gameObject.SetActive(true);
		}
		if (mPercChanger_Alpha != null) {
			mPercChanger_Alpha.setCurrentAndTarget_AsSame(1.0f);
		}
	}

	public void fadeOut () {
		if (mPercChanger_Alpha == null) {
			mPercChanger_Alpha = new cPercChanger(1.0f, 1.0f, 0.0f);
		}
		mPercChanger_Alpha.setTarget(0.0f);
	}
	
	/// <summary>
	/// Does nothing until an entity is linked.
	/// </summary>
	public void syncPosition (bool forceSetAsMapHPBar = false) {
		if (mLinked_Entity == null) {
			return;
		}
		
		if (mLinked_Entity.mHPBarLocation != null) {
			transform.SetParent(mLinked_Entity.mHPBarLocation, false);
			// Multiplies x by the parent's y/x scale ratio, which cancels uneven or mirrored
			// parent x scaling. For a parent scale of (-1, 1) the factor is -1, so the label is
			// not mirrored.
			Vector2 flipXScale = new Vector2(mLinked_Entity.mHPBarLocation.localScale.x == mLinked_Entity.mHPBarLocation.localScale.y ? 1.0f : (mLinked_Entity.mHPBarLocation.localScale.y / mLinked_Entity.mHPBarLocation.localScale.x), 1.0f);
			// With a map HP bar, the label sits at the fixed HP bar offset and is 0.9 times
			// smaller.
			if (forceSetAsMapHPBar || (mLinked_Entity.mMapHPBar != null)) {
				transform.localPosition = cGameSettings.ENTITY_NAME_HPBARLOCOFFSET;
				transform.localScale    = mManualScale * mOriginalScale * 0.9f * flipXScale;
			} else {
				transform.localPosition = Vector3.zero;
				transform.localScale    = mManualScale * mOriginalScale * flipXScale;
			}
		} else {
			// Without an HP bar location, the label hangs above the entity's sorting group with no
			// flip correction.
			transform.SetParent(mLinked_Entity.mSortingGroup.transform, false);
			transform.localPosition = new Vector3(0.0f, cGameSettings.GUI_MAPHPBAR_OFFSETY, 0.0f);
			transform.localScale    = mManualScale * mOriginalScale;
		}
	}
	
	// **************************************************************************** Container
	public static cMapText_EntityName container_SpawnNew (cEntity eIn) {
		// The entity must be linked before syncPosition, which returns early without one.
		cMapText_EntityName eReturn = container_FindFree();
		eReturn.mLinked_Entity      = eIn;
		eReturn.syncPosition();
		eReturn.setActive(true);
		return eReturn;
	}
	
	private static cMapText_EntityName container_FindFree () {
		// Unlike cMapText, active labels are never recycled. A new one is spawned once all are
		// active.
		for (int i = 0; i < mStaticArrayTotal; i++) {
			if (!mStaticArray[i].mIsActive) {
				if (i >= mStaticArrayTotalInUse) {
					mStaticArrayTotalInUse = (i + 1);
				}
				return mStaticArray[i];
					
			}
		}
		
		if (mStaticArrayTotal >= mStaticArray.Length) {
            Array.Resize(ref mStaticArray, mStaticArray.Length + 10);
		}
		
		cMapText_EntityName eNew = cSpawnManager.spawnMapText_EntityName().GetComponent<cMapText_EntityName>();
		eNew.transform.SetParent(cMapPresenter.mParentNode_MapText, true);
		eNew.initFromJustSpawned();
		mStaticArray[mStaticArrayTotal] = eNew;
		mStaticArrayTotal += 1;
		
		mStaticArrayTotalInUse = mStaticArrayTotal;
		return eNew;
	}
	
	public static void container_ClearAll () {
		for (int i = 0; i < mStaticArrayTotalInUse; i++) {
			mStaticArray[i].setActive(false);
		}
		mStaticArrayTotalInUse = 0;
	}
	
	// **************************************************************************** unity
	public void updateManual () {
		if (!mIsActive) {
			return;
		}

		// Colour is pushed only when updateLinear returns true.
		if (mPercChanger_Alpha != null) {
			if (mPercChanger_Alpha.updateLinear(Time.deltaTime)) {
				mColor.a = mPercChanger_Alpha.mCurrent;
				if (mTextMeshPro != null) {
					mTextMeshPro.color = mColor;
				} else if (mTextMesh != null) {
					mTextMesh.color = mColor;
				}
			}
		}
	}



}
