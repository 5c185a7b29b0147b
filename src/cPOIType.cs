/// <summary>
/// Point-of-interest kinds (cPOIData.mType), as DBPOI.BASETYPE_*.
/// </summary>
public class cPOIType
{
	public const int BASETYPE_FAST_TRAVEL	= DBPOI.BASETYPE_FASTTRAVEL;
}
