// Stand-in for the maker's Renlaza.Common.Util.PredicateBuilder: extension that joins two filter
// expressions over the same type with a logical AND.
namespace Renlaza.Common.Util
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;

    public static partial class PredicateBuilder
    {
        /// <summary>
        /// Both filters must hold; the second is applied to the first one's parameter.
        /// </summary>
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> first, Expression<Func<T, bool>> second)
        {
            var invoked = Expression.Invoke(second, first.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(first.Body, invoked), first.Parameters);
        }
    }
}
