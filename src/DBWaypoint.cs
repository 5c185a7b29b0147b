/*
 * Holds waypoint routes and tracks a character's progress along them. cr registers each route into
 * the static DBWaypoint.mData array in call order, and completeLoadDatabase then reads node lists
 * from the waypoints resource, matching the file's entries to those routes by position. A
 * cWaypointCurrentlyFollowing keeps two cWaypointCurrentlyFollowing_Sub slots, one from the
 * schedule and one override. resolveSub picks which slot is live, setWaypoint starts a route,
 * setWaypointNode steps the target node along it, and setAsCompleted fires the route's end or
 * start schedule state and action. Direction, speed and shortcut flags live on the follower, so
 * both slots share them.
 */
using System;
using UnityEngine;
using System.IO;

/// <summary>
/// Progress on one route: the route data, the node being walked to, the node last reached, and
/// whether the route is finished.
/// </summary>
public class cWaypointCurrentlyFollowing_Sub
{
    public cWaypointData mWaypointData;
    public cWaypointNode mNode_HeadingTowards;
    public cWaypointNode mNode_MostRecentlyArrivedAt;
    public bool mHasCompleted;
}

/// <summary>
/// Per-character following state; the fields after the two slots are shared by whichever slot
/// resolveSub returns.
/// </summary>
public class cWaypointCurrentlyFollowing
{
    public cCharacterData mBelongToCharacter;
    public cEntity mBelongToEntity;

    /// <summary>
    /// Route chosen from the schedule; it stays in place while an override runs.
    /// </summary>
    public cWaypointCurrentlyFollowing_Sub mCurrent_ResolvedFromSchedule;
    /// <summary>
    /// Temporary route that takes priority over the schedule until it completes; setAsCompleted and
    /// resolveSub both drop it once finished.
    /// </summary>
    public cWaypointCurrentlyFollowing_Sub mCurrent_Override;

    public bool mIsActive;
    public bool mHeadingTowardsEnd;
    public float mMovementSpeedMult = 0.5f;
    public int mHourLastSet;
    /// <summary>
    /// Reset to 0 whenever setWaypointNode picks a new target node.
    /// </summary>
    public int mNumberOfAttemptsAtThisNode;
    public bool mFollowShortcut;
    /// <summary>
    /// Taken from the delayedStart argument each time setWaypoint is called.
    /// </summary>
    public float mDelayBeforeContinue;
    /// <summary>
    /// When false, setAsCompleted still sets schedule states and the wander anchor but skips the
    /// arrival actions.
    /// </summary>
    public bool mProcessActions = true;

    public cWaypointCurrentlyFollowing(cCharacterData belongToCharacter, cEntity belongToEntity = null)
    {
        this.mBelongToCharacter = belongToCharacter;
        this.mBelongToEntity = belongToEntity;
    }

    /// <summary>
    /// Activating clears the owning entity's AI wander target, if there is an entity; deactivating
    /// leaves that target as it is.
    /// </summary>
    public void setActive(bool valIn)
    {
        this.mIsActive = valIn;

        if (valIn)
        {
            if (this.mBelongToEntity != null)
            {
                this.mBelongToEntity.mAI_WanderPosition = null;
            }
        }
    }

    /// <summary>
    /// Returns the override while it is unfinished; a finished override is discarded here and the
    /// schedule slot, which may be null, is returned instead.
    /// </summary>
    public cWaypointCurrentlyFollowing_Sub resolveSub()
    {
        if (this.mCurrent_Override != null)
        {
            if (this.mCurrent_Override.mHasCompleted)
            {
                this.mCurrent_Override = null;
            }
            else
            {
                return this.mCurrent_Override;
            }
        }

        return this.mCurrent_ResolvedFromSchedule;
    }

