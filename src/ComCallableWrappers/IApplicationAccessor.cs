using System.Runtime.InteropServices;

namespace Sage.MINOVIO.ApplicationAccessor.ComCallableWrappers
{
    /// <summary>
    /// The face that COM clients see of <see cref="ApplicationAccessorWrapper"/>: the accessor's
    /// answers by count and zero-based index.
    /// </summary>
    [ComVisible(true)]
    public interface IApplicationAccessor
    {
        #region Members

        int ActiveApplicationCount { get; }

        int ApplicationCount { get; }

        IApplication getActiveApplication(int index);

        IApplication getApplication(int index);

        bool IsApplicationInstalled(string appAbbreviation);

        IApplication GetApplicationByAbbrev(string appAbbreviation);

        void SetActiveApplication(string appAbbreviation, bool setActive);

        #endregion
    }
}
