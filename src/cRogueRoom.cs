/// <summary>
/// Stores a room's X and Y, which set assigns together.
/// </summary>
public class cRogueRoom
{
	public void set(int x, int y)
	{
		this.mX = x;
		this.mY = y;
	}

	public int mX;

	public int mY;
}