    /// <summary>
    /// Sets the completion flag; with valIn true and route data present it also applies the arrival
    /// effects for the end the follower was heading to. Example: with mHeadingTowardsEnd true it
    /// sets mScheduleState_AtEnd on cIn, runs mAction_Complete_ArrivedAtEnd and anchors wandering
    /// at the last node. With valIn false, as setWaypoint passes, only the flag is cleared.
    /// </summary>
    public void setAsCompleted(cWaypointCurrentlyFollowing_Sub subIn, bool valIn, cCharacterData cIn)
    {
        subIn.mHasCompleted = valIn;

        if (subIn.mWaypointData != null & valIn)
        {
            if (this.mHeadingTowardsEnd)
            {
                if (cIn != null)
                {
                    cGameChanger.schedule_SetState(null, cIn, subIn.mWaypointData.mScheduleState_AtEnd);
                }

                if (this.mProcessActions)
                {
                    cActionManager.processAction(subIn.mWaypointData.mAction_Complete_ArrivedAtEnd, this.mBelongToEntity, null, cIn, 1f, this.mBelongToEntity, null, null);
                }
            }
            else
            {
                if (cIn != null)
                {
                    cGameChanger.schedule_SetState(null, cIn, subIn.mWaypointData.mScheduleState_AtStart);
                }

                if (this.mProcessActions)
                {
                    cActionManager.processAction(subIn.mWaypointData.mAction_Complete_ArrivedAtStart, this.mBelongToEntity, null, cIn, 1f, this.mBelongToEntity, null, null);
                }
            }

            // The wander anchor becomes the route node just reached, so later wandering stays
            // around that end of the route.
            if (cIn != null)
            {
                if (this.mHeadingTowardsEnd)
                {
                    cIn.mMapPosition_WanderAroundThisAnchoredPosition.set(subIn.mWaypointData.mWaypointNode_Last.mX, subIn.mWaypointData.mWaypointNode_Last.mY);
                }
                else
                {
                    cIn.mMapPosition_WanderAroundThisAnchoredPosition.set(subIn.mWaypointData.mWaypointNode_First.mX, subIn.mWaypointData.mWaypointNode_First.mY);
                }
            }

            // Finishing the override removes it so resolveSub returns to the schedule slot at
            // once; a finished schedule slot stays in place.
            if (subIn == this.mCurrent_Override)
            {
                this.mCurrent_Override = null;
            }
        }
    }

    /// <summary>
    /// True only when the schedule slot already follows route w in the same direction; direction
    /// comes from the shared follower flag, so it reflects whichever slot set it last.
    /// </summary>
    public bool isSameAs_Schedule(cWaypointData w, bool headTowardsEndIn)
    {
        if (this.mCurrent_ResolvedFromSchedule == null)
        {
            return false;
        }

        return this.mCurrent_ResolvedFromSchedule.mWaypointData == w && headTowardsEndIn == this.mHeadingTowardsEnd;
    }

    /// <summary>
    /// Starts route w in subIn, creating the slot when the caller's field is null, which is why it
    /// is passed by ref. It clears the schedule slot's target node even when subIn is the override,
    /// stamps the current hour, resets completion without firing effects, and wipes both node
    /// references so stepping starts fresh.
    /// </summary>
    public void setWaypoint(ref cWaypointCurrentlyFollowing_Sub subIn, cWaypointData w, bool headTowardsEndIn, float movementSpeedIn, bool followShortcut = false, float delayedStart = 0f, bool processActions = true)
    {
        if (subIn == null)
        {
            subIn = new cWaypointCurrentlyFollowing_Sub();
        }

        if (this.mCurrent_ResolvedFromSchedule != null)
        {
            this.mCurrent_ResolvedFromSchedule.mNode_HeadingTowards = null;
        }

        subIn.mWaypointData = w;

        // These settings are shared by both slots, so setting the override also changes how the
        // schedule slot is followed afterwards.
        this.mHeadingTowardsEnd = headTowardsEndIn;
        this.mMovementSpeedMult = movementSpeedIn;
        this.mFollowShortcut = followShortcut;
        this.mHourLastSet = cTimeOfDayManager.mHour;
        this.setAsCompleted(subIn, false, null);
        this.mDelayBeforeContinue = delayedStart;
        this.mProcessActions = processActions;

        if (subIn != null)
        {
            subIn.mNode_MostRecentlyArrivedAt = null;
            subIn.mNode_HeadingTowards = null;
        }
    }

