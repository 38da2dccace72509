using System;
using System.Collections.Generic;
using SelsaRen.Common.SourceControl;
using SelsaRen.Common.SourceControl.Interfaces;
using SelsaRen.Common.SourceControl.Interfaces.Types;
using SelsaRen.Common.SourceControl.CLI;
using System.IO;
using SelsaRen.Common.SourceControl.PathAnalyze;
using SelsaRen.Common.SourceControl.Helpers.Types;
using SelsaRen.Common.SourceControl.Helpers;
using SelsaRen.Common.SourceControl.Helpers.CLI;
using SelsaRen.Common.SourceControl.Exceptions;
using SelsaRen.SourceControl.CLI.Properties;
using SelsaRen.Common.SourceControl.Classes;
using SelsaRen.Common.SourceControl.Interfaces.Actions;

namespace SelsaRen.SourceControl.CLI
{
    /// <summary>
    /// Represents source control folders for CLI
    /// </summary>
    public class CLIControlFolder : CLIControlItem, ISourceControlFolder
    {
        private string m_localPath;

        /// <summary>
        /// Initializes a new instance of the <see cref="CLIControlFolder"/> class.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="implementor">The implementor.</param>
        /// <param name="parent">The parent.</param>
        internal CLIControlFolder(string item, SourceControlImplementor implementor, ISourceControlFolder parent)
            : base(item, implementor, parent)
        {
        }

        /// <summary>
        /// Refreshes the status of this instance.
        /// </summary>
        /// <param name="isSmartUpdate"></param>
        public override void Refresh(bool isSmartUpdate)
        {
            base.Refresh(isSmartUpdate);

            if (isSmartUpdate)
            {
                if (m_items == null)
                {
                    m_items = LoadItems(true);
                }
                else
                {
                    SyncronizeItems(m_items, LoadItems(true));
                }
            }
        }

        /// <summary>
        /// Called when is obsolete
        /// </summary>
        public override void Invalidate()
        {
            if (m_items != null)
            {
                foreach (CLIControlItem item in m_items)
                    item.Obsolete();
                m_items = null;
            }
            base.Invalidate();
        }

        /// <summary>
        /// Checks out this folder.
        /// </summary>
        /// <param name="setLock">if set to <c>true</c> working copy will acquire lock on checkout.</param>
        /// <param name="recursive">if set to <c>true</c> all subitems will be checked out.</param>
        /// <param name="comment">The comment.</param>
        /// <param name="overwrite">If set this parameter to true file will be overwritten.</param>
        /// <param name="timeoutSeconds">The seconds for operation timeout</param>
        /// <returns></returns>
        public ISourceControlResponse CheckOut(bool setLock, bool recursive, string comment, bool overwrite, int timeoutSeconds = 60)
        {
            var response = new Common.SourceControl.SourceControlResponse();

            try
            {
                GetLatestFromPath(this.Item, LocalPath);

            }
            catch (Exception ex)
            {
                response.AddError(Resources.SVNCHECKOUTFAILED,
                    ExceptionHelper.GetExceptionInfo(ex));

            }
            finally
            {
                RefreshAfterCheckOutFolder(setLock, recursive, comment, !response.IsError);
            }

            return response;
        }

        public ISourceControlResponse Get(bool recursive, bool overwrite)
        {
            var response = new Common.SourceControl.SourceControlResponse();

            var getLatestErr = RunCliGetLatestCommand();
            if (!string.IsNullOrEmpty(getLatestErr))
            {
                response.AddError(getLatestErr);
                return response;
            }

            return CheckOut(false, recursive, null, overwrite, 60);
        }

        /// <summary>
        /// Undo checkout this folder.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="recursive">if set to <c>true</c> all subitems will be undoing checkout.</param>
        /// <returns></returns>
        public ISourceControlResponse UndoCheckOut(SourceControlUndoCheckoutAction action, bool recursive)
        {
            var response = new Common.SourceControl.SourceControlResponse();

            try
            {
                ValidUndoCheckOutFolder(recursive, null);

                if (action == SourceControlUndoCheckoutAction.DeleteReplace && Directory.Exists(LocalPath))
                    Directory.Delete(LocalPath, true);

            }
            catch (Exception ex)
            {
                response.AddError(Resources.SVNUNDOCHECKOUTFAILED,
                    ExceptionHelper.GetExceptionInfo(ex));
            }
            finally
            {
                RefreshAfterUndoCheckoutFolder(recursive, !response.IsError);
            }

            return response;
        }

