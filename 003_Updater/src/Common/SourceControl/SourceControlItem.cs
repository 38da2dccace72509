using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SelsaRen.Common.SourceControl.Classes;
using SelsaRen.Common.SourceControl.Exceptions;
using SelsaRen.Common.SourceControl.Helpers;
using SelsaRen.Common.SourceControl.Interfaces;
using SelsaRen.Common.SourceControl.Interfaces.Types;

namespace SelsaRen.Common.SourceControl
{
    /// <summary>
    /// Base of the files and folders of a driver: the state they share, the checks made before each operation
    /// and the refresh made after it
    /// </summary>
    public abstract class SourceControlItem : ISourceControlItem, ISourceControlObjectState
    {
        #region VARIABLES
        protected bool m_isLockInfoLoaded;
        protected SourceControlLockStatus m_lockStatus;
        protected string m_lockComment;
        protected SourceControlVersionList m_versions;
        protected SourceControlLabelList m_labels;
        protected SourceControlItemList m_items;
        protected bool m_isLoadItemsRecursive;

        private readonly SourceControlImplementor m_implementor;
        private readonly ISourceControlFolder m_parent;
        private bool m_isObsolete;
        #endregion

        #region METHODS
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceControlItem"/> class
        /// </summary>
        /// <param name="implementor">Connection the item belongs to</param>
        /// <param name="parent">Parent folder, null for the repository root</param>
        protected SourceControlItem(SourceControlImplementor implementor, ISourceControlFolder parent)
        {
            m_implementor = implementor;
            m_parent = parent;
        }

        /// <summary>
        /// Drops the loaded lock, version and label state; a folder also reloads its items
        /// </summary>
        /// <param name="isSmartUpdate">Also reloads the sub-items</param>
        public virtual void Refresh(bool isSmartUpdate)
        {
            CleanState();
        }

        /// <inheritdoc/>
        public virtual void Invalidate()
        {
            CleanState();
        }

        /// <summary>
        /// Marks the item as no longer in the repository tree; any further operation on it fails
        /// </summary>
        public void Obsolete()
        {
            m_isObsolete = true;
        }

        /// <summary>
        /// Fails when the item is obsolete
        /// </summary>
        /// <exception cref="SourceControlException">The item is obsolete</exception>
        public void CheckObsoleteStatus()
        {
            if (m_isObsolete)
            {
                throw new SourceControlException(string.Format("The item '{0}' is no longer in the repository tree", Name));
            }
        }

        public abstract ISourceControlResponse AddLabel(string labelName, ISourceControlVersion version, string comment);
        public abstract ISourceControlResponse Rename(string newName, string comment);
        public abstract SourceControlLockStatus GetLockStatus(bool needRefresh);
        public abstract string ToString(int alignPosition, string paramName);
        protected abstract void LoadLockInfo();

        /// <summary>
        /// Gets the local copy of the item under the connection's local path
        /// </summary>
        protected abstract string GetLocalPath();

        /// <summary>
        /// Updates the labels after one was added
        /// </summary>
        protected abstract void RefreshLabels(string name, DateTime dateTime, string comment);

        /// <summary>
        /// Creates the list of a folder's items; null for a file
        /// </summary>
        protected virtual SourceControlItemList GetListInstance()
        {
            return null;
        }

        /// <summary>
        /// Gets the folder's items
        /// </summary>
        /// <param name="reload">Creates the list again even when it is loaded</param>
        /// <returns>The items</returns>
        protected SourceControlItemList LoadItems(bool reload)
        {
            return reload || m_items == null ? GetListInstance() : m_items;
        }

        /// <summary>
        /// Loads the folder's items when they are not loaded
        /// </summary>
        protected void LoadItems()
        {
            m_items = LoadItems(false);
        }

        /// <summary>
        /// Brings a loaded list in line with a newly loaded one: keeps the items still there, obsoletes the others
        /// and adds the new ones
        /// </summary>
        /// <param name="items">Loaded list, changed in place</param>
        /// <param name="newItems">Newly loaded list</param>
        protected void SyncronizeItems(SourceControlItemList items, SourceControlItemList newItems)
        {
            foreach (ISourceControlItem item in items.Where(i => !newItems.Any(n => n.Name == i.Name)).ToList())
            {
                ((SourceControlItem)item).Obsolete();
                items.Remove(item);
            }
            items.AddRange(newItems.Where(n => !items.Any(i => i.Name == n.Name)).ToList());
        }

