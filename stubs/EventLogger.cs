// Stand-in for the outside framework's Sage.Diagnostics, which can't be had here: only the
// member that the library calls.
using System;

namespace Sage.Diagnostics
{
    /// <summary>
    /// Logs errors; this stand-in writes them to standard error.
    /// </summary>
    public static class EventLogger
    {
        #region Public Methods

        /// <summary>
        /// Writes the exception to standard error.
        /// </summary>
        public static void LogException(Exception ex)
        {
            Console.Error.WriteLine(ex);
        }
        #endregion
    }
}
