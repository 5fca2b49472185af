using System;

namespace Liabrary
{
    /// <summary>
    /// The session's company and financial year. The start fills them before any form opens, and
    /// the reports read them to name the databases, the default period and the title rows.
    /// </summary>
    public static class GlobalVars
    {
        public static string gCurDatabase = "";
        public static string gComDatabase = "";
        public static DateTime FyStartDate;
        public static DateTime FyEndDate;
        public static string gcCompName = "";
        public static string gcCompAdd1 = "";
    }
}
