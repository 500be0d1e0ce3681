namespace Sage.MINOVIO.ApplicationAccessor
{
    /// <summary>
    /// One installed module as read from a single TS.APL line; the only way a caller reads an entry.
    /// </summary>
    public interface IApplication
    {
        #region Properties

        string FieldApplicationAbbreviation { get; }

        string ApplicationFullName { get; }

        bool UseRLS { get; }

        bool NoShow { get; }

        bool BatchTotals { get; }

        bool NoEis { get; }

        bool InPartialWSI { get; }

        bool Updates { get; }

        bool Active { get; }
        #endregion
    }
}
