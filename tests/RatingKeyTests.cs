/*
 * Checks how GameRatingKey turns game id, value id, period and period number into key text and
 * back. It also checks that keys built without a number take the current UTC period count from
 * 1970, and how RatingPeriodExt gives TTLs and rejects periods that lack them.
 */
using System;
using Sellerix.Redis.Rating.Base.Enums;
using Sellerix.Redis.Rating.Base.Models;
using Xunit;

namespace Sellerix.Redis.Rating.Base.Tests
{
    public class RatingKeyTests
    {
        [Fact]
        public void KeyTextHoldsItsPartsAndAllTimeIsShorter()
        {
            Assert.Equal("urn:Rating:1:7:2:1:19000", new GameRatingKey(7, 2, RatingPeriod.Day, 19000).ToString());
            // With All, the period and number fields are dropped, so the number passed is not
            // printed.
            Assert.Equal("urn:Rating:1:7:2", new GameRatingKey(7, 2, RatingPeriod.All, 0).ToString());
        }

        [Fact]
        public void CurrentKeyCountsPeriodsFrom1970()
        {
            var now    = DateTime.UtcNow;
            var days   = (int) (now - DateTime.UnixEpoch).TotalDays;
            // These are the same day and month counts CustomDate computes, so keys built without a
            // number should match them.
            var months = (now.Year - 1970) * 12 + now.Month - 1;

            Assert.Equal(days, new GameRatingKey(7, 2, RatingPeriod.Day).PeriodNumber);
            Assert.Equal(days / 7, new GameRatingKey(7, 2, RatingPeriod.Week).PeriodNumber);
            Assert.Equal(months, new GameRatingKey(7, 2, RatingPeriod.Month).PeriodNumber);
            Assert.Equal(0, new GameRatingKey(7, 2, RatingPeriod.All).PeriodNumber);
        }

        [Theory]
        [InlineData("urn:Rating:1:12:5:3:640", 12, 5, RatingPeriod.Month, 640)]
        [InlineData("urn:Rating:1:7:2", 7, 2, RatingPeriod.All, 0)]
        public void ParsedKeyGivesItsPartsAndPrintsBack(string text, int game, int value, RatingPeriod period, int number)
        {
            var key = new GameRatingKey(text);

            // Comparing tuples checks all four parsed parts in one assertion.
            Assert.Equal((game, value, period, number), (key.GameId, key.GameValueId, key.Period, key.PeriodNumber));
            Assert.Equal(text, key.ToString());
        }

        [Fact]
        public void EachListedPeriodHasItsTtl()
        {
            // The days are compared in the order RatingPeriodExt.Periods lists its periods.
            Assert.Equal(new[] { 3, 93, 21 }, Array.ConvertAll(RatingPeriodExt.Periods, p => p.GetPeriodTtl().Days));
        }

        [Fact]
        public void PeriodsWithoutNumberOrTtlThrow()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => RatingPeriod.Custom.GetPeriodNumber());
            Assert.Throws<ArgumentOutOfRangeException>(() => new GameRatingKey(7, 2, RatingPeriod.Custom));
            // Assert.Throws needs the exact type, so All must throw a plain Exception, not a
            // subclass.
            Assert.Throws<Exception>(() => RatingPeriod.All.GetPeriodTtl());
        }
    }
}
