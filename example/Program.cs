using System;
using Sellerix.Redis.Rating.Base.Enums;
using Sellerix.Redis.Rating.Base.Models;

namespace Sellerix.Redis.Rating.Base.Example
{
    /// <summary>
    /// Prints the current key and TTL of each period for a game and value id, then the all-time
    /// key, and parses each key back into its parts.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var gameId      = int.Parse(args[0]);
            var gameValueId = int.Parse(args[1]);

            foreach (var period in RatingPeriodExt.Periods)
                Print(new GameRatingKey(gameId, gameValueId, period), "TTL " + period.GetPeriodTtl());

            Print(new GameRatingKey(gameId, gameValueId, RatingPeriod.All), "no TTL");
        }

        private static void Print(GameRatingKey key, string ttl)
        {
            var parsed = new GameRatingKey(key.ToString());

            Console.WriteLine($"{key}  {ttl}");
            Console.WriteLine($"  game {parsed.GameId}, value {parsed.GameValueId}, " +
                              $"period {parsed.Period}, number {parsed.PeriodNumber}");
        }
    }
}
