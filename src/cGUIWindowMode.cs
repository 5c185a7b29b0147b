/// <summary>
/// Window type values (cWindow.mWindowType): 0 passive HUD, 1 menu, 2 critical.
/// </summary>
public static class cGUIWindowMode
{
	public const int HUD_PLAYERSTATS = 0;
	public const int MENU = 1;
	public const int CRITICAL = 2;
}
