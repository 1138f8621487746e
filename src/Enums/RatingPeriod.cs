/*
 * Defines the time windows a rating can cover and maps each one to a window number and to how long
 * its data should live. GameRatingKey uses the window number when it builds keys. All is rejected
 * by the TTL mapping, and Custom is rejected by both mappings.
 */
using JetBrains.Annotations;
using Sellerix.Common;
using System;

namespace Sellerix.Redis.Rating.Base.Enums
{
    [PublicAPI]
    public enum RatingPeriod : byte
    {
        All    = 0,
        Day    = 1,
        Week   = 2,
        Month  = 3,
        /// <summary>
        /// Custom is not in Periods, and both extension methods throw ArgumentOutOfRangeException
        /// for it.
        /// </summary>
        Custom = 9
    }

    [PublicAPI]
    public static class RatingPeriodExt
    {
        /// <summary>
        /// Lists only the rolling periods, in the order Day, Month, Week. All and Custom are left
        /// out, so GetPeriodTtl can be called on every entry without throwing.
        /// </summary>
        public static readonly RatingPeriod[] Periods =
        {
            RatingPeriod.Day,
            RatingPeriod.Month,
            RatingPeriod.Week
        };

        /// <summary>
        /// All maps to zero, a single window for all time; Day, Week and Month return the matching
        /// counter from CustomDate.
        /// </summary>
        public static int GetPeriodNumber(this RatingPeriod period)
        {
            switch (period)
            {
                case RatingPeriod.All:
                    return 0;
                case RatingPeriod.Day:
                    return CustomDate.TotalDays;
                case RatingPeriod.Week:
                    return CustomDate.TotalWeeks;
                case RatingPeriod.Month:
                    return CustomDate.TotalMonths;
                default:
                    throw new ArgumentOutOfRangeException(nameof(period), period, null);
            }
        }

        /// <summary>
        /// Each TTL spans three windows of its period: 3 days for a day, 21 days for a week, and 93
        /// days (three 31-day months) for a month.
        /// </summary>
        public static TimeSpan GetPeriodTtl(this RatingPeriod period)
        {
            switch (period)
            {
                case RatingPeriod.All:
                    // Тх.. Нам тут TTL сам бог не выставит :)
                    throw new Exception("Can't set TTL for all time rating");
                case RatingPeriod.Day:
                    return new TimeSpan(3, 0, 0, 0);
                case RatingPeriod.Week:
                    return new TimeSpan(21, 0, 0, 0);
                case RatingPeriod.Month:
                    return new TimeSpan(93, 0, 0, 0);
                default:
                    throw new ArgumentOutOfRangeException(nameof(period), period, null);
            }
        }
    }
}
