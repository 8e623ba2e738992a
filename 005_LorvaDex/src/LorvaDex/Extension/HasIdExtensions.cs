/*
 * Returns the largest Id among the items; DefaultIfEmpty makes an empty sequence yield 0 instead
 * of throwing.
 */
using System.Collections.Generic;
using System.Linq;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Extension
{
    public static class HasIdExtensions
    {
        public static int? GetLargestId(this IEnumerable<IHasId> iHasIdEnumerable)
        {
            var largestId = 
                iHasIdEnumerable.Select(iHasId => iHasId.Id)
                .DefaultIfEmpty(0)
                .Max();

            return largestId;
        }
    }
}
