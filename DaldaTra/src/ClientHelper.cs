using System;

namespace DaldaTra
{
    /// <summary>
    /// Helpers for values that the data objects show on the client side.
    /// </summary>
    public static class ClientHelper
    {
        /// <summary>
        /// Times are stored in UTC. A value of Kind Utc or Unspecified is taken as UTC and returned
        /// in local time; a value already of Kind Local is returned unchanged.
        /// </summary>
        public static DateTime SetLocalTime(DateTime utcTime)
        {
            return utcTime.ToLocalTime();
        }
    }
}