        /// <summary>
        /// Checks in this folder.
        /// </summary>
        /// <param name="keepLock">if set to <c>true</c> working copy will hold applied lock after checkin.</param>
        /// <param name="recursive">if set to <c>true</c> all subitems will be checked in.</param>
        /// <param name="comment">The comment.</param>
        /// <returns></returns>
        public ISourceControlResponse CheckIn(bool keepLock, bool recursive, string comment)
        {
            var response = new Common.SourceControl.SourceControlResponse();

            try
            {
                ValidCheckInFolder(recursive, false, false);

            }
            catch (Exception ex)
            {
                response.AddError(Resources.SVNCHECKINFAILED,
                    ExceptionHelper.GetExceptionInfo(ex));
            }
            finally
            {
                RefreshAfterCheckInFolder(keepLock, recursive, !response.IsError);
            }

            return response;
        }

        /// <summary>
        /// Gets the requested item from the most recent version.
        /// </summary>
        /// <param name="localPath">The local path into which to get the file or files.</param>
        /// <param name="recursive">if set to <c>true</c> recursive.</param>
        /// <param name="overwrite">if set to <c>true</c> and file exists will be overwritten.</param>
        /// <returns></returns>
        public ISourceControlResponse GetLatestVersion(string localPath, bool recursive, bool overwrite)
        {
            var response = new Common.SourceControl.SourceControlResponse();

            var getLatestErr = RunCliGetLatestCommand();
            if (!string.IsNullOrEmpty(getLatestErr))
            {
                response.AddError(getLatestErr);
                return response;
            }

            if (!overwrite)
            {
                var existsResponse = GetResponseForGetFolderWithOutOverwrite(string.IsNullOrEmpty(localPath) ? LocalPath : localPath, recursive);
                if (existsResponse.IsError)
                    return existsResponse;
            }

            if (!string.IsNullOrEmpty(localPath) && !StringHelper.CompareIgnoreCase(NormalizeLocalPath(localPath), LocalPath))
            {
                try
                {
                    GetLatestFromPath(this.Item, localPath);
                }
                catch (Exception ex)
                {
                    response.AddError(Resources.SVNCHECKOUTFAILED,
                        ExceptionHelper.GetExceptionInfo(ex));
                }
                return response;
            }

            return CheckOut(false, recursive, string.Empty, overwrite, 60); 
        }

        /// <summary>
        /// Refreshes the items and finds the folder with the given name
        /// </summary>
        /// <param name="name">Full path of the folder</param>
        /// <param name="addedFolder">Found folder object</param>
        /// <returns>SourceControlResponse object</returns>
        public ISourceControlResponse CreateFolder(string name, out ISourceControlFolder addedFolder)
        {
            addedFolder = null;
            var response = new Common.SourceControl.SourceControlResponse();

            if (!response.IsError)
            {
                //When we add a folder it refreshes the source control
                Items = null;

                var path = new DirectoryInfo(name);

                foreach (var item in Items)
                {
                    if (StringHelper.CompareIgnoreCase(path.Name, item.Name))
                    {
                        addedFolder = item as ISourceControlFolder;
                        break;
                    }
                }
            }
            return response;
        }

        /// <summary>
        /// Add a folder in source control
        /// </summary>
        /// <param name="localPath">The full path of the added folder</param>
        /// <param name="comment">Specifies the comment that is associated with adding the directory to source control</param>
        /// <returns>SourceControlResponse object</returns>
        public ISourceControlResponse AddFolder(string localPath, string comment)
        {
            var response = new Common.SourceControl.SourceControlResponse();
            try
            {
                ValidAddFolder(localPath);

                CopyPath(localPath, Path.Combine(LocalPath, GetNameForPath(localPath)), true);
            }
            catch (Exception ex)
            {
                response.AddError(Resources.SVNADDFOLDERFAILED,
                    ExceptionHelper.GetExceptionInfo(ex));
            }
            finally
            {
                var info = new UpdatedFolderInfo(this);
                info.AddItem(localPath, localPath);

                RefreshAfterAddItems(new[] {info}, !response.IsError);
            }

            return response;
        }

