/*
 * Prints the accessor's total and active counts, then one line per entry with its abbreviation,
 * full name and six flags. Each entry is fetched by zero-based index through the COM-visible
 * interface, as a COM client would fetch it. Then, for each command-line argument, it prints
 * whether that abbreviation is installed.
 */
using System;
using Sage.MINOVIO.ApplicationAccessor;
using Sage.MINOVIO.ApplicationAccessor.ComCallableWrappers;

namespace Example
{
    /// <summary>
    /// Lists TS.APL through the COM face, as a COM client would, then answers each argument as an
    /// abbreviation.
    /// </summary>
    public static class Program
    {
        #region Public Methods

        public static void Main(string[] args)
        {
            IApplicationAccessor accessor = new ApplicationAccessorWrapper();
            Console.WriteLine("Applications: {0}, active: {1}", accessor.ApplicationCount, accessor.ActiveApplicationCount);

            // ApplicationCount is read again on every pass, so valid indexes run from 0 to the
            // count minus one.
            for (int i = 0; i < accessor.ApplicationCount; i++)
            {
                IApplication app = accessor.getApplication(i);
                Console.WriteLine("{0}: {1} \"{2}\" NoShow={3} BatchTotals={4} Updates={5} NoEis={6} UseRLS={7} InPartialWSI={8}",
                    i, app.FieldApplicationAbbreviation, app.ApplicationFullName, app.NoShow, app.BatchTotals,
                    app.Updates, app.NoEis, app.UseRLS, app.InPartialWSI);
            }

            foreach (string abbreviation in args)
            {
                // A lookup for an unlisted abbreviation returns null, so the full name is appended
                // only when an entry came back.
                IApplication app = accessor.GetApplicationByAbbrev(abbreviation);
                Console.WriteLine("\"{0}\": {1}{2}", abbreviation,
                    accessor.IsApplicationInstalled(abbreviation) ? "installed" : "not installed",
                    app == null ? string.Empty : ", " + app.ApplicationFullName);
            }
        }
        #endregion
    }
}
