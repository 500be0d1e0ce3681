namespace Sage.MINOVIO.ApplicationAccessor
{
    /// <summary>
    /// Messages used by the accessor.
    /// </summary>
    internal static class Strings
    {
        #region Constants

        /// <summary>
        /// Format with one placeholder, {0}, for the exception thrown while reading TS.APL.
        /// </summary>
        internal const string FillApplicationAccessorErrorFormat = "The installed applications could not be read from TS.APL: {0}";

        internal const string SetActiveNotImplemented = "SetActiveApplication is not yet implemented.";
        #endregion
    }
}
