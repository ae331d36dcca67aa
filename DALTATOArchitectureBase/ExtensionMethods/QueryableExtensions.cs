using System;
using System.Collections.Generic;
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

        /// <summary>
        /// Adds the filter to the sequence only when the condition holds.
        /// </summary>
        public static IEnumerable<T> WhereIf<T>(this IEnumerable<T> source, bool condition, Func<T, bool> predicate)
        {
            return condition ? source.Where(predicate) : source;
        }
    }
}
