/// <summary>
/// The user's GUI scale (Options > GUI Scale), saved in the config; cycles through SCALES.
/// </summary>
public static class cGUI_UserScale
{
	public static readonly float[] SCALES = { 1f, 1.1f, 1.25f, 0.75f, 0.9f };
	public static float mTargetScale = 1f;

	public static void changeToNextTargetScale()
	{
		int next = 0;
		for (int i = 0; i < SCALES.Length; i++)
		{
			if (UnityEngine.Mathf.Abs(SCALES[i] - mTargetScale) < 0.01f)
			{
				next = (i + 1) % SCALES.Length;
				break;
			}
		}
		mTargetScale = SCALES[next];
		cGUIManager.recalcGUIScale();
	}
}
