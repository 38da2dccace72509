using SelsaRen.Common.SourceControl.Helpers;
using SelsaRen.Common.SourceControl.Interfaces;
using SelsaRen.Common.SourceControl.Interfaces.Types;

using System;
using System.Text;

namespace SelsaRen.SourceControl.CLI
{
    /// <summary>
    /// CLIControlLabel class. This class incapsulate information about subversion label.
    /// </summary>
    public class CLIControlLabel : ISourceControlLabel, ISourceControlObjectState
    {
        /// <summary>
        /// Construct subversion label.
        /// </summary>
        /// <param name="name">label name.</param>
        /// <param name="versionNumber">version number.</param>
        /// <param name="username">user search.</param>
        /// <param name="comment">label comment.</param>
        /// <param name="date">label date.</param>
        internal CLIControlLabel(string name, long versionNumber, string username, string comment, DateTime date)
        {
            // Values are stored as given. None of them is checked for null or range.
            m_name = name;
            m_versionNumber = versionNumber;
            m_username = username;
            m_comment = comment;
            m_date = date;
        }

        /// <summary>
        /// Get label name.
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
        }

        /// <summary>
        /// Get user login.
        /// </summary>
        public string UserLogin
        {
            // Login and name return the same stored value, because the label keeps only one user
            // string.
            get
            {
                return m_username;
            }
        }

        /// <summary>
        /// Get user name.
        /// </summary>
        public string UserName
        {
            get
            {
                return m_username;
            }
        }

        /// <summary>
        /// Get label comment.
        /// </summary>
        public string Comment
        {
            get
            {
                return m_comment;
            }
        }

        /// <summary>
        /// Get label version number.
        /// </summary>
        public long VersionNumber
        {
            get
            {
                return m_versionNumber;
            }
        }

        /// <summary>
        /// Get label date.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return m_date;
            }
        }

        public override string ToString()
        {
            // Same text as ToString(0, "this"), with no indentation.
            return ToString(0, "this");
        }

        public string ToString(int alignPosition, string paramName)
        {
            // Every line is prefixed with alignPosition tabs, and the body is indented one more
            // tab, so the text can nest inside the output of an item or list.
            string align = StringHelper.GetMultiTabString(alignPosition);
            StringBuilder builder = new StringBuilder();

            builder.AppendFormat("{0}>>>>> Label item debug info\n", align);
            builder.AppendFormat("\t{0}Parameter name : '{1}'\n", align, paramName);
            builder.AppendFormat("\t{0}Name : '{1}'\n", align, Name);
            builder.AppendFormat("\t{0}VersionNumber : '{1}'\n", align, VersionNumber);
            builder.AppendFormat("\t{0}UserName : '{1}'\n", align, UserName);
            builder.AppendFormat("\t{0}UserLogin : '{1}'\n", align, UserLogin);
            builder.AppendFormat("\t{0}Comment : '{1}'\n", align, Comment);
            // AppendFormat without a format provider, so the date is written in the current
            // culture.
            builder.AppendFormat("\t{0}Date : '{1}'\n", align, Date);
            builder.AppendFormat("{0}<<<<< Label item debug info\n", align);

            return builder.ToString();
        }

        #region Variables
        /// <summary>
        /// Label name.
        /// </summary>
        private readonly string m_name;

        /// <summary>
        /// Version number.
        /// </summary>
        private readonly long m_versionNumber;

        /// <summary>
        /// Label author.
        /// </summary>
        private readonly string m_username;

        /// <summary>
        /// Label date.
        /// </summary>
        private readonly DateTime m_date;

        /// <summary>
        /// Label comment.
        /// </summary>
        private readonly string m_comment;
        #endregion
    }
}
