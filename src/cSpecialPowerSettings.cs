/// <summary>
/// Per-entity special power settings, handed to cSpecialPowerManager; this game defines none.
/// </summary>
public class cSpecialPowerSettings
{
}
