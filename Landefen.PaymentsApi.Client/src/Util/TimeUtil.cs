using System;

namespace Landefen.PaymentsApi.Client.Util
{
    /// <summary>
    /// Builds the local timestamp text sent with requests.
    /// </summary>
    class TimeUtil
    {
        /// <summary>
        /// Gets time stamp of format (return example : 2017-01-06 16:29:29.372+00:00).
        /// </summary>
        /// <returns>Time stamp</returns>
        public static String GetTimeStamp()
        {
            DateTime currentDate = DateTime.Now;
            // The offset comes from a second format call on the same value, so the two parts never
            // disagree; "zzz" gives the local offset such as +05:30, not UTC.
            return currentDate.ToString("yyyy-MM-dd HH:mm:ss.fff") + currentDate.ToString("zzz");
        }
    }
}
