using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DALTATOArchitectureBase.Paging
{
    public static class PagingExtensions
    {
        /// <summary>
        /// Filters, counts, sorts and pages in the query itself. Without a requested sort the query
        /// keeps its own order, or, when it has none, is ordered by the property at
        /// defaultSortColumnIndex, because a page can only be cut from ordered rows; when the query
        /// is a projection that does not set that property, by the first member it sets.
        /// </summary>
        public static PagingResult<T> ToPagingResult<T>(this IQueryable<T> query, PagingRequest pagingRequest, int defaultSortColumnIndex = 0)
        {
            pagingRequest = pagingRequest ?? new PagingRequest();
            var ordered = IsOrdered(query.Expression);
            var assigned = AssignedMembers(query.Expression);
            foreach (var filter in pagingRequest.Filter ?? new FilterObject[0])
            {
                query = query.Where(FilterExpression<T>(filter));
            }
            var result = new PagingResult<T> { Total = query.Count() };

            var sorts = pagingRequest.Sort ?? new SortObject[0];
            if (sorts.Length == 0 && !ordered)
            {
                var column = typeof(T).GetProperties()[defaultSortColumnIndex].Name;
                sorts = new[] { new SortObject { ColumnName = assigned == null || assigned.Contains(column) ? column : assigned[0] } };
            }
            for (var i = 0; i < sorts.Length; i++)
            {
                var descending = sorts[i].SortDirection == SortDirection.Descending;
                query = OrderBy(query, sorts[i].ColumnName, i == 0 ? (descending ? "OrderByDescending" : "OrderBy") : (descending ? "ThenByDescending" : "ThenBy"));
            }

            if (pagingRequest.PageSize > 0)
            {
                query = query.Skip((Math.Max(pagingRequest.Page, 1) - 1) * pagingRequest.PageSize).Take(pagingRequest.PageSize);
            }
            result.Items = query.ToList();
            return result;
        }

        private static bool IsOrdered(Expression expression)
        {
            return Calls(expression).Any(call => call.Method.Name.StartsWith("OrderBy") || call.Method.Name.StartsWith("ThenBy"));
        }

        /// <summary>
        /// The members that the query's last Select sets, when it is a `new T { … }` projection.
        /// </summary>
        private static string[] AssignedMembers(Expression expression)
        {
            var select = Calls(expression).FirstOrDefault(call => call.Method.Name == "Select");
            var init = ((select?.Arguments[1] as UnaryExpression)?.Operand as LambdaExpression)?.Body as MemberInitExpression;
            return init?.Bindings.Select(b => b.Member.Name).ToArray();
        }

        /// <summary>
        /// The query's method calls, from the last one applied back to its source.
        /// </summary>
        private static IEnumerable<MethodCallExpression> Calls(Expression expression)
        {
            for (var call = expression as MethodCallExpression; call != null; call = call.Arguments.FirstOrDefault() as MethodCallExpression)
            {
                yield return call;
            }
        }

        private static IQueryable<T> OrderBy<T>(IQueryable<T> query, string columnName, string method)
        {
            var parameter = Expression.Parameter(typeof(T), "p");
            var property = Expression.PropertyOrField(parameter, columnName);
            var call = Expression.Call(typeof(Queryable), method, new[] { typeof(T), property.Type }, query.Expression,
                Expression.Quote(Expression.Lambda(property, parameter)));
            return query.Provider.CreateQuery<T>(call);
        }

        private static Expression<Func<T, bool>> FilterExpression<T>(FilterObject filter)
        {
            var parameter = Expression.Parameter(typeof(T), "p");
            var property = Expression.PropertyOrField(parameter, filter.ColumnName);
            var type = Nullable.GetUnderlyingType(property.Type) ?? property.Type;
            var value = Expression.Convert(Expression.Constant(filter.Value == null ? null : Convert.ChangeType(filter.Value, type)), property.Type);
            Expression body;
            switch ((filter.Operator ?? "eq").ToLower())
            {
                case "neq": body = Expression.NotEqual(property, value); break;
                case "lt": body = Expression.LessThan(property, value); break;
                case "lte": body = Expression.LessThanOrEqual(property, value); break;
                case "gt": body = Expression.GreaterThan(property, value); break;
                case "gte": body = Expression.GreaterThanOrEqual(property, value); break;
                case "contains": body = Expression.Call(property, "Contains", null, value); break;
                case "startswith": body = Expression.Call(property, "StartsWith", null, value); break;
                default: body = Expression.Equal(property, value); break;
            }
            return Expression.Lambda<Func<T, bool>>(body, parameter);
        }
    }
}
