/*
 * Fades the main menu backdrop's alpha between two cGameSettings values. Awake stores the instance
 * in a static that the static methods go through. fullyInit shows the backdrop, finds its Image
 * and SpriteRenderer only on the first call, and snaps the alpha to the press-start value.
 * setState_PressStart only sets a new target, which Update moves toward, copying the current alpha
 * onto both renderers whenever updateLinear returns true.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The main menu's backdrop in its scene. The image is full strength on "press start" and dimmed
/// behind the save slots.
/// </summary>
public class cMainMenu_Background : MonoBehaviour
{
	public static cMainMenu_Background mInstance;
	
	public Image mImage;
	public SpriteRenderer mSpriteRenderer;
	public cPercChanger mPercChanger_Alpha = new cPercChanger(0f, 2f, 0f);
	private bool mHasFullyInit;
	
	void Awake()
	{
		mInstance = this;
	}
	
	void OnDestroy()
	{
		// Clears the static only while it still points here, so a newer instance that registered
		// later stays registered.
		if (mInstance == this) { mInstance = null; }
	}
	
	public static void fullyInit()
	{
		if (mInstance == null) { return; }
		cMainMenu_Background b = mInstance;
		b.gameObject.SetActive(true);
		if (!b.mHasFullyInit)
		{
			b.mHasFullyInit = true;
			if (b.mImage == null) { b.mImage = b.GetComponentInChildren<Image>(true); }
			if (b.mSpriteRenderer == null) { b.mSpriteRenderer = b.GetComponentInChildren<SpriteRenderer>(true); }
		}
		b.mPercChanger_Alpha.setCurrentAndTarget_AsSame(cGameSettings.MAINMENU_BKGIMAGE_ALPHA_PRESSSTART);
		b.syncAlpha();
	}
	
	public static void setState_PressStart(bool isPressStartIn)
	{
		if (mInstance == null) { return; }
		mInstance.mPercChanger_Alpha.setTarget(isPressStartIn ? cGameSettings.MAINMENU_BKGIMAGE_ALPHA_PRESSSTART : cGameSettings.MAINMENU_BKGIMAGE_ALPHA_OTHERWISE);
	}
	
	void Update()
	{
		if (mPercChanger_Alpha.updateLinear(Time.deltaTime)) { syncAlpha(); }
	}
	
	private void syncAlpha()
	{
		float a = mPercChanger_Alpha.mCurrent;
		if (mImage != null) { mImage.color = new Color(mImage.color.r, mImage.color.g, mImage.color.b, a); }
		if (mSpriteRenderer != null) { mSpriteRenderer.color = new Color(mSpriteRenderer.color.r, mSpriteRenderer.color.g, mSpriteRenderer.color.b, a); }
	}
}