    /// <summary>
    /// Advances the target: the previous target becomes the most recently reached node and n the
    /// new target, so a follower heading to node 2 that is given node 3 records 2 as reached. On
    /// the first call, with no target yet, n fills both references. The retry counter restarts for
    /// the new node.
    /// </summary>
    public void setWaypointNode(cWaypointCurrentlyFollowing_Sub subIn, cWaypointNode n)
    {
        subIn.mNode_MostRecentlyArrivedAt = subIn.mNode_HeadingTowards != null ? subIn.mNode_HeadingTowards : n;
        subIn.mNode_HeadingTowards = n;
        this.mNumberOfAttemptsAtThisNode = 0;
    }
}

/// <summary>
/// One point on a route, in tile coordinates.
/// </summary>
public class cWaypointNode
{
    public float mX;
    public float mY;
    public cAction mLinkedAction;
    /// <summary>
    /// Position in its route's node array, usable as currentIndexIn for getNext.
    /// </summary>
    public int mIndexInArray;
    /// <summary>
    /// When shortcuts are followed, getNext stops only at nodes with this set.
    /// </summary>
    public bool mIsShortcut;

    /// <summary>
    /// Scales tile coordinates by tile size and negates Y, so a larger map Y moves down in Unity
    /// space; the Vector2 converts to a Vector3 with z of 0.
    /// </summary>
    public Vector3 getUnityPosition()
    {
        return new Vector2(this.mX * cGameSettings.UNITY_TILEW, -this.mY * cGameSettings.UNITY_TILEH);
    }
}

/// <summary>
/// A route's definition: schedule states and actions for its two ends, optional per-node actions,
/// and its ordered nodes.
/// </summary>
public class cWaypointData
{
    public string mName;
    public int mIndexInDatabase;
    public int mBaseType;
    public int mMapIndex;
    public int mScheduleState_WalkingTowards_End = 5;
    public int mScheduleState_WalkingTowards_Start = 5;
    public int mScheduleState_AtEnd;
    public int mScheduleState_AtStart;
    public cAction mAction_Complete_ArrivedAtStart;
    public cAction mAction_Complete_ArrivedAtEnd;
    public cAction[] mAction_Throughout;
    /// <summary>
    /// Count of filled entries in mWaypointNodes, which can be longer than this.
    /// </summary>
    public int mWaypointNodeTotal;
    public cWaypointNode[] mWaypointNodes;
    public cWaypointNode mWaypointNode_First;
    public cWaypointNode mWaypointNode_Last;

    /// <summary>
    /// Allocates the node array on first use and grows it when a later call asks for more room; an
    /// existing larger array is kept.
    /// </summary>
    public void ensureSize(int sizeIn)
    {
        if (this.mWaypointNodes == null)
        {
            this.mWaypointNodes = new cWaypointNode[sizeIn];
        }

        if (sizeIn > this.mWaypointNodes.Length)
        {
            Array.Resize(ref this.mWaypointNodes, sizeIn+1);
        }
    }

    /// <summary>
    /// Returns the next node from currentIndexIn toward the end or start, or null when none is
    /// left. Without shortcuts it is the adjacent index: with 5 nodes, index 4 toward the end gives
    /// null and index 1 toward the start gives node 0. With shortcuts it skips to the nearest node
    /// flagged mIsShortcut in that direction: if nodes 3 and 5 are flagged, index 1 toward the end
    /// gives node 3.
    /// </summary>
    public cWaypointNode getNext(int currentIndexIn, bool headTowardsEndIn, bool followShortcut)
    {
        if (followShortcut)
        {
            if (headTowardsEndIn)
            {
                for (int i = currentIndexIn + 1; i < this.mWaypointNodeTotal; i++)
                {
                    if (this.mWaypointNodes[i].mIsShortcut)
                    {
                        return this.mWaypointNodes[i];
                    }
                }
            }
            else
            {
                for (int i = currentIndexIn - 1; i >= 0; i--)
                {
                    if (this.mWaypointNodes[i].mIsShortcut)
                    {
                        return this.mWaypointNodes[i];
                    }
                }
            }

            return null;
        }
        else if (headTowardsEndIn)
        {
            if (currentIndexIn < this.mWaypointNodeTotal - 1)
            {
                return this.mWaypointNodes[currentIndexIn + 1];
            }
        }
        else if (currentIndexIn > 0)
        {
            return this.mWaypointNodes[currentIndexIn - 1];
        }

        return null;
    }

