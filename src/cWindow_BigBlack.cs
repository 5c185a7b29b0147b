/// <summary>
/// Full-screen black backdrop behind the card game board (passive: takes no clicks).
/// </summary>
public class cWindow_BigBlack : cWindow
{
	public static cWindow_BigBlack mSpecificClassInstance;

	public void Awake()
	{
		mOriginalLocalScale = transform.localScale;
		mSpecificClassInstance = this;
		mWindowType = 0;
	}

	private void Start()
	{
		if (!mIsActive)
		{
			gameObject.SetActive(false);
		}
	}
}
