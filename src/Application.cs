/*
 * Holds one application entry as plain mutable state behind IApplication, and each property just
 * reads or writes its backing field with no validation. ApplicationAccessor's parser builds one
 * entry per non-blank line of TS.APL. The first word becomes the abbreviation, the remaining words
 * that are not flag keywords form the full name, each recognised keyword sets its boolean, and
 * Active is set true.
 */
namespace Sage.MINOVIO.ApplicationAccessor
{
    internal class Application : IApplication
    {
        #region Private Instance Variables

        /// <summary>
        /// GetApplicationByAbbrev compares this case-insensitively and keeps the last match, so
        /// with duplicate abbreviations the later line of the file wins.
        /// </summary>
        string _fieldApplicationAbbreviation;
        /// <summary>
        /// The parser joins these words with single spaces after skipping empty tokens, so tabs or
        /// repeated blanks between words collapse to one space.
        /// </summary>
        string _applicationFullName;
        bool _useRLS;
        bool _noShow;
        bool _batchTotals;
        bool _noEis;
        bool _inPartialWSI;
        bool _updates;
        bool _active;
        #endregion

        #region Public Properties

        public string FieldApplicationAbbreviation
        {
            get { return _fieldApplicationAbbreviation; }
            set { _fieldApplicationAbbreviation = value; }
        }

        public string ApplicationFullName
        {
            get { return _applicationFullName; }
            set { _applicationFullName = value; }
        }

        public bool UseRLS
        {
            get { return _useRLS; }
            set { _useRLS = value; }
        }

        public bool NoShow
        {
            get { return _noShow; }
            set { _noShow = value; }
        }


        public bool BatchTotals
        {
            get { return _batchTotals; }
            set { _batchTotals = value; }
        }


        public bool NoEis
        {
            get { return _noEis; }
            set { _noEis = value; }
        }

        public bool InPartialWSI
        {
            get { return _inPartialWSI; }
            set { _inPartialWSI = value; }
        }

        public bool Updates
        {
            get { return _updates; }
            set { _updates = value; }
        }

        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }
        #endregion
    }
}
