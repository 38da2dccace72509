using SelsaRen.Common.SourceControl;
using SelsaRen.Common.SourceControl.Classes;
using SelsaRen.Common.SourceControl.Delegates;
using SelsaRen.Common.SourceControl.Helpers;
using SelsaRen.Common.SourceControl.Helpers.Types;
using SelsaRen.Common.SourceControl.Interfaces;
using SelsaRen.Common.SourceControl.Interfaces.Types;
using SelsaRen.SourceControl.CLI.Properties;

using System;
using System.IO;
using System.Text;

namespace SelsaRen.SourceControl.CLI
{
    /// <summary>
    /// CLIControlItem class. This class incapsulate information about subversion item.
    /// </summary>
    public class CLIControlItem : SourceControlItem
    {
        #region CONSTANTS
        private const string TAGS_DIRECTORY = @"tags";
        private const string LABEL_PROPERTY_PREFIX = @"selsaren:label:";
        #endregion

        #region VARIABLES
        private string m_item;
        #endregion

        #region METHODS
        internal CLIControlItem(
            string item,
            SourceControlImplementor implementor,
            ISourceControlFolder parent)
            : base(implementor, parent)
        {
            m_item = item;
        }

        /// <summary>
        /// Refresh subversion item.
        /// </summary>
        public override void Refresh(bool isSmartUpdate)
        {
            base.Refresh(isSmartUpdate);
        }

        /// <summary>
        /// Invalidate subversion item.
        /// </summary>
        public override void Invalidate()
        {
            CleanState();
        }

        /// <summary>
        /// Loading lock info.
        /// </summary>
        protected override void LoadLockInfo()
        {
            if (m_isLockInfoLoaded) return;
        }

        /// <summary>
        /// Get local path.
        /// </summary>
        /// <returns>local path.</returns>
        protected override string GetLocalPath()
        {
            // Maps the repository path onto the local tree: every '/' becomes the local delimiter
            // and every '$' is removed, not only the leading one. With '\' as the delimiter,
            // "$/src/a.cs" becomes "\src\a.cs".
            string repositoryPath = RepositoryPath.Replace('/', PathHelper.LocalDelimiter).Replace("$", string.Empty);
            // An empty or all-blank path belongs to the root, so nothing is cut and the result is
            // the implementor's local path itself.
            if (!string.IsNullOrEmpty(repositoryPath.Trim()))
            {
                // Drops the first character, the leading delimiter, so "\src\a.cs" becomes
                // "src\a.cs" and joins under the local root instead of replacing it.
                repositoryPath = repositoryPath.Substring(1);
            }

            return PathHelper.Combine(CLIImplementor.LocalPath, repositoryPath, PathNormalizeType.FinishDelimiter);
        }

        /// <summary>
        /// Added label to the subversion.
        /// </summary>
        /// <param name="labelName">label name.</param>
        /// <param name="version">version for labeling. If version is null - labeling latest versions.</param>
        /// <param name="comment">comment.</param>
        /// <returns>Response status.</returns>
        public override ISourceControlResponse AddLabel(string labelName, ISourceControlVersion version, string comment)
        {
            CheckObsoleteStatus();

            return new SourceControlResponse();
        }

        /// <summary>
        /// Rename item.
        /// </summary>
        /// <param name="newName">new item name.</param>
        /// <param name="comment">comment.</param>
        /// <returns>Response status.</returns>
        public override ISourceControlResponse Rename(string newName, string comment)
        {
            return new SourceControlResponse();
        }

        /// <summary>
        /// Get lock status.
        /// </summary>
        /// <param name="needRefresh">Refresh data from the source control server.</param>
        /// <returns>Lock status.</returns>
        public override SourceControlLockStatus GetLockStatus(bool needRefresh)
        {
            CheckObsoleteStatus();

            if (needRefresh)
            {
                // The refresh has to come before LoadLockInfo so that the lock status reflects the
                // state just read from the server.
                Refresh(true);
            }

            LoadLockInfo();
            return m_lockStatus;
        }

        /// <summary>
        /// Refresh labels sub-structure (removes deleted, adds absent items and makes dateTime updates).
        /// </summary>
        /// <param name="name">label name.</param>
        /// <param name="dateTime">label utsDate converted to dateTime.</param>
        /// <param name="comment">label comment.</param>
        protected override void RefreshLabels(
            string name,
            DateTime dateTime,
            string comment)
        {
        }


        /// <summary>
        /// Refresh after adding label.
        /// </summary>
        /// <param name="name">label name.</param>
        /// <param name="comment">comment</param>
        /// <param name="isSuccessResult">is success label removing.</param>
        protected override void RefreshAfterAddLabel(
            string name,
            string comment,
            bool isSuccessResult)
        {
            base.RefreshAfterAddLabel(name, comment, isSuccessResult);
            // The base handling runs first, then the whole tree is refreshed from the root, not
            // just this item.
            Implementor.Root.Refresh(true);
        }

        /// <summary>
        /// Refresh after rename item.
        /// </summary>
        /// <param name="newName">new item name.</param>
        /// <param name="isSuccessResult">is success item rename.</param>
        protected override void RefreshAfterRenameItem(
            string newName,
            bool isSuccessResult)
        {
            base.RefreshAfterRenameItem(newName, isSuccessResult);
            // Same order as after adding a label: base handling first, then a refresh of the whole
            // tree from the root.
            Implementor.Root.Refresh(true);
        }

