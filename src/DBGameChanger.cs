/// <summary>
/// Action numbers raised by the mobile smartbox buttons.
/// </summary>
public class DBGameChanger
{
	public const int SMARTBOX_MENU_FASTTRAVEL_BUTTON_PRESSED = cActionManager.GAME_MOBILE_SMARTBOX_FASTTRAVELCONFIRM;
	public const int UI_ON_CLICK_ITEM_PREVIEW = cActionManager.GAME_MOBILE_SMARTBOX_USEITEM;
	public const int SMARTBOX_MENU_UNLOCK_ABILITY_BUTTON_PRESSED = cActionManager.GAME_MOBILE_SMARTBOX_UNLOCKABILITY;
}