        /// <summary>
        /// Add a file in source control
        /// </summary>
        /// <param name="localPath">The full path of the added file</param>
        /// <param name="comment">Specifies the comment that is associated with adding the file to source control</param>
        /// <returns>SourceControlResponse object</returns>
        public ISourceControlResponse AddFile(string localPath, string comment)
        {
            return InnerAddFiles(new[] {localPath}, comment);
        }

        ISourceControlResponse ISourceControlFolder.AddFile(string localPath, string comment, out ISourceControlFile addedFile)
        {
            return base.AddFile(localPath, comment, out addedFile);
        }

        /// <summary>
        /// Add multiple files to version control
        /// </summary>
        /// <param name="filesPaths">Full paths of files to be added</param>
        /// <param name="comment">Comment which identifies files adding</param>
        /// <returns>SourceControlResponse object</returns>
        public ISourceControlResponse AddFiles(IEnumerable<string> filesPaths, string comment)
        {
            List<string> validPaths;
            var response = SourceControlHelper.CheckAddingFiles(filesPaths, this.LocalPath, out validPaths, false);
            response.Join(InnerAddFiles(validPaths, comment));

            return response;
        }

        /// <summary>
        /// Delete this folder from the repository.
        /// </summary>
        /// <param name="comment">The comment.</param>
        /// <returns></returns>
        public ISourceControlResponse Delete(string comment)
        {
            var response = new Common.SourceControl.SourceControlResponse();

            try
            {
                ValidDeleteFolder();
                response.Join(Delete(true, comment));
            }
            catch (Exception ex)
            {
                response.AddError(Resources.SVNDELETEFAILED,
                    ExceptionHelper.GetExceptionInfo(ex));
            }

            return response;
        }

        /// <summary>
        /// Clean the current directory.
        /// </summary>
        /// <param name="comment">The comment</param>
        /// <returns></returns>
        public ISourceControlResponse Clean(string comment)
        {
            var response = new Common.SourceControl.SourceControlResponse();

            try
            {
                ValidCleanFolder();

                var unversioned = new CLIControlItem[this.Items.Count];
                this.Items.CopyTo(unversioned, 0);

                var localPathsToDelete = new List<string>();
                var repositoryUrisToDelete = new List<Uri>();

                if (localPathsToDelete.Count > 0)
                {
                    this.Delete(localPathsToDelete, comment);

                }
                if (repositoryUrisToDelete.Count > 0)
                {
                    this.Delete(repositoryUrisToDelete, comment);
                }
            }
            catch (Exception ex)
            {
                response.AddError(Resources.SVNCLEANFAILED,
                    ExceptionHelper.GetExceptionInfo(ex));
            }
            finally
            {
                RefreshAfterCleanFolder(!response.IsError);
            }

            return response;
        }

        /// <summary>
        /// Searches for specific item in source control
        /// </summary>
        /// <param name="path">path</param>
        /// <returns></returns>
        public ISourceControlItem Find(string path)
        {
            return SourceControlHelper.Find(path, RepositoryPath, Items);
        }

        /// <summary>
        /// Sets the local path.
        /// </summary>
        /// <param name="localPath">The local path.</param>
        /// <param name="recursive">if set to <c>true</c> recursive.</param>
        public void SetLocalPath(string localPath, bool recursive)
        {
            this.m_localPath = NormalizeLocalPath(localPath);
        }

        /// <summary>
        /// Gets a local path in the form of the folder's own local path
        /// </summary>
        /// <param name="localPath">The local path.</param>
        private static string NormalizeLocalPath(string localPath)
        {
            return PathHelper.Normalize(localPath, PathNormalizeType.ToLocal
                                                   | PathNormalizeType.EndBackSlash
                                                   | PathNormalizeType.FirstChar);
        }

        /// <summary>
        /// Reports the team project folder as deleted.
        /// </summary>
        /// <returns>A successful response</returns>
        public ISourceControlResponse DeleteProject()
        {
            var sourceControlResponse = new Common.SourceControl.SourceControlResponse();
            sourceControlResponse.AddSuccess("TeamProject folder deleted");

            return sourceControlResponse;
        }