        /// <summary>
        /// Get item name.
        /// </summary>
        public override string Name
        {
            get
            {
                // The root always reports "$", whatever string it was built with.
                if (SourceControlHelper.IsRoot(this))
                {
                    return @"$";
                }
                else
                {
                    return m_item;
                }
            }
        }

        /// <summary>
        /// Get subversion implementor.
        /// </summary>
        internal CLIControlImplementor CLIImplementor
        {
            get
            {
                // Null when the implementor is not a CLIControlImplementor.
                return Implementor as CLIControlImplementor;
            }
        }

        /// <summary>
        /// Create item instance.
        /// </summary>
        /// <param name="item">subversion item.</param>
        /// <param name="parent">parent item.</param>
        /// <param name="implementor">subversion implementor.</param>
        /// <returns>subversion item instance.</returns>
        internal static CLIControlItem CreateInstance(string item, CLIControlFolder parent, CLIControlImplementor implementor)
        {
            // A null or empty path gives no instance.
            if (string.IsNullOrEmpty(item))
            {
                return null;
            }

            try
            {
                // GetAttributes throws for a path that does not exist, so a missing path ends in
                // the catch and yields null, as does any other failure.
                if ((File.GetAttributes(item) & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    return new CLIControlFolder(item, implementor, parent);
                }

                return new CLIControlFile(item, implementor, parent);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get item instance.
        /// </summary>
        internal string Item
        {
            get
            {
                // Lazy fill: a null item triggers a refresh. The value returned afterwards can
                // still be null.
                if (m_item == null)
                    Refresh(true);
                return m_item;
            }
        }

        /// <summary>
        /// Delete item.
        /// </summary>
        /// <param name="parentInvalidate">Invalidate parent.</param>
        /// <param name="comment">comment.</param>
        /// <returns>Response status.</returns>
        protected internal SourceControlResponse Delete(bool parentInvalidate, string comment)
        {
            SourceControlResponse result = new SourceControlResponse();

            try
            {
                string local = GetLocalPath();

                // Files are checked before directories. If the path is neither, nothing is deleted
                // and no error is reported.
                if (File.Exists(local))
                {
                    File.Delete(local);
                }
                else if (Directory.Exists(local))
                {
                    // Recursive, so the folder's whole contents go with it.
                    Directory.Delete(local, true);
                }
            }
            catch (Exception exception)
            {
                // Failures are collected in the response instead of being thrown to the caller.
                result.AddError(Resources.SVNDELETEFILEFAILED, new object[] { RepositoryPath, ExceptionHelper.GetExceptionInfo(exception) });
            }
            finally
            {
                // Runs in finally so the refresh happens whether or not the delete succeeded, and
                // it is told which one it was.
                RefreshAfterDeleteItem(parentInvalidate, !result.IsError);
            }

            return result;
        }

        /// <summary>
        /// Delete items in the subversion.
        /// </summary>
        /// <typeparam name="T">type of items.</typeparam>
        /// <param name="items">items.</param>
        /// <param name="comment">comment.</param>
        protected internal void Delete<T>(System.Collections.Generic.ICollection<T> items, string comment)
        {
        }

        /// <summary>
        /// Get source control parent folder.
        /// </summary>
        protected CLIControlFolder ParentFolder
        {
            get
            {
                // Null when the parent is not a CLIControlFolder.
                return Parent as CLIControlFolder;
            }
        }

        public override string ToString()
        {
            return ToString(0, "this");
        }

        public override string ToString(int alignPosition, string paramName)
        {
            // Nested lists are printed at alignPosition + 1, which would overflow at
            // Int32.MaxValue.
            if (alignPosition == int.MaxValue)
                throw new ArgumentOutOfRangeException("alignPosition", "alignPosition must be lesser than Int32.ManValue");

            string align = StringHelper.GetMultiTabString(alignPosition);
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("{0}>>>>> Common item debug info\n", align);
            builder.AppendFormat("\t{0}Parameter name : '{1}'\n", align, paramName);
            builder.AppendFormat("\t{0}Name : '{1}'\n", align, Name);
            builder.AppendFormat("\t{0}>>>>> Repository debug info\n", align);
            builder.AppendFormat("\t\t{0}RepositoryPath : '{1}'\n", align, string.Empty);
            builder.AppendFormat("\t\t{0}Revision : '{1}'\n", align, Version);
            builder.AppendFormat("\t{0}<<<<< Repository debug info\n", align);
            // Versions and labels are printed only if they are already loaded. Producing debug
            // text never triggers a load.
            if (m_versions == null)
                builder.AppendFormat("\t{0}Version info is NOT loaded\n", align);
            else
                builder.Append(m_versions.ToString(alignPosition + 1, "CLIControlItem.versions"));
            if (m_labels == null)
                builder.AppendFormat("\t{0}Label info is NOT loaded\n", align);
            else
                builder.Append(m_labels.ToString(alignPosition + 1, "CLIControlItem.labels"));
            builder.AppendFormat("{0}<<<<< Common item debug info\n", align);
            return builder.ToString();
        }
        #endregion
    }
}