        /// <summary>
        /// Replaces the folder's items; the old ones become obsolete. Null makes them load again.
        /// </summary>
        /// <param name="items">New items</param>
        protected void SetItems(SourceControlItemList items)
        {
            if (m_items != null)
            {
                foreach (SourceControlItem item in m_items)
                {
                    item.Obsolete();
                }
            }
            m_items = items;
        }

        /// <summary>
        /// Drops the loaded lock, version and label state
        /// </summary>
        protected void CleanState()
        {
            m_isLockInfoLoaded = false;
            m_lockStatus = SourceControlLockStatus.None;
            m_lockComment = null;
            m_versions = null;
            m_labels = null;
        }

        /// <summary>
        /// Adds a file to this folder and finds it among the folder's items
        /// </summary>
        /// <param name="localPath">The file</param>
        /// <param name="comment">Comment</param>
        /// <param name="addedFile">The added file, null when it is not among the items</param>
        /// <returns>Response of the adding</returns>
        protected ISourceControlResponse AddFile(string localPath, string comment, out ISourceControlFile addedFile)
        {
            ISourceControlFolder folder = (ISourceControlFolder)this;
            ISourceControlResponse response = folder.AddFile(localPath, comment);
            addedFile = response.IsError ? null : folder.Find(Path.GetFileName(localPath)) as ISourceControlFile;
            return response;
        }

        /// <summary>
        /// Gets the item as it was at a label; the driver does it when it supports labels
        /// </summary>
        public virtual ISourceControlResponse GetByLabel(string label, string localPath, bool overwrite)
        {
            return GetByLabel(label, localPath, true, overwrite);
        }

        /// <summary>
        /// Gets the folder as it was at a label; the driver does it when it supports labels
        /// </summary>
        public virtual ISourceControlResponse GetByLabel(string label, string localPath, bool recursive, bool overwrite)
        {
            SourceControlResponse response = new SourceControlResponse();
            response.AddError("Can't get '{0}' by the label '{1}': the source control does not get items by label",
                RepositoryPath, label);
            return response;
        }

        /// <summary>
        /// Gets the latest version of the file into its local path
        /// </summary>
        public virtual ISourceControlResponse GetLatestVersion(string localPath, bool overwrite)
        {
            return ((ISourceControlFile)this).Get(overwrite);
        }
        #endregion

        #region VALIDATION
        /// <summary>
        /// Fails when the item is obsolete or the connection is closed
        /// </summary>
        protected void ValidActivationAndNotObsolete()
        {
            CheckObsoleteStatus();
            if (!m_implementor.IsConnected)
            {
                throw new SourceControlException("The source control is not connected");
            }
        }

        protected SourceControlResponse ValidCheckOutFile(ref bool setLock, bool overwrite)
        {
            ValidActivationAndNotObsolete();
            return new SourceControlResponse();
        }

        protected void ValidCheckInFile()
        {
            ValidActivationAndNotObsolete();
            if (!File.Exists(GetLocalPath()))
            {
                throw new FileSystemException(string.Format("The local copy '{0}' of '{1}' is missing", GetLocalPath(), RepositoryPath));
            }
        }

        protected void ValidDeleteFile()
        {
            ValidActivationAndNotObsolete();
        }

        protected void ValidUndoCheckOutFolder(bool recursive, IEnumerable<ISourceControlItem> items)
        {
            ValidActivationAndNotObsolete();
        }

        protected void ValidCheckInFolder(bool recursive, bool keepLock, bool overwrite)
        {
            ValidActivationAndNotObsolete();
        }

        protected void ValidAddFolder(string localPath)
        {
            ValidActivationAndNotObsolete();
            if (!Directory.Exists(localPath))
            {
                throw new FileSystemException(string.Format("Folder '{0}' not found", localPath));
            }
        }

