// Stand-in for the old System.Linq.Dynamic package (not served): hands its one called member on to
// the served System.Linq.Dynamic.Core.
namespace System.Linq.Dynamic
{
    using System.Linq.Expressions;
    using System.Linq.Dynamic.Core;

    /// <summary>
    /// Parses a lambda written as text.
    /// </summary>
    public static class DynamicExpression
    {
        public static Expression<Func<T, TResult>> ParseLambda<T, TResult>(string expression, params object[] values)
        {
            return DynamicExpressionParser.ParseLambda<T, TResult>(ParsingConfig.Default, false, expression, values);
        }
    }
}
