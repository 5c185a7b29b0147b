using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Cooldown overlay of an item slot: fill = time left / max, counting down by itself each frame
/// unless mIgnoreUpdate.
/// </summary>
public class cGUIItemCooldown : MonoBehaviour
{
	public bool mIgnoreUpdate;
	private Image mImage;
	private float mTimeLeft;
	private float mMax = 1f;

	public void set(float valIn, float maxIn)
	{
		mIgnoreUpdate = false;
		mTimeLeft = valIn;
		mMax = maxIn > 0f ? maxIn : 1f;
		sync();
	}

	private void sync()
	{
		if (mImage == null)
		{
			mImage = GetComponent<Image>();
		}
		if (mImage != null)
		{
			mImage.fillAmount = Mathf.Clamp01(mTimeLeft / mMax);
			mImage.enabled = mTimeLeft > 0f;
		}
	}

	private void Update()
	{
		if (mIgnoreUpdate || mTimeLeft <= 0f)
		{
			return;
		}
		mTimeLeft -= Time.deltaTime * 1000f;
		sync();
	}
}
