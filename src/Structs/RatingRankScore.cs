/*
 * Serializable value pairing a rating entry's rank with its score.
 */
using JetBrains.Annotations;
using System;

namespace Sellerix.Redis.Rating.Base.Structs
{
    [Serializable]
    [PublicAPI]
    public struct RatingRankScore
    {
        #region Public properties

        public int Rank;

        public int Score;

        #endregion
    }
}
