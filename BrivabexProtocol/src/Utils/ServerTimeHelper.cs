/*
 * Computes the server's clock as seen from the client. The system UTC time is shifted by a stored
 * delta, and a stored time-zone offset is added for local time. SetClientStatus sets both values,
 * which are shared statically by every caller. The extension methods convert between DateTime and
 * Unix millisecond timestamps and find the next or previous occurrence of a time of day.
 */
using System;

namespace Brivabex.Protocol.Utils
{
    public static class ServerTimeHelper
    {
        static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// Until SetClientStatus supplies an offset, this machine's local offset taken at type
        /// initialisation is used.
        /// </summary>
        private static TimeSpan s_timeZoneOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
        private static TimeSpan s_deltaTime;

        /// <summary>
        /// Both values are in milliseconds. deltaTime is added to the system UTC time, and
        /// timeZoneOffset replaces the local offset.
        /// </summary>
        public static void SetClientStatus(long deltaTime, long timeZoneOffset)
        {
            s_deltaTime = TimeSpan.FromMilliseconds(deltaTime);
            s_timeZoneOffset = TimeSpan.FromMilliseconds(timeZoneOffset);
        }

        /// <summary>
        /// Updates only the delta and keeps the current time-zone offset.
        /// </summary>
        public static void SetClientStatus(long deltaTime)
        {
            s_deltaTime = TimeSpan.FromMilliseconds(deltaTime);
        }

        public static long TimestampNow
        {
            get { return (DateTime.UtcNow + s_deltaTime).ToTimestamp(); }
        }

        public static DateTime UtcNow
        {
            get { return DateTime.UtcNow + s_deltaTime; }
        }

        public static DateTime LocalNow
        {
            get { return UtcNow + s_timeZoneOffset; }
        }

        public static long ToTimestamp(this DateTime time)
        {
            // ToUniversalTime treats Unspecified kinds as local time. The result is in
            // milliseconds since 1970-01-01 UTC, rounded to the nearest one.
            return (long)Math.Round((time.ToUniversalTime() - UnixEpoch).TotalMilliseconds);
        }

        public static DateTime ToDatetime(this long timestamp)
        {
            // The result has Utc kind, because it is derived from a Utc epoch.
            return UnixEpoch.AddMilliseconds(timestamp);
        }

        public static DateTime GetNextTimeOfDay(this DateTime now, TimeSpan timeOfDay)
        {
            ValidateAsTimeofDay(timeOfDay);

            var next = now.Date + timeOfDay;
            // The result is strictly later than now. At 10:00 with timeOfDay 10:00 it returns
            // 10:00 tomorrow.
            return next > now ? next : next.AddDays(1);
        }

        public static DateTime GetLastTimeOfDay(this DateTime now, TimeSpan timeOfDay)
        {
            ValidateAsTimeofDay(timeOfDay);

            var last = now.Date + timeOfDay;
            // The result is strictly earlier than now. At 10:00 with timeOfDay 10:00 it returns
            // 10:00 yesterday.
            return last >= now ? last.AddDays(-1) : last;
        }


        public static long ToMilliseconds(this TimeSpan offset)
        {
            return (long)Math.Round(offset.TotalMilliseconds);
        }

        public static TimeSpan ToUtc(this TimeSpan timeOfDay)
        {
            ValidateAsTimeofDay(timeOfDay);

            // Subtracts the stored offset and wraps into one day. With an offset of +08:00, 02:00
            // gives -06:00, which wraps to 18:00.
            timeOfDay -= s_timeZoneOffset;
            if (timeOfDay < TimeSpan.Zero)
                timeOfDay = timeOfDay.Add(TimeSpan.FromDays(1));
            else if (timeOfDay >= TimeSpan.FromDays(1))
                timeOfDay = timeOfDay.Subtract(TimeSpan.FromDays(1));
            return timeOfDay;
        }

        private static void ValidateAsTimeofDay(TimeSpan timeOfDay)
        {
            // Accepts the range from zero up to, but not including, 24 hours. Negative spans and a
            // full day throw.
            if (timeOfDay < TimeSpan.Zero || timeOfDay >= TimeSpan.FromDays(1.0))
                throw new ArgumentOutOfRangeException("must be in range of [00:00, 24:00)");
        }
    }

}
