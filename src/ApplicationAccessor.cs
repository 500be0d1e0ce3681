using System.IO;
using Sage.Configuration;
using System.Collections;
using Sage.Diagnostics;

namespace Sage.MINOVIO.ApplicationAccessor
{
	/// <summary>
	/// 	<para>Provides native C# singleton for managing installed TimesheetScanner applications.</para>
	/// </summary>
	/// <remarks>
	/// <para>Our current business model sells our applications in separate modules.</para> 
	/// <para>For example, a C&amp;C customer may own all C&amp;C applications including E&amp;C (client &amp; server), L&amp;C (client &amp; server), LQE, BCE, etc. while a Job costing customer may own all Job Cost applications including Time Card, Field Management, etc. By supporting this model, the customer is allowed to install all, some, or none of the product applications through the installation process. While this offers flexibility the customer, it presents challenges for TimesheetScanner (TS).</para> 
	/// <para>TimesheetScanner applications are generally added to the system menu. Unfortunately, our menu configuration files do not account for installation by module. For example, the Disposal Site application will appear on a C&amp;C installation even when the customer does not need this application. To address this issue, we utilize a configuration file named TS.APL. If an application is installed, it can be found in this configuration file and "obeyed" . If it is not installed, it is ignored throughout the rest of our menu/security process. For example, in the above scenario, the Disposal Site application would not be listed in the configuration file and, hence, would not be added to the system menu.</para> 
	/// </remarks>
	public static class ApplicationAccessor
	{
        #region Private Instance Variables

        static ArrayList _applications;
        static ArrayList _activeApplications;
        #endregion

        #region Static Constructor

        /// <summary>
        /// Runs once, on first use of any member, so the file is read only once per AppDomain.
        /// </summary>
        static ApplicationAccessor()
        {
            InitApplications();
        }

        #endregion		

        #region Private Methods

        static void InitApplications()
        {
            if (_applications == null)
            {
                _applications = new ArrayList();
            }
            
            if (_activeApplications == null)
            {
                _activeApplications = new ArrayList();
            }

            try
            {
                FillApplicationAccessorObjects();
            }
            catch (System.Exception ex)
            {
                EventLogger.LogException(ex);
                throw ex;
            }
        }

