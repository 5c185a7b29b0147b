/*
 * Shows short-lived floating map labels from a static pool. container_SpawnNew reuses an inactive
 * label, or spawns one and runs initFromJustSpawned once to cache its components. Once 50 labels
 * exist, it instead recycles the active one with the least time left. initFromNewData sets the
 * position, colour and text and gives the label 0.8 seconds. Update then moves it up and fades it
 * out before deactivating it.
 */
using UnityEngine;
using System;
using TMPro;

public class cMapText : MonoBehaviour {
	/// <summary>
	/// Pool of every label created so far. Slots from mStaticArrayTotal onward are empty.
	/// </summary>
	public static cMapText[] mStaticArray = new cMapText[100];
	public static int       mStaticArrayTotal = 0;
	/// <summary>
	/// One past the highest slot handed out since the last clear. container_ClearAll walks only up
	/// to this bound.
	/// </summary>
	public static int       mStaticArrayTotalInUse = 0;

	
	public float			mTimeLeft = 1.0f;
	public bool				mIsActive;

	private Renderer           mRenderer;
	private TextMesh           mTextMesh;
	private TextMeshPro            mTextMeshPro;
	private Color              mColor;
	private Vector2            mPosition;

	// **************************************************************************** init
	public bool initFromJustSpawned () {
		mRenderer               = GetComponent<Renderer>();
		mRenderer.sortingLayerID = cGameSettings.SORTINGORDER_ID_MAPTEXT;
		mTextMesh               = GetComponent<TextMesh>();
		mTextMeshPro            = GetComponent<TextMeshPro>();

		return true;
	}

	public bool initFromNewData (string stringIn, cColor colIn, cMapPosition mapPositionIn) {
		transform.position      = mapPositionIn.getUnityPosition(0.0f, -0.5f);
		mPosition               = transform.position;

		setSortingOrder(mapPositionIn);
		
		// A null colour falls back to white.
		mColor                  = colIn == null ? cColor.mColor_White.mColor : colIn.mColor;

		mTimeLeft               = 0.8f;
		// TextMeshPro wins when both text components are present.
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

	public bool initFromNewData (string stringIn, cColor colIn, Vector2 positionIn) {
		transform.position = positionIn;
		mPosition = transform.position;

		mColor = colIn == null ? cColor.mColor_White.mColor : colIn.mColor;

		mTimeLeft               = 0.8f;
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
			mIsActive           = true;
			gameObject.SetActive(true);
		} else {
			mIsActive           = false;
			gameObject.SetActive(false);
			// Deactivated labels are parked at the origin.
			transform.position  = new Vector2(0.0f, 0.0f);
		}
	}

	public void setSortingOrder (cMapPosition mapPositionIn) {
		mRenderer.sortingOrder = cUtil.calcSortingOrderFromMapPosition(mapPositionIn.mY - 0.02f);
	}

	// **************************************************************************** Container
	public static cMapText container_SpawnNew () {
		return container_FindFree();
	}
	
	private static cMapText container_FindFree () {
		cMapText eReturn = null;

		// Returns the first inactive label. Meanwhile it tracks the active label with the smallest
		// mTimeLeft; for times 0.5, 0.2 and 0.7 it keeps the 0.2 one.
		for (int i = 0; i < mStaticArrayTotal; i++) {
			if (!mStaticArray[i].mIsActive) {
				if (i >= mStaticArrayTotalInUse) {
					mStaticArrayTotalInUse = (i + 1);
				}
				return mStaticArray[i];
			}
			else if (eReturn == null) {
				eReturn = mStaticArray[i];
			}
			else if (eReturn.mTimeLeft > mStaticArray[i].mTimeLeft) {
				eReturn = mStaticArray[i];
			}
		}

		// If the loop did not return, every label is active, so eReturn is set. It is deactivated
		// here so the caller can reinitialise it.
		if (mStaticArrayTotal >= 50) {
			eReturn.setActive(false);
			return eReturn;
		}

		if (mStaticArrayTotal >= mStaticArray.Length) {
			Array.Resize(ref mStaticArray, mStaticArray.Length + 40);
		}

		cMapText eNew = cSpawnManager.spawnMapText().GetComponent<cMapText>();
		eNew.transform.SetParent(cMapPresenter.mParentNode_MapText, true);
		eNew.initFromJustSpawned();
		mStaticArray[mStaticArrayTotal] = eNew;
		mStaticArrayTotal += 1;

		// A fresh spawn takes the last slot, so the in-use bound covers the whole pool.
		mStaticArrayTotalInUse = mStaticArrayTotal;
		return eNew;
	}

	public static void container_ClearAll () {
		for (int i = 0; i < mStaticArrayTotalInUse; i++) {
			mStaticArray[i].setActive(false);
		}
		// Labels stay in the pool and are reused by container_FindFree.
		mStaticArrayTotalInUse = 0;
	}

	// **************************************************************************** unity
	public void Update () {
		if (!mIsActive) {
			return;
		}

		// Countdown runs only while active. Reaching zero deactivates the label and frees it for
		// reuse.
		mTimeLeft -= Time.deltaTime;
		if (mTimeLeft <= 0.0f) {
			setActive(false);
		} else {
			if (mTimeLeft <= 0.3f) {
				// Alpha falls linearly over the last 0.3 seconds. At 0.15 seconds left, alpha is
				// 0.5.
				mColor.a = (mTimeLeft / 0.3f);
				if (mTextMeshPro) {
					mTextMeshPro.color = mColor;
				} else if (mTextMesh) {
					mTextMesh.color = mColor;
				}
			}

			// Rises 0.25 units per second. The label moves from mPosition rather than
			// transform.position, so the float is tracked exactly.
			mPosition.y += (Time.deltaTime * 0.25f);
			transform.position = mPosition;
		}
	}
}