    /// <summary>
    /// Appends a fresh node after the filled ones and stamps its index; the array must already have
    /// room, which completeLoadDatabase arranges through ensureSize.
    /// </summary>
    public cWaypointNode getNext_ForLoading()
    {
        this.mWaypointNodes[this.mWaypointNodeTotal] = new cWaypointNode();
        this.mWaypointNodes[this.mWaypointNodeTotal].mIndexInArray = this.mWaypointNodeTotal;
        this.mWaypointNodeTotal++;

        return this.mWaypointNodes[this.mWaypointNodeTotal - 1];
    }

    /// <summary>
    /// Returns null instead of throwing for a missing action list or an index outside it.
    /// </summary>
    public cAction getActionThroughout_Safe(int indexIn)
    {
        if (this.mAction_Throughout != null)
        {
            if (indexIn >= 0)
            {
                if (indexIn < this.mAction_Throughout.Length)
                {
                    return this.mAction_Throughout[indexIn];
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Linear scan for the node closest to the position, comparing squared distances since they
    /// keep the same order without square roots. Ties keep the earlier node, and a route with no
    /// nodes gives null.
    /// </summary>
    public cWaypointNode findNearestNode(cMapPosition mapPositionIn)
    {
        cWaypointNode nodeOut = null;

        float distanceTemp_Nearest = 0f;
        float distanceTemp = 0f;

        for (int i = 0; i < this.mWaypointNodeTotal; i++)
        {
            if (nodeOut == null)
            {
                nodeOut = this.mWaypointNodes[i];
                distanceTemp_Nearest = mapPositionIn.calcDistance_NOSQUAREROOT(this.mWaypointNodes[i].mX, this.mWaypointNodes[i].mY);
            }
            else
            {
                distanceTemp = mapPositionIn.calcDistance_NOSQUAREROOT(this.mWaypointNodes[i].mX, this.mWaypointNodes[i].mY);

                if (distanceTemp < distanceTemp_Nearest)
                {
                    nodeOut = this.mWaypointNodes[i];
                    distanceTemp_Nearest = distanceTemp;
                }
            }
        }

        return nodeOut;
    }
}

/// <summary>
/// Static registry of route definitions plus the loader for their node data.
/// </summary>
public class DBWaypoint
{
    public const int BASETYPE_GENERIC = 0;

    /// <summary>
    /// Routes indexed by registration order; mTotal is the next free slot.
    /// </summary>
    public static cWaypointData[] mData;
    public static int mTotal;
    public static DBWaypoint mInstance;

    public virtual void loadDatabase()
    {
    }

    /// <summary>
    /// Allocates only once; later calls keep the existing array whatever size they ask for.
    /// </summary>
    public static void setArraySize(int sizeIn)
    {
        if (DBWaypoint.mData == null)
        {
            DBWaypoint.mData = new cWaypointData[sizeIn];
        }
    }

    /// <summary>
    /// No bounds check; an index outside the array throws.
    /// </summary>
    public static cWaypointData get(int indexIn)
    {
        return DBWaypoint.mData[indexIn];
    }

    /// <summary>
    /// Returns null for indices at or past the array length.
    /// </summary>
    public static cWaypointData getSafe(int indexIn)
    {
        if (indexIn < DBWaypoint.mData.Length)
        {
            return DBWaypoint.mData[indexIn];
        }

        return null;
    }

    /// <summary>
    /// Registers a new route in slot mTotal and passes it back through refIn, so the order of cr
    /// calls fixes each route's database index and has to match the order of entries in the
    /// waypoints file.
    /// </summary>
    public static void cr(int indexTemp, int mapIndexIn, ref cWaypointData refIn, int baseTypeIn, string nameIn
        , int scheduleState_AtStart = 0
        , int scheduleState_AtEnd = 0
        , int scheduleState_WalkTowards_Start = 5
        , int scheduleState_WalkTowards_End = 5
        , cAction onComplete_ArrivedAtStart = null
        , cAction onComplete_ArrivedAtEnd = null
        , cAction[] throughout = null)
    {
        refIn = new cWaypointData();
        refIn.mIndexInDatabase = DBWaypoint.mTotal;
        DBWaypoint.mData[DBWaypoint.mTotal] = refIn;
        refIn.mName = nameIn;
        refIn.mBaseType = baseTypeIn;
        refIn.mMapIndex = mapIndexIn;
        refIn.mAction_Complete_ArrivedAtEnd = onComplete_ArrivedAtEnd;
        refIn.mAction_Complete_ArrivedAtStart = onComplete_ArrivedAtStart;
        refIn.mAction_Throughout = throughout;
        refIn.mScheduleState_AtStart = scheduleState_AtStart;
        refIn.mScheduleState_AtEnd = scheduleState_AtEnd;
        refIn.mScheduleState_WalkingTowards_Start = scheduleState_WalkTowards_Start;
        refIn.mScheduleState_WalkingTowards_End = scheduleState_WalkTowards_End;
        DBWaypoint.mTotal++;
    }

    public static void completeLoadDatabase()
    {
        cUtil.log("Loading waypoints file");
        UnityEngine.TextAsset textAsset = null;
        textAsset = UnityEngine.Resources.Load("Map_Files/waypoints") as UnityEngine.TextAsset;
        // File layout: an int32 version, an int32 route count, then per route an int32 node count
        // followed by each node's int32 X, int32 Y, shortcut bool, has-action bool and, when that
        // bool is true, an int32 index into the route's mAction_Throughout.
        System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(textAsset.bytes));

        cWaypointData w = null;
        cWaypointNode n = null;
        int waypointTotal = 0;
        int nodeTotal = 0;
        int indexTemp = 0;

        if (reader != null)
        {
            // Only version 1 is read; any other value leaves every route without nodes.
            if (reader.ReadInt32() == 1)
            {
                waypointTotal = reader.ReadInt32();

                for (int waypointTraversal = 0; waypointTraversal < waypointTotal; waypointTraversal++)
                {
                    w = DBWaypoint.getSafe(waypointTraversal);

                    if (w != null)
                    {
                        nodeTotal = reader.ReadInt32();
                        w.ensureSize(nodeTotal);

                        for (int nodeTraversal = 0; nodeTraversal < nodeTotal; nodeTraversal++)
                        {
                            n = w.getNext_ForLoading();
                            // Stored coordinates are whole tiles; adding half a tile places the
                            // node mid-tile, so a stored 3 becomes 3.5.
                            n.mX = reader.ReadInt32() + 0.5f;
                            n.mY = reader.ReadInt32() + 0.5f;
                            n.mIsShortcut = reader.ReadBoolean();

                            if (reader.ReadBoolean())
                            {
                                indexTemp = reader.ReadInt32();
                                // An index outside mAction_Throughout leaves the link null, which
                                // is logged below.
                                n.mLinkedAction = w.getActionThroughout_Safe(indexTemp);

                                if (n.mLinkedAction == null)
                                {
                                    cUtil.log("ERRORR! Waypoint doesnt have linked action! Waypoint index=" + waypointTraversal + ", actionIndex=" + indexTemp);
                                }
                            }
                        }

                        // First and last are set only when nodes exist; setAsCompleted reads them
                        // for the wander anchor.
                        if (w.mWaypointNodeTotal > 0)
                        {
                            w.mWaypointNode_First = w.mWaypointNodes[0];
                            w.mWaypointNode_Last = w.mWaypointNodes[w.mWaypointNodeTotal - 1];
                        }
                    }
                    else
                    {
                        cUtil.log("ERRORR! Waypoint doesnt exist! Index=" + waypointTraversal);

                        // Records for unregistered routes are still read and discarded so the
                        // stream stays aligned for the next route.
                        nodeTotal = reader.ReadInt32();

                        for (int nodeTraversal = 0; nodeTraversal < nodeTotal; nodeTraversal++)
                        {
                            reader.ReadInt32();
                            reader.ReadInt32();
                            reader.ReadBoolean();

                            if (reader.ReadBoolean())
                            {
                                reader.ReadInt32();
                            }
                        }
                    }
                }
            }
        }

        cUtil.log("Waypoints loaded!");
    }

    /// <summary>
    /// The base save and parse members write nothing and report success.
    /// </summary>
    public virtual void toSaveString(ref string s)
    {
    }

    public virtual bool parseFromSaveString_(ref string s)
    {
        return true;
    }

    public virtual void toSaveString(BinaryWriter writer)
    {
    }

    public virtual bool parseFromSaveString_(BinaryReader reader)
    {
        return true;
    }

    public static void updateManual()
    {
    }
}
