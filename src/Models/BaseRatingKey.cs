/*
 * Builds the colon-separated rating key from parts a subclass supplies, and caches the string
 * after the first call. All-time ratings leave out the period and period number, so their keys
 * have five segments instead of seven.
 */
using JetBrains.Annotations;

namespace Sellerix.Redis.Rating.Base.Models
{
    [PublicAPI]
    public abstract class BaseRatingKey
    {
        private const  string RatingKeyPrefix = "urn:Rating";

        /// <summary>
        /// Holds the first ToString result; later calls return it unchanged, even if the subclass
        /// values change.
        /// </summary>
        private string _toString;

        protected abstract Enums.RatingPeriod? InnerPeriod { get; }
        protected abstract string              GameIdStr { get; }
        protected abstract string              GameValueIdStr { get; }
        protected abstract string              PeriodStr { get; }
        protected abstract string              PeriodNumberStr { get; }


        public override string ToString()
        {
            if (!string.IsNullOrEmpty(_toString))
                return _toString;

            // Example: game 5, value 7 and All give urn:Rating:1:5:7, while Day with number 19000
            // gives urn:Rating:1:5:7:1:19000.
            if (InnerPeriod != null && InnerPeriod == Enums.RatingPeriod.All)
                return _toString = RatingKeyPrefix + ":1:" + GameIdStr + ":" + GameValueIdStr;

            return _toString = RatingKeyPrefix + ":1:"
                                                + GameIdStr + ":"
                                                + GameValueIdStr + ":"
                                                + PeriodStr + ":"
                                                + PeriodNumberStr;
        }
    }
}
