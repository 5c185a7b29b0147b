/// <summary>
/// Holds one shared string constant with the text Transition.
/// </summary>
public class cConstantStrings
{
	public const string TRANSITION = "Transition";
}
