using SelsaRen.Common.SourceControl.Helpers;
using SelsaRen.Common.SourceControl.Interfaces;

using System;
using System.Text;

namespace SelsaRen.SourceControl.CLI
{
    /// <summary>
    /// CLIControlVersion class. This class incapsulate information about subversion version.
    /// </summary>
    public class CLIControlVersion: ISourceControlVersion, ISourceControlObjectState
    {
        /// <summary>
        /// Construct subversion version.
        /// </summary>
        /// <param name="revision">version revision.</param>
        /// <param name="author">author login.</param>
        /// <param name="comment">version comment.</param>
        /// <param name="date">version date.</param>
        internal CLIControlVersion(
            long revision,
            string author,
            string comment,
            DateTime date)
        {
            // Values are stored as given. None of them is checked for null or range.
            m_revision = revision;
            m_author = author;
            m_comment = comment;
            m_date = date;
        }

        /// <summary>
        /// Get action type.
        /// </summary>
        public string Action
        {
            get
            {
                // There is no action data, so this is always an empty string.
                return string.Empty;
            }
        }

        /// <summary>
        /// Get version comment.
        /// </summary>
        public string Comment
        {
            get
            {
                return m_comment;
            }
        }

        /// <summary>
        /// Get version date.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return m_date;
            }
        }

        /// <summary>
        /// Get user login.
        /// </summary>
        public string UserLogin
        {
            // Login and name both return the stored author, because the version keeps only one
            // user string.
            get
            {
                return m_author;
            }
        }

        /// <summary>
        /// Get user name.
        /// </summary>
        public string UserName
        {
            get
            {
                return m_author;
            }
        }

        /// <summary>
        /// Get version number.
        /// </summary>
        public long VersionNumber
        {
            get
            {
                // The revision number is exposed as the version number.
                return m_revision;
            }
        }

        public override string ToString()
        {
            return ToString(0, "this");
        }

        public string ToString(int alignPosition, string paramName)
        {
            // Every line is prefixed with alignPosition tabs, and the body is indented one more
            // tab, so the text can nest inside the list and item debug output.
            string align = StringHelper.GetMultiTabString(alignPosition);
            StringBuilder builder = new StringBuilder();

            builder.AppendFormat("{0}>>>>> Version item debug info\n", align);
            builder.AppendFormat("\t{0}Parameter name : '{1}'\n", align, paramName);
            builder.AppendFormat("\t{0}Revision : '{1}'\n", align, VersionNumber);
            // AppendFormat without a format provider, so the date is written in the current
            // culture.
            builder.AppendFormat("\t{0}Date : '{1}'\n", align, Date);
            builder.AppendFormat("\t{0}Comment : '{1}'\n", align, Comment);
            builder.AppendFormat("\t{0}UserName : '{1}'\n", align, UserName);
            builder.AppendFormat("\t{0}UserLogin : '{1}'\n", align, UserLogin);
            builder.AppendFormat("\t{0}Action : '{1}'\n", align, Action);
            builder.AppendFormat("{0}<<<<< Version item debug info\n", align);

            return builder.ToString();
        }

        #region Variables
        /// <summary>
        /// Revision.
        /// </summary>
        private readonly long m_revision;

        /// <summary>
        /// Author.
        /// </summary>
        private readonly string m_author;

        /// <summary>
        /// Comment.
        /// </summary>
        private readonly string m_comment;

        /// <summary>
        /// Date.
        /// </summary>
        private readonly DateTime m_date;
        #endregion
    }
}
