namespace Renlaza.Rest.API.Services.Integrations.Logs
{
    using System;
    using Renlaza.Common.Exceptions;
    using Renlaza.Component.Util;

    using e1 = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

    /// <summary>
    /// Class responsible to do the LogChat.
    /// </summary>
    public class LogChat : IErrorLog
    {
        /// <summary>
        /// Raises the event associated with t the generation of an Exception.
        /// </summary>
        /// <param name="ex">Exception.</param>
        /// <param name="propagate">a value indicating whether the exception should be thrown</param>
        public void OnException(Exception ex, bool propagate = true)
        {
            // propagate defaults to true, so callers that omit it get the exception rethrown by
            // the handler.
            ExceptionHandler.HandleException(ex, "ChatPolicy", propagate);
        }

        /// <summary>
        /// Handles the chat exception.
        /// </summary>
        /// <param name="pExcepcion">The p excepcion.</param>
        /// <returns>
        ///   <c>true</c> if the exception should be rethrown, <c>false</c> otherwise.
        /// </returns>
        public static bool HandleChatException(Exception pExcepcion)
        {
            // Returns the policy's rethrow recommendation. The caller, not this method, must
            // rethrow.
            return e1::ExceptionPolicy.HandleException(pExcepcion, "ChatPolicy");
        }
    }
}
