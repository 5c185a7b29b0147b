public class cRoguePathPoint
{
    #region points
    // individual component of the path
    // holds a position and a direction for the transition from that position to the next
    public int x;
    public int y;

    public int dirX;
    public int dirY;
	
    /// <summary>
    /// Leaves dirX and dirY at their default of zero.
    /// </summary>
    public cRoguePathPoint(int xIn, int yIn)
    {
        x = xIn;
        y = yIn;
    }

    public cRoguePathPoint(int xIn, int yIn, int directionX, int directionY)
    {
        x = xIn;
        y = yIn;

        dirX = directionX;
        dirY = directionY;
    }

    /// <summary>
    /// Changes position only; the stored direction is kept.
    /// </summary>
    public void set(int xIn, int yIn)
    {
        x = xIn;
        y = yIn;
    }
    #endregion
}
