// Stand-in for the outside framework's Sage.Configuration, which can't be had here: only the
// member that the library calls.
using System;

namespace Sage.Configuration
{
    /// <summary>
    /// Folders of the installation.
    /// </summary>
    public static class Paths
    {
        /// <summary>
        /// Folders of the accounting installation.
        /// </summary>
        public static class Accounting
        {
            #region Public Properties

            /// <summary>
            /// The folder named by the environment variable ACCOUNTING_MISCELLANEOUS_FOLDER, read on
            /// each call.
            /// </summary>
            public static string MiscellaneousFolder
            {
                get { return Environment.GetEnvironmentVariable("ACCOUNTING_MISCELLANEOUS_FOLDER"); }
            }
            #endregion
        }
    }
}
