/*
 * Holds one map's settings as created by DBMap.cr, plus an optional full-map view centre and zoom.
 */
using UnityEngine;

public class cMapData
{
	public int mIndexInDatabase;
	public int mBaseType;
	public cColor mLightingColor = new cColor( 1, 1, 1, 1 );
	public int mCloud_2DRPG_BehaviourType;
	public cDifficultySettings mDifficultySettings;
	public bool mWeatherVisible;
    public cAudioClipGroup mMapMusic;
	public int mFullMap_CentreX;
	public int mFullMap_CentreY;
	public float mFullMap_ZoomMult = 1;
	
	
	//Helper
	public void setFullMapZoom( int centreX, int centreY, float zoomMult = 3f )
	{
		// The zoom multiplier defaults to 3 when omitted here, but stays at 1 if this helper is
		// never called.
		mFullMap_CentreX = centreX;
		mFullMap_CentreY = centreY;
		mFullMap_ZoomMult = zoomMult;
	}
}
