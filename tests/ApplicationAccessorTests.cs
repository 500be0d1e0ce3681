/*
 * Tests how the accessor parses TS.APL, and checks its static and COM-wrapper lookups against one
 * shared file. The static constructor writes the file into a new temp folder and points
 * ACCOUNTING_MISCELLANEOUS_FOLDER at it, which Paths.Accounting.MiscellaneousFolder reads. Entry
 * fetches list items by index so the tests can read their fields and compare identity. Together
 * the tests pin down these rules: blank lines are skipped, lookups ignore case and return the last
 * duplicate, flags match in any case, and flags, FULL_SCREEN and whitespace runs drop out of full
 * names.
 */
using System;
using System.IO;
using System.Linq;
using Sage.MINOVIO.ApplicationAccessor.ComCallableWrappers;
using Xunit;

namespace Sage.MINOVIO.ApplicationAccessor.Tests
{
    /// <summary>
    /// The accessor reads TS.APL once per process, so every test shares the one file written here
    /// before the accessor's first use.
    /// </summary>
    public class ApplicationAccessorTests
    {
        #region Setup

        static ApplicationAccessorTests()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // Of the seven lines, the third is empty and the fifth holds only spaces and a tab, so
            // five entries remain. TIMECARD is listed twice, as entries 0 and 3, and LQE has no
            // name.
            File.WriteAllText(Path.Combine(folder, "TS.APL"),
                "TIMECARD Time Card UPDATES\n" +
                "BATCHREC\tBatch  no_Show Receipts\t\tFull_Screen batch_totals\n" +
                "\n" +
                "STEPS Steps NOSHOW Manager NO_EIS USE_RLS IN_PARTIAL_WSI\n" +
                "   \t \n" +
                "TIMECARD Time Card Second\n" +
                "LQE\n");
            // The variable is set only after the file exists, so the first read of the folder
            // finds TS.APL.
            Environment.SetEnvironmentVariable("ACCOUNTING_MISCELLANEOUS_FOLDER", folder);
        }

        static IApplication Entry(int index)
        {
            // Casts to IApplication so the properties can be read, and so Assert.Same can compare
            // the instances returned by other calls.
            return (IApplication)ApplicationAccessor.Applications[index];
        }
        #endregion

        #region Jobs

        [Fact]
        public void Applications_HoldsEveryNonBlankLineInFileOrder()
        {
            Assert.Equal(5, ApplicationAccessor.Applications.Count);
            Assert.Equal(new[] { "TIMECARD", "BATCHREC", "STEPS", "TIMECARD", "LQE" },
                new[] { Entry(0), Entry(1), Entry(2), Entry(3), Entry(4) }.Select(a => a.FieldApplicationAbbreviation));
            // A line holding only an abbreviation gives an empty full name rather than null.
            Assert.Equal(string.Empty, Entry(4).ApplicationFullName);
            Assert.Equal("Time Card", Entry(0).ApplicationFullName);
            Assert.True(Entry(0).Updates);
            Assert.False(Entry(0).NoShow || Entry(0).BatchTotals || Entry(0).NoEis || Entry(0).UseRLS || Entry(0).InPartialWSI);
            Assert.True(Entry(0).Active);
        }

        [Fact]
        public void ActiveApplications_HoldsTheSameEntries()
        {
            // Every entry reads as active, so both lists hold the same entries in the same order.
            Assert.Equal(ApplicationAccessor.Applications.ToArray(), ApplicationAccessor.ActiveApplications.ToArray());
        }

        [Fact]
        public void IsApplicationInstalled_AnswersListedAbbreviationsInAnyCase()
        {
            Assert.True(ApplicationAccessor.IsApplicationInstalled("batchRec"));
            Assert.False(ApplicationAccessor.IsApplicationInstalled("DISPSITE"));
            Assert.False(ApplicationAccessor.IsApplicationInstalled(""));
        }

        [Fact]
        public void GetApplicationByAbbrev_ReturnsTheLastMatchingEntry()
        {
            Assert.Same(Entry(2), ApplicationAccessor.GetApplicationByAbbrev("steps"));
            // TIMECARD matches entries 0 and 3, and the later one is returned.
            Assert.Same(Entry(3), ApplicationAccessor.GetApplicationByAbbrev("TIMECARD"));
            Assert.Null(ApplicationAccessor.GetApplicationByAbbrev("DISPSITE"));
        }

        [Fact]
        public void Wrapper_AnswersAsTheStaticAccessor()
        {
            IApplicationAccessor accessor = new ApplicationAccessorWrapper();

            Assert.Equal(5, accessor.ApplicationCount);
            Assert.Equal(5, accessor.ActiveApplicationCount);
            Assert.Same(Entry(1), accessor.getApplication(1));
            // The wrapper hands back the same instances as the static lists, not copies.
            Assert.Same(ApplicationAccessor.ActiveApplications[2], accessor.getActiveApplication(2));
            Assert.True(accessor.IsApplicationInstalled("timecard"));
            Assert.Same(Entry(3), accessor.GetApplicationByAbbrev("TimeCard"));
        }
        #endregion

        #region Parsing Rules

        [Fact]
        public void Flags_MatchInAnyCaseAnywhereAfterTheAbbreviation()
        {
            IApplication batch = Entry(1);
            IApplication steps = Entry(2);

            // On the BATCHREC line, the flags are spelled no_Show and batch_totals, in mixed and
            // lower case.
            Assert.True(batch.NoShow && batch.BatchTotals);
            Assert.False(batch.Updates || batch.NoEis || batch.UseRLS || batch.InPartialWSI);
            Assert.True(steps.NoEis && steps.UseRLS && steps.InPartialWSI);
            Assert.False(steps.NoShow || steps.BatchTotals || steps.Updates);
        }

        [Fact]
        public void FullName_DropsFullScreenAndWhitespaceRunsAndKeepsUnknownWords()
        {
            // From "Batch  no_Show Receipts\t\tFull_Screen batch_totals", the flags and
            // Full_Screen are removed and the runs of spaces and tabs collapse to single spaces.
            Assert.Equal("Batch Receipts", Entry(1).ApplicationFullName);
            // NOSHOW without an underscore is not the NoShow flag, so it stays in the name while
            // NO_EIS, USE_RLS and IN_PARTIAL_WSI are removed.
            Assert.Equal("Steps NOSHOW Manager", Entry(2).ApplicationFullName);
            Assert.Equal("Time Card Second", Entry(3).ApplicationFullName);
        }
        #endregion
    }
}
