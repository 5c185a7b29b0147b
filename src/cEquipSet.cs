/// <summary>A set of equipment pieces.</summary>
public class cEquipSet
{
}
