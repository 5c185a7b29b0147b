/// <summary>
/// Maps the message window's yes action to the enchanting final-fulfil action.
/// </summary>
public class DBActionType
{
	public const int aWindow_Message_ActionOnYes = cActionManager.GAME_ENCHANTING_FINALFULFIL;
}