        /// <summary>
        /// Fails when the file to add is missing or is a folder
        /// </summary>
        /// <exception cref="FileSystemException">The file can't be added</exception>
        protected void ValidAddFile(string localPath)
        {
            if (!File.Exists(localPath))
            {
                throw new FileSystemException(string.Format(Directory.Exists(localPath) ?
                    "'{0}' is a folder, not a file" : "File '{0}' not found", localPath));
            }
        }

        protected void ValidDeleteFolder()
        {
            ValidActivationAndNotObsolete();
        }

        protected void ValidCleanFolder()
        {
            ValidActivationAndNotObsolete();
        }
        #endregion

        #region REFRESH
        /// <summary>
        /// After a label was added: updates the labels
        /// </summary>
        protected virtual void RefreshAfterAddLabel(string name, string comment, bool isSuccessResult)
        {
            if (isSuccessResult)
            {
                RefreshLabels(name, DateTime.Now, comment);
            }
        }

        /// <summary>
        /// After the item was renamed: the parent loads its items again
        /// </summary>
        protected virtual void RefreshAfterRenameItem(string newName, bool isSuccessResult)
        {
            if (isSuccessResult && m_parent != null)
            {
                m_parent.Invalidate();
            }
        }

        /// <summary>
        /// After the item was deleted: it becomes obsolete, and the parent loads its items again when asked
        /// </summary>
        protected void RefreshAfterDeleteItem(bool parentInvalidate, bool isSuccessResult)
        {
            if (isSuccessResult)
            {
                if (parentInvalidate && m_parent != null)
                {
                    m_parent.Invalidate();
                }
                Obsolete();
            }
        }

        /// <summary>
        /// After files were added to folders: those folders load their items again
        /// </summary>
        protected void RefreshAfterAddItems(IEnumerable<UpdatedFolderInfo> updatedFolders, bool isSuccessResult)
        {
            if (isSuccessResult)
            {
                foreach (UpdatedFolderInfo info in updatedFolders)
                {
                    info.Folder.Invalidate();
                }
            }
        }

        protected void RefreshAfterCheckOutFile(bool setLock, string comment, bool isSuccessResult)
        {
            RefreshAfterChange(isSuccessResult);
        }

        protected void RefreshAfterUndoCheckoutFile(bool isSuccessResult)
        {
            RefreshAfterChange(isSuccessResult);
        }

        protected void RefreshAfterCheckInFile(bool keepLock, bool isSuccessResult)
        {
            RefreshAfterChange(isSuccessResult);
        }

        protected void RefreshAfterCheckOutFolder(bool setLock, bool recursive, string comment, bool isSuccessResult)
        {
            RefreshAfterChange(isSuccessResult);
        }

        protected void RefreshAfterUndoCheckoutFolder(bool recursive, bool isSuccessResult)
        {
            RefreshAfterChange(isSuccessResult);
        }

        protected void RefreshAfterCheckInFolder(bool keepLock, bool recursive, bool isSuccessResult)
        {
            RefreshAfterChange(isSuccessResult);
        }

        protected void RefreshAfterCleanFolder(bool isSuccessResult)
        {
            RefreshAfterChange(isSuccessResult);
        }

        /// <summary>
        /// After an operation changed the item: its state loads again when asked
        /// </summary>
        private void RefreshAfterChange(bool isSuccessResult)
        {
            if (isSuccessResult)
            {
                Invalidate();
            }
        }
        #endregion

        #region PROPERTIES
        /// <inheritdoc/>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the connection the item belongs to
        /// </summary>
        public SourceControlImplementor Implementor => m_implementor;

        /// <summary>
        /// Gets the parent folder, null for the repository root
        /// </summary>
        public ISourceControlFolder Parent => m_parent;

        /// <inheritdoc/>
        public string RepositoryPath => m_parent == null ? Name : m_parent.RepositoryPath + "/" + Name;

        /// <summary>
        /// Gets the latest loaded version number, 0 when the versions are not loaded
        /// </summary>
        public long Version => m_versions == null || m_versions.Count == 0 ? 0 : m_versions.Max(v => v.VersionNumber);
        #endregion
    }
}
