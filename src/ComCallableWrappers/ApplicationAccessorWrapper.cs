/*
 * Exposes the static ApplicationAccessor to COM through IApplicationAccessor, passing each call
 * straight through. Every instance shares the same static lists, which are loaded from TS.APL when
 * ApplicationAccessor is first used. A missing or unreadable file therefore makes that first call
 * fail with a type-initialization error.
 */
using Sage.MINOVIO.ApplicationAccessor;

using System;

using System.Runtime.InteropServices;

using Sage.Configuration;

namespace Sage.MINOVIO.ApplicationAccessor.ComCallableWrappers
{
    [Guid("F206A80A-864C-42d5-8047-F1401C4DB990") ,ComVisible(true),
     ClassInterface(ClassInterfaceType.None),
     ProgId("Sage.MINOVIO.ApplicationAccessor.ApplicationAccessor")]
	public class ApplicationAccessorWrapper : IApplicationAccessor
	{
        #region IApplicationAccessor Members

		public int ActiveApplicationCount
		{
			get
			{
				return ApplicationAccessor.ActiveApplications.Count;
			}
		}		 
		
		public int ApplicationCount
		{			
			get
			{
				return ApplicationAccessor.Applications.Count;
			}
		}		
		
		/// <summary>
		/// Indexes the active list, whose positions can differ from getApplication's, and an
		/// out-of-range index throws ArgumentOutOfRangeException from ArrayList.
		/// </summary>
		public IApplication getActiveApplication(int index)
		{
            return ApplicationAccessor.ActiveApplications[index] as IApplication;
		}
		
		public IApplication getApplication(int index)
		{
            return ApplicationAccessor.Applications[index] as IApplication;
        }
		
		public bool IsApplicationInstalled(string appAbbreviation)
		{
            return ApplicationAccessor.IsApplicationInstalled(appAbbreviation);
		}
		
		public IApplication GetApplicationByAbbrev(string appAbbreviation)
		{
			return  ApplicationAccessor.GetApplicationByAbbrev(appAbbreviation);
		}
		public void SetActiveApplication(string appAbbreviation, bool setActive)
		{
            ApplicationAccessor.SetActiveApplication(appAbbreviation, setActive);
		}

        #endregion
    }
}
