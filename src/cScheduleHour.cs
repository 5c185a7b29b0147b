/*
 * One time window in a day, with a waypoint, a direction flag and a movement speed multiplier.
 * isWithinTime compares the current hour against a start-inclusive, end-exclusive range.
 */
using UnityEngine;

public class cScheduleHour
{
    public int mHourStart_Inclusive;
    public int mHourEnd_Exclusive = 10;

    public float mMovementSpeedMult = 0.45f;

    public cWaypointData mWaypointData;
    public bool mWaypoint_HeadTowardsEnd;

    public cScheduleHour(cWaypointData waypointIn = null, bool waypoint_HeadTowardsEnd= true)
    {
        // The defaults cover the whole day, 0 up to 24, so this window matches every hour.
        mHourStart_Inclusive = 0;
        mHourEnd_Exclusive = 24;
        mWaypointData = waypointIn;
        mWaypoint_HeadTowardsEnd = waypoint_HeadTowardsEnd;

    }

    public cScheduleHour(int hourStartInclusive, int hourEndExclusive, cWaypointData waypointIn=null, bool waypoint_HeadTowardsEnd=true)
    {
        mHourStart_Inclusive = hourStartInclusive;
        mHourEnd_Exclusive = hourEndExclusive;
        mWaypointData = waypointIn;
        mWaypoint_HeadTowardsEnd = waypoint_HeadTowardsEnd;

    }

    public bool isWithinTime()
    {
        // For example, with start 8 and end 17, hours 8 to 16 match and hour 17 does not.
        return (cTimeOfDayManager.mHour >= mHourStart_Inclusive && cTimeOfDayManager.mHour < mHourEnd_Exclusive);
    }

}