        /// <summary>
        /// Gets the local path.
        /// </summary>
        /// <value>The local path.</value>
        public string LocalPath
        {
            get
            {
                if (string.IsNullOrEmpty(m_localPath))
                    return GetLocalPath();

                return m_localPath;
            }
        }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>The items.</value>
        public ISourceControlItemList Items
        {
            get
            {
                base.LoadItems();
                return m_items;
            }
            set
            {
                SetItems((SourceControlItemList)value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether items should be loaded recursive or not.
        /// </summary>
        /// <value>
        /// <c>true</c> if items should be recursively loaded; otherwise, <c>false</c>.
        /// </value>
        public bool LoadItemsRecursive
        {
            get { return m_isLoadItemsRecursive; }
            set { m_isLoadItemsRecursive = value; }
        }

        /// <summary>
        /// Gets the lock status for this item.
        /// </summary>
        /// <param name="needRefresh">if set to <c>true</c> and folder isn't loaded then need loaded.</param>
        /// <returns></returns>
        public override SourceControlLockStatus GetLockStatus(bool needRefresh)
        {
            CheckObsoleteStatus();
            if (needRefresh)
                Refresh(true);

            SourceControlLockStatus lockStatus = SourceControlLockStatus.None;
            foreach (CLIControlItem item in Items)
            {
                lockStatus |= item.GetLockStatus(needRefresh);
                if (lockStatus == SourceControlLockStatus.MixIn)
                    break;
            }

            return lockStatus;
        }

        /// <summary>
        /// Gets the list instance.
        /// </summary>
        /// <returns></returns>
        protected override SourceControlItemList GetListInstance()
        {
            return new CLIControlItemList(this);
        }

        /// <summary>
        /// Add files in source control
        /// </summary>
        /// <param name="localPaths">The full paths of the added files</param>
        /// <param name="comment">Specifies the comment that is associated with adding the file to source control</param>
        /// <returns>SourceControlResponse object</returns>
        private ISourceControlResponse InnerAddFiles(IEnumerable<string> localPaths, string comment)
        {
            var response = new Common.SourceControl.SourceControlResponse();

            var updatedItems = new List<UpdatedFolderInfo>();
            try
            {
                if (new List<string>(localPaths).Count <= 0)
                {
                    response.AddWarning(Resources.SVNADDFILESFAILED, Resources.SVNEMPTYLOCALPATHSLIST);
                    return response;
                }

                ValidActivationAndNotObsolete();

                var filteredPaths = new List<string>(localPaths);
                response.Join(FilterAddingFiles(filteredPaths));

                var stringList = new List<string>();
                foreach (var path in filteredPaths)
                {
                    if (!path.Contains(this.LocalPath))
                    {
                        CopyPath(path, LocalPath, false);
                        stringList.Add(Path.Combine(this.LocalPath, GetNameForPath(path)));
                    }
                    else
                    {
                        stringList.Add(path);
                    }
                }

                updatedItems.Add(new UpdatedFolderInfo(this));

            }
            catch (Exception ex)
            {
                response.AddError(Resources.SVNADDFILESFAILED,
                     ExceptionHelper.GetExceptionInfo(ex));
            }
            finally
            {
                RefreshAfterAddItems(updatedItems, updatedItems.Count > 0);
            }

            return response;
        }

        private SourceControlResponse FilterAddingFiles(IList<string> localPaths)
        {
            var response = new Common.SourceControl.SourceControlResponse();

            int i = 0;
            for (; i < localPaths.Count; )
            {
                try
                {
                    var fullPath = localPaths[i];

                    ValidAddFile(fullPath);

                    i++;
                }
                catch (FileSystemException fse)
                {
                    localPaths.RemoveAt(i);
                    response.AddError(Resources.SVNADDFILEFAILED,
                          ExceptionHelper.GetExceptionInfo(fse));
                }
            }

            return response;
        }

        private ISourceControlResponse GetResponseForGetFolderWithOutOverwrite(string localPath, bool recursive)
        {
            var response = new Common.SourceControl.SourceControlResponse();

            GetResponseForGetFolderWithOutOverwrite(this, localPath, recursive, ref response);

            return response;
        }

        private static void GetResponseForGetFolderWithOutOverwrite(ISourceControlFolder folder, string localPath,
            bool recursive, ref Common.SourceControl.SourceControlResponse response)
        {
            foreach (var item in folder.Items)
            {
                var itemLocalPath = PathHelper.Combine(localPath, item.Name, PathNormalizeType.ToLocal);
                if (item is CLIControlFolder && recursive == true)
                {
                    GetResponseForGetFolderWithOutOverwrite((CLIControlFolder)item, itemLocalPath, true, ref response);
                }
                else if (File.Exists(itemLocalPath) || Directory.Exists(itemLocalPath))
                {
                    response.AddError(Resources.SVNFILEEXISTS, itemLocalPath);
                }
            }
        }

        private void CopyPath(string sourcePath, string destinationPath, bool recursive)
        {
            // can't copy root path
            if (sourcePath.Contains(destinationPath))
                return;

            // is folder
            if (Directory.Exists(sourcePath))
            {
                // create folder
                if (!Directory.Exists(destinationPath))
                    Directory.CreateDirectory(destinationPath);

                // copy files
                var sDirectory = new DirectoryInfo(sourcePath);

                foreach (var fi in sDirectory.GetFiles())
                {
                    fi.CopyTo(Path.Combine(destinationPath, fi.Name));
                }

                if (recursive)
                {
                    // copy subdirs
                    foreach (var di in sDirectory.GetDirectories())
                        CopyPath(di.FullName, destinationPath + "\\" + di.Name, recursive);
                }
            }
            // is file
            else if (File.Exists(sourcePath))
            {
                var sFileInfo = new FileInfo(sourcePath);
                var targetPath = Directory.Exists(destinationPath)
                    ? Path.Combine(destinationPath, sFileInfo.Name)
                    : destinationPath;
                sFileInfo.CopyTo(targetPath, true);
            }
        }

        private void GetLatestFromPath(string sourcePath, string destinationPath)
        {
            // can't copy root path
            if (sourcePath.Contains(destinationPath))
                return;

            // is folder
            if (Directory.Exists(sourcePath))
            {
                // create folder
                if (!Directory.Exists(destinationPath))
                    Directory.CreateDirectory(destinationPath);

                // copy files
                var sDirectory = new DirectoryInfo(sourcePath);
                var sourceFiles = sDirectory.GetFiles();

                // delete missing files
                var destDirectory = new DirectoryInfo(destinationPath);
                foreach (var fi in destDirectory.GetFiles())
                {
                    if (!File.Exists(sourcePath + "\\" + fi.Name) && !fi.Name.Equals("DatabaseSettings.xml"))
                    {
                        fi.Delete();
                    }
                }

                foreach (var fi in sourceFiles)
                {
                    var fileName = destinationPath + "\\" + fi.Name;
                    if (File.Exists(fileName))
                    {
                        var destination = new FileInfo(fileName);
                        if (fi.LastWriteTime > destination.LastWriteTime)
                        {
                            fi.CopyTo(fileName, true);
                        }
                    }
                    else
                        fi.CopyTo(fileName);
                }

                // copy subdirs
                foreach (var di in sDirectory.GetDirectories())
                {
                    if (!di.Name.StartsWith("."))
                        GetLatestFromPath(di.FullName, destinationPath + "\\" + di.Name);
                }
            }
            // is file
            else if (File.Exists(sourcePath))
            {
                var sFileInfo = new FileInfo(sourcePath);
                sFileInfo.CopyTo(destinationPath, true);
            }

        }

        private void DeletePathFilesAndSubdirectories(string targetPath)
        {
            // is folder
            if (Directory.Exists(targetPath))
            {
                var sDirectory = new DirectoryInfo(targetPath);
                foreach (var fi in sDirectory.GetFiles())
                {
                    File.Delete(fi.FullName);
                }

                foreach (var di in sDirectory.GetDirectories())
                {
                    Directory.Delete(di.FullName, true);
                }
            }
        }

        private static string GetNameForPath(string path)
        {
            if (Directory.Exists(path))
                return new DirectoryInfo(path).Name;
            if (File.Exists(path))
                return new FileInfo(path).Name;

            return string.Empty;
        }

        private string FormatItemPath(string path)
        {
            var strArray = path.Split(new char[] { '/' });
            string name = string.Empty;

            if (strArray.Length > 1)
            {
                name = strArray[strArray.Length - 2] + "/" + strArray[strArray.Length - 1];
            }
            else
            {
                name = path;
            }
            return name;
        }

        /// <summary>
        /// Runs the update command over command line
        /// </summary>
        /// <returns></returns>
        private string RunCliGetLatestCommand()
        {
            var execCode = CommandLineHelper.RunCommand(CommandLineHelper.GetCommand(CliCommands.Update),
                this.Item);
            return execCode;
        }
    }
}
