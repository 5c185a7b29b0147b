using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The coloured glow behind an item slot's sprite; null colour hides it.
/// </summary>
public class cGUI_ItemGlow : MonoBehaviour
{
	private Image mImage;

	public void setActive(cColor colIn)
	{
		if (mImage == null)
		{
			mImage = GetComponent<Image>();
		}
		if (mImage == null)
		{
			return;
		}
		mImage.enabled = colIn != null;
		if (colIn != null)
		{
			mImage.color = colIn.mColor;
		}
	}
}
