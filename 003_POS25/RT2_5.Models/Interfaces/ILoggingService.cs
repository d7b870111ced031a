/*
 * Declares the logging contract that the model's factory methods take as a parameter, with a trace
 * call, an info call and two exception overloads.
 */
using System;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models.Interfaces
{
    /// <summary>The log the model and its callers write to; the logging level says which lines are kept.</summary>
    public interface ILoggingService
    {
        void LogTrace(string source, string message, string loggingLevel);

        void LogInfo(string message, string loggingLevel);

        /// <summary>
        /// Every argument after exCoreInfo has a default, so callers name only the flags they need,
        /// while the other overload takes a level and context names instead.
        /// </summary>
        void LogException(Exception ex, ExCoreInfo exCoreInfo, bool sendEmail = false, string methodName = null, string filePath = null,
            int lineNumber = 0, bool showMessageBox = false, bool reThrow = false, bool propogateException = false, string source = null,
            bool includeStackTrace = true, bool backgroundThread = false, bool shouldIAwaitForThisCall = false, bool showToast = false,
            bool shouldAlert = false, bool handled = true, bool canShowControlledExceptionMessage = false);

        void LogException(Exception ex, string loggingLevel, string companyName = null, string workstationName = null, string userName = null,
            bool sendEmail = false);
    }
}
