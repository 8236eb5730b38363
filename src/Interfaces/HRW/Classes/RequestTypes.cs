namespace IxmeTia.Interfaces.HRW.Classes
{
    //******************************************************************
    public enum HRWRequestStatus
    {
        /// <summary>
        /// Lowercase names, possibly used as request status codes in text form, so renaming them
        /// may change those strings.
        /// </summary>
        none,
        att,
        app,
        res,
        can
    }   // HRWRequestStatus

    //******************************************************************
    public enum DisplayAnomalyType
    {
        /// <summary>
        /// How an anomaly is shown, if at all.
        /// </summary>
        None,
        Anomaly,
        NVAnomaly
    }   // DisplayAnomalyType

    //******************************************************************
    public enum HRWTypeID
    {
        /// <summary>
        /// Members have no explicit values, so their numbers follow declaration order and inserting
        /// one shifts all later values.
        /// </summary>
        HRWtype_SingleDay,			// SingleDay
        HRWtype_SingleDay_Qty,		// SingleDay_Qty
        HRWtype_PreNot,				// PreNot
        HRWtype_PostNot,			// PostNot
        HRWtype_PeriodHours,		// PeriodHours
        HRWtype_PeriodHours_Qty,	// PeriodHours_Qty
        HRWtype_PeriodHours_PreNot,	// PeriodHours_Pre
        HRWtype_PeriodHours_PostNot,// PeriodHours_Post
        HRWtype_AllDay,				// AllDay
        HRWtype_Morning,			// Morning (half day)
        HRWtype_Afternoon,			// Afternoon (half day)
        HRWtype_EventQty,			// Event with associated multiple positive qty (e.g. buono pasto)
        HRWtype_Entry,				// Entry
        HRWtype_Exit,				// Exit
        HRWtype_Entry_PreNot,		// Entry_PreNot
        HRWtype_Exit_PreNot,		// Exit_PreNot
        HRWtype_Entry_PostNot,		// Entry_PostNot
        HRWtype_Exit_PostNot,		// Exit_PostNot
        HRWtype_Stamp,				// Stamp
        HRWtype_Stamp_PreNot,		// Stamp_PreNot
        HRWtype_Stamp_PostNot,		// Stamp_PostNot
    }   // HRWTypeID

}
