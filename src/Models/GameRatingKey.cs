/*
 * A rating key for a game value in a given period, built either from its numeric parts or by
 * parsing a string in the BaseRatingKey.ToString format. PeriodStr writes the period's byte value,
 * which the string constructor reads back from the sixth segment.
 */
using JetBrains.Annotations;
using Sellerix.Redis.Rating.Base.Enums;

namespace Sellerix.Redis.Rating.Base.Models
{
    [PublicAPI]
    public class GameRatingKey : BaseRatingKey
    {
        #region Public properties
        public int          GameId       { get; }
        public int          GameValueId  { get; }
        public RatingPeriod Period       { get; }
        public int          PeriodNumber { get; }

        #endregion

        #region Base realization

        /// <inheritdoc cref="BaseRatingKey.InnerPeriod" />
        protected override RatingPeriod? InnerPeriod => Period;

        /// <inheritdoc cref="BaseRatingKey.GameIdStr" />
        protected override string GameIdStr => GameId.ToString();

        /// <inheritdoc cref="BaseRatingKey.GameValueIdStr" />
        protected override string GameValueIdStr => GameValueId.ToString();

        /// <inheritdoc cref="BaseRatingKey.PeriodStr" />
        protected override string PeriodStr => ((byte) Period).ToString();

        /// <inheritdoc cref="BaseRatingKey.PeriodNumberStr" />
        protected override string PeriodNumberStr => PeriodNumber.ToString();

        #endregion


        #region Construction

        /// <summary>
        /// Parses by position after splitting on colons: for urn:Rating:1:5:7:1:19000, segment 3
        /// gives game 5, segment 4 gives value 7, segment 5 the period and segment 6 the number.
        /// Segments 0 to 2 are not checked.
        /// </summary>
        public GameRatingKey(string key)
        {
            var splittedKey = key.Split(':');

            GameId = int.Parse(splittedKey[3]);
            GameValueId = int.Parse(splittedKey[4]);

            // A key with fewer than seven parts is treated as all-time, leaving the period
            // number zero.
            if (splittedKey.Length >= 7)
            {
                // The parsed byte is cast straight to RatingPeriod without checking that it is a
                // defined member.
                Period       = (RatingPeriod) byte.Parse(splittedKey[5]);
                PeriodNumber = int.Parse(splittedKey[6]);
            }
        }

        public GameRatingKey(int gameId, int gameValueId, RatingPeriod period, int periodNumber)
        {
            GameId       = gameId;
            GameValueId  = gameValueId;
            Period       = period;
            PeriodNumber = periodNumber;
        }

        /// <summary>
        /// Takes the period number from GetPeriodNumber, so All gives zero and Custom throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public GameRatingKey(int gameId, int gameValueId, RatingPeriod period)
            : this(gameId, gameValueId, period, period.GetPeriodNumber())
        {
        }

        #endregion
    }
}
