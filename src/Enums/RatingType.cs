/*
 * Names the kinds of rating, numbered from one.
 */
using JetBrains.Annotations;

namespace Sellerix.Redis.Rating.Base.Enums
{
    [PublicAPI]
    public enum RatingType
    {
        Min = 1,
        Max = 2,
        Sum = 3,
        Avg = 4,
        Set = 5
    }
}
