//Orb data: mInt1 is the function (0=attribute mod, 1=experience, 2=skill experience)
public class cFlag
{
	public const int FUNCTION_ATTRIBUTE = 0, FUNCTION_EXPERIENCE = 1, FUNCTION_SKILLEXPERIENCE = 2;

	public int mInt1, mInt2, mInt3;
	public float mFloat1;

	/// <summary>
	/// Attribute orbs keep the attribute index in mInt2 and the whole amount in mInt3; mFloat1
	/// stays 0.
	/// </summary>
	public static cFlag crOrb_Attribute(int attributeIndexIn, int amountIn)
	{
		cFlag f = new cFlag();
		f.mInt1 = FUNCTION_ATTRIBUTE; f.mInt2 = attributeIndexIn; f.mInt3 = amountIn;
		return f;
	}
	public static cFlag crOrb_Experience(int expIn)
	{
		cFlag f = new cFlag();
		// The int experience is stored as a float in mFloat1, the same field the skill orb uses.
		f.mInt1 = FUNCTION_EXPERIENCE; f.mFloat1 = expIn;
		return f;
	}
	public static cFlag crOrb_SkillExperience(cSkillData skillIn, float expIn)
	{
		// Reads skillIn's database index, so skillIn must not be null.
		cFlag f = new cFlag();
		f.mInt1 = FUNCTION_SKILLEXPERIENCE; f.mInt2 = skillIn.mIndexInDatabase; f.mFloat1 = expIn;
		return f;
	}
}
