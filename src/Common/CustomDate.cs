using JetBrains.Annotations;
using System;

namespace Sellerix.Common
{
    /// <summary>
    /// Current period numbers, counted in UTC from 1970-01-01.
    /// </summary>
    [PublicAPI]
    public static class CustomDate
    {
        #region Public properties

        /// <summary>
        /// Whole days since 1970-01-01.
        /// </summary>
        public static int TotalDays   => (int) (DateTime.UtcNow - DateTime.UnixEpoch).TotalDays;

        /// <summary>
        /// Whole weeks since 1970-01-01, the day number divided by 7.
        /// </summary>
        public static int TotalWeeks  => TotalDays / 7;

        /// <summary>
        /// Calendar months since January 1970, which is 0.
        /// </summary>
        public static int TotalMonths
        {
            get
            {
                var now = DateTime.UtcNow;
                return (now.Year - 1970) * 12 + now.Month - 1;
            }
        }

        #endregion
    }
}
