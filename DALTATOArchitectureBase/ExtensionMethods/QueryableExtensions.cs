using System;
using System.Linq;
using System.Linq.Expressions;

namespace DALTATOArchitectureBase.ExtensionMethods
{
    public static class QueryableExtensions
    {
        /// <summary>
        /// Adds the filter to the query only when the condition holds.
        /// </summary>
        public static IQueryable<T> WhereIf<T>(this IQueryable<T> query, bool condition, Expression<Func<T, bool>> predicate)
        {
            return condition ? query.Where(predicate) : query;
        }
    }
}