        static void FillApplicationAccessorObjects()
        {
            // Clearing first keeps the lists from holding duplicates if this method is run again.
            _applications.Clear();
            _activeApplications.Clear();

            string tsFile = Path.Combine(Paths.Accounting.MiscellaneousFolder, "TS.APL");
            // A missing file throws here and is rethrown from the static constructor, so the first
            // access to this class fails with TypeInitializationException.
            using (TextReader tr = new StreamReader(tsFile))
            {
                string line;
                char[] splitter = { ' ', '\t' };

                // Blank or whitespace-only lines are skipped; every other line becomes one entry.
                while ((line = tr.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0)
                    {
                        continue;
                    }

                    Application app = new Application();
                    // Splitting on single spaces and tabs leaves empty tokens between runs of
                    // whitespace; NextNonEmpty skips them.
                    string[] tokens = line.Trim().Split(splitter);
                    int i = 0;

                    // The first word is the abbreviation and the second starts the full name; a
                    // line with only one word gets an empty full name.
                    app.FieldApplicationAbbreviation = NextNonEmpty(tokens, ref i);
                    System.Text.StringBuilder fullNameBuilder = new System.Text.StringBuilder(i < tokens.Length ? NextNonEmpty(tokens, ref i) : string.Empty);
                    while (i < tokens.Length)
                    {
                        // Trailing tokens are never empty after Trim, so this always lands on a
                        // real word while i < tokens.Length.
                        string token = NextNonEmpty(tokens, ref i);
                        // Flags are matched case-insensitively and may appear anywhere after the
                        // abbreviation, even between words of the name.
                        switch (token.ToUpper())
                        {
                            case "NO_SHOW":
                                app.NoShow = true;
                                break;
                            case "BATCH_TOTALS":
                                app.BatchTotals = true;
                                break;
                            case "UPDATES":
                                app.Updates = true;
                                break;
                            case "NO_EIS":
                                app.NoEis = true;
                                break;
                            case "USE_RLS":
                                app.UseRLS = true;
                                break;
                            case "IN_PARTIAL_WSI":
                                app.InPartialWSI = true;
                                break;
                            // Recognized but not stored, so it never becomes part of the full
                            // name.
                            case "FULL_SCREEN":
                                break;
                            // Any unrecognized token is treated as another word of the full name,
                            // so a misspelled flag shows up in the name instead of failing.
                            default:
                                fullNameBuilder.Append(' ');
                                fullNameBuilder.Append(token);
                                break;
                        }
                    }
                    app.ApplicationFullName = fullNameBuilder.ToString();
                    app.Active = true; // initially

                    _applications.Add(app);
                    // Every entry is active at this point, so both lists hold the same entries in
                    // file order.
                    if (app.Active) _activeApplications.Add(app);
                }
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// <para>Returns a collection of Application objects based on all entries in the configuration file. The TS.APL file resides in the accounting miscellaneous folder.</para>
        /// </summary>
        public static ArrayList Applications
        {
            // The live list is returned, so callers that add or remove entries change what every
            // other caller sees.
            get { return _applications; }
        }
		
        /// <summary>
        /// <para>Returns a collection of Application objects based on only active applications (per the TS.APL file)</para>
        /// </summary>
        public static ArrayList ActiveApplications
        {
            get { return _activeApplications; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// <para>Determines whether or not a specific application is installed and active. This method is primarily used by the Nav Pane code to decide whether or not to add menu items to the system menu.</para>
        /// </summary>
        /// <param name="appAbbreviation">the appAbbreviation to evaluate</param>
        /// <returns>Returns True when the application is available and active; otherwise False</returns>
		public static bool IsApplicationInstalled(string appAbbreviation)
		{
            bool result = false;
		    IApplication app = GetApplicationByAbbrev(appAbbreviation);
		    if ((app != null) && (app.Active == true))
		    {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// <para>Retrieves the installed application based on the field application abbreviation. Example of a field application abbreviation include "BATCHREC", "STEPS", "TIMECARD", etc.</para>
        /// </summary>
        /// <param name="appAbbreviation">the appAbbreviation to evaluate</param>
        /// <returns>Returns an IApplication object if there is a match; otherwise Nothing</returns>
        public static IApplication GetApplicationByAbbrev(string appAbbreviation)
		{
            IApplication result = null;

            // The loop does not stop on a match, so with duplicate abbreviations the last matching
            // line wins.
            foreach(IApplication app in _applications)
            {
                // Case-insensitive compare; a null argument matches no entry whose abbreviation is
                // non-null.
                if(string.Compare(app.FieldApplicationAbbreviation,appAbbreviation, true) == 0)
                {
                    result = app;
                }
            }
            return result;
        }

        /// <summary>
        /// <para>Future method to allow setting an application active or inactive based on the field application abbreviation. Example of a field application abbreviation include "BATCHREC", "STEPS", "TIMECARD", etc. (NOT YET IMPLEMENTED)</para>
        /// </summary>
        /// <param name="appAbbreviation">the app abbreviation to search for in the collection of applications</param>
        /// <param name="setActive">sets the "active" property of the application to True when present; otherwise False</param>
        public static void SetActiveApplication(string appAbbreviation, bool setActive)
		{
			throw new System.NotImplementedException(Strings.SetActiveNotImplemented);
		}       

        #endregion
        
        /// <summary>
        /// Advances index past null or empty entries, returns the next one, and leaves index just
        /// after it. Throws IndexOutOfRangeException when none remain.
        /// </summary>
        static string NextNonEmpty(string[] tokens, ref int index)
        {
            while (index < tokens.Length && (tokens[index] == null || tokens[index] == string.Empty))
                index++;
            return tokens[index++];
        }		        
    }
}
