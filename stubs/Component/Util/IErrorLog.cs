// Stand-in for the maker's Renlaza.Component.Util.IErrorLog: where a component reports its errors.
namespace Renlaza.Component.Util
{
    using System;

    public partial interface IErrorLog
    {
        void OnException(Exception ex, bool propagate = true);
    }

    public static class ErrorLogExtensions
    {
        /// <summary>
        /// The answer of the operation; an error it meets is reported to the log (when there is one)
        /// first, then thrown on.
        /// </summary>
        public static T Logged<T>(this IErrorLog logger, Func<T> operation)
        {
            try
            {
                return operation();
            }
            catch (Exception ex)
            {
                logger?.OnException(ex, false);
                throw;
            }
        }
    }
}
