using System;

namespace DRAVOFEN.Utils
{
    /// <summary>
    /// Unix seconds, counted in UTC, to and from local time.
    /// </summary>
    public static class TimeUntils
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static DateTime TimeByUnixSeconds(this long seconds)
        {
            return UnixEpoch.AddSeconds(seconds).ToLocalTime();
        }

        public static long UnixTimeStampBySeconds(DateTime time)
        {
            return (long)(time.ToUniversalTime() - UnixEpoch).TotalSeconds;
        }
    }
}
