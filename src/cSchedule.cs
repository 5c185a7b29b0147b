/*
 * Weekly routine of timed schedule windows. Seven cScheduleDay slots each hold a list of
 * cScheduleHour windows, and lookups use the current day of the week and hour from
 * cTimeOfDayManager. The constructors fill every day with the same one to three windows, and
 * setDay replaces single days afterwards.
 */
using UnityEngine;


public class cSchedule
{
    public const int STATE_NORMAL = 0;

    public const int STATE_ATHOME = 1;
    public const int STATE_SLEEPING = 2;
    public const int STATE_ATWORK = 3;
    public const int STATE_ATLEISURE = 4;

    public const int STATE_WALKING_WAYPOINT_GENERIC = 5;
    public const int STATE_WALKING_WAYPOINT_TOWARDS_HOME = 6;
    public const int STATE_WALKING_WAYPOINT_TOWARDS_WORK = 7;
    public const int STATE_WALKING_WAYPOINT_TOWARDS_LEISURE = 8;


    public cScheduleDay[] mScheduleDay = new cScheduleDay[7];


    public cSchedule(cScheduleHour[] defaultHourlyIn)
    {
        // When the first argument is null, no day is created and all seven slots stay null.
        if (defaultHourlyIn != null) {
            for (int i = 0; i < mScheduleDay.Length; i++)
            {
                mScheduleDay[i] = new cScheduleDay(null);
                // Every day shares this same array instance, so a change to one entry shows up on
                // all days.
                mScheduleDay[i].mScheduleHour = defaultHourlyIn;
            }
        }
    }

    public cSchedule(cScheduleHour defaultHourlyIn)
    {
        if (defaultHourlyIn != null)
        {
            for (int i = 0; i < mScheduleDay.Length; i++)
            {
                mScheduleDay[i] = new cScheduleDay(null);
                mScheduleDay[i].mScheduleHour = new cScheduleHour[1] { defaultHourlyIn };
            }
        }
    }

    public cSchedule(cScheduleHour defaultHourlyIn, cScheduleHour defaultHourlyIn2)
    {
        // Only the first argument decides whether days are built; the later ones are stored as
        // given.
        if (defaultHourlyIn != null)
        {
            for (int i = 0; i < mScheduleDay.Length; i++)
            {
                mScheduleDay[i] = new cScheduleDay(null);
                mScheduleDay[i].mScheduleHour = new cScheduleHour[2] { defaultHourlyIn, defaultHourlyIn2 };
            }
        }
    }

    public cSchedule(cScheduleHour defaultHourlyIn, cScheduleHour defaultHourlyIn2, cScheduleHour defaultHourlyIn3)
    {
        if (defaultHourlyIn != null)
        {
            for (int i = 0; i < mScheduleDay.Length; i++)
            {
                mScheduleDay[i] = new cScheduleDay(null);
                mScheduleDay[i].mScheduleHour = new cScheduleHour[3] { defaultHourlyIn, defaultHourlyIn2, defaultHourlyIn3 };
            }
        }
    }

    public cScheduleHour resolveScheduleHour_CheckForIgnore()
    {
        int i;
        // Windows are tested in array order and the first one covering the current hour wins. For
        // example, windows 0–10 and 8–24 at hour 9 resolve to the first one. The method returns
        // null when no window covers the hour.
        for (i = 0; i < mScheduleDay[cTimeOfDayManager.mDayOfWeek].mScheduleHour.Length; i++)
        {
            if (mScheduleDay[cTimeOfDayManager.mDayOfWeek].mScheduleHour[i].isWithinTime() == true)
            {


                return mScheduleDay[cTimeOfDayManager.mDayOfWeek].mScheduleHour[i];


            }

        }

        return null;
    }

    /// <summary>
    /// Replaces one day, using the same index as cTimeOfDayManager.mDayOfWeek in lookups.
    /// </summary>
    public void setDay(int dayIndexIn, cScheduleDay dayScheduleIn)
    {
        mScheduleDay[dayIndexIn] = dayScheduleIn;
    }
}
