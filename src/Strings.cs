namespace Sage.MINOVIO.ApplicationAccessor
{
    /// <summary>
    /// Messages used by the accessor.
    /// </summary>
    internal static class Strings
    {
        #region Constants

        internal const string SetActiveNotImplemented = "SetActiveApplication is not yet implemented.";
        #endregion
    }
}
