/*
 * Holds one day's list of schedule windows, stored as given.
 */
using UnityEngine;


public class cScheduleDay
{
    public cScheduleHour[] mScheduleHour;

    public cScheduleDay(params cScheduleHour[] scheduleHourIn)
    {
        mScheduleHour = scheduleHourIn;
    }

}
