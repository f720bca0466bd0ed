using System;
using System.Linq;
using System.Linq.Expressions;

namespace MinoLor.Account.Api
{
    public static class QueryableExtensions
    {
        /// <summary>
        /// Orders by the property that sortBy names (any letter case), descending when the name is
        /// followed by " desc", for example "name desc".
        /// </summary>
        public static IQueryable<T> SortBy<T>(this IQueryable<T> source, string sortBy)
        {
            var parts = sortBy.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var descending = parts.Length > 1 && parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase);
            var parameter = Expression.Parameter(typeof(T), "x");
            var property = Expression.Property(parameter, parts[0]);
            var call = Expression.Call(typeof(Queryable), descending ? nameof(Queryable.OrderByDescending) : nameof(Queryable.OrderBy),
                new[] { typeof(T), property.Type }, source.Expression, Expression.Quote(Expression.Lambda(property, parameter)));
            return source.Provider.CreateQuery<T>(call);
        }
    }
}
