using System;
using SelsaRen.Common.SourceControl;
using SelsaRen.Common.SourceControl.Helpers;
using SelsaRen.Common.SourceControl.Interfaces;
using SelsaRen.Common.SourceControl.Interfaces.Actions;
using SelsaRen.Common.SourceControl.Interfaces.Types;
using AC = SelsaRen.Common.SourceControl;
using SelsaRen.SourceControl.CLI.Properties;
using System.IO;

namespace SelsaRen.SourceControl.CLI
{
    /// <summary>
    /// Provide source control file.
    /// </summary>
    public class CLIControlFile : CLIControlItem, ISourceControlFile
    {
        #region Constructors
        /// <summary>
        /// Constructors
        /// </summary>
        /// <param name="item">Item</param>
        /// <param name="implementor">Implementor</param>
        /// <param name="parent">Parent</param>
        internal CLIControlFile(string item, SourceControlImplementor implementor, ISourceControlFolder parent)
            : base(item, implementor, parent)
        {
        }
        #endregion

        #region CheckOut
        /// <summary>
        /// Check out the file
        /// </summary>
        /// <param name="setLock">Should the file be locked after Check-out</param>
        /// <param name="comment">Comment for Check-out</param>
        /// <param name="overwrite">Lock to overwrite writable, not checked out files
        /// If the source control provider stores files as readonly until being checked out, this property should be set to True. 
        /// Another way to treat this property is to use it only when parameter "checkOut" is set to False</param>
        /// <returns>Source control response</returns>
        public ISourceControlResponse CheckOut(bool setLock, string comment, bool overwrite)
        {
            SourceControlResponse response = new SourceControlResponse();

            try
            {
                response.Join(base.ValidCheckOutFile(ref setLock, overwrite));
            }
            catch (Exception ex)
            {
                response.AddError(Resources.SVNCHECKOUTFAILED, ExceptionHelper.GetExceptionInfo(ex));
            }
            finally
            {
                RefreshAfterCheckOutFile(true, comment, !response.IsError);
            }

            return response;
        }
        #endregion

        #region Get
        /// <summary>
        /// Get file
        /// </summary>
        /// <param name="overwrite">Overwrite existing content</param>
        /// <returns>Source control response</returns>
        public ISourceControlResponse Get(bool overwrite)
        {
            return CheckOut(false, null, overwrite);
        }
        #endregion

        #region UndoCheckOut
        /// <summary>
        /// Revert pending Check-out
        /// </summary>
        /// <param name="action">Undo check-out action</param>
        /// <returns>Source control response</returns>
        public ISourceControlResponse UndoCheckOut(SourceControlUndoCheckoutAction action)
        {
            SourceControlResponse response = new SourceControlResponse();

            try
            {
                if (action != SourceControlUndoCheckoutAction.UndoCheckOutAndKeepLocalFile)
                {
                    if (File.Exists(LocalPath))
                    {
                        File.Delete(LocalPath);
                    }
                }
            }
            catch (Exception ex)
            {
                response.AddError(Resources.SVNUNDOCHECKOUTFAILED, ExceptionHelper.GetExceptionInfo(ex));
            }
            finally
            {
                RefreshAfterUndoCheckoutFile(!response.IsError);
            }

            return response;
        }
        #endregion

        #region CheckIn
        /// <summary>
        /// Check in the file
        /// </summary>
        /// <param name="keepLock">Keep a lock on the file after Check-in</param>
        /// <param name="comment">Check-in comment</param>
        /// <returns>Source control response</returns>
        public ISourceControlResponse CheckIn(bool keepLock, string comment)
        {
            SourceControlResponse response = new SourceControlResponse();
            try
            {
                base.ValidCheckInFile();
            }
            catch (Exception ex)
            {
                response.AddError(Resources.SVNCHECKINFAILED, ExceptionHelper.GetExceptionInfo(ex));
            }
            finally
            {
                RefreshAfterCheckInFile(keepLock, !response.IsError);
            }

            return response;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Delete Source control object
        /// </summary>
        /// <param name="comment">Delete comment</param>
        /// <returns>Source control response</returns>
        public ISourceControlResponse Delete(string comment)
        {
            SourceControlResponse response = new SourceControlResponse();
            try
            {
                base.ValidDeleteFile();
                response.Join(Delete(true, comment));
            }
            catch (Exception ex)
            {
                response.AddError(Resources.SVNDELETEFILEFAILED, RepositoryPath, ExceptionHelper.GetExceptionInfo(ex));
            }

            return response;
        }
        #endregion

        #region GetLockStatus
        /// <summary>
        /// Get lock status
        /// </summary>
        /// <param name="needRefresh">Needs to be refreshed before</param>
        /// <returns>Lock status</returns>
        public override SourceControlLockStatus GetLockStatus(bool needRefresh)
        {
            CheckObsoleteStatus();

            if (needRefresh)
            {
                Refresh(true);
            }

            LoadLockInfo();
            return m_lockStatus;
        }
        #endregion

        #region LocalPath
        /// <summary>
        /// Local path
        /// </summary>
        public string LocalPath
        {
            get { return GetLocalPath(); }
        }
        #endregion

        #region LockComment
        /// <summary>
        /// Lock comment
        /// </summary>
        public string LockComment
        {
            get
            {
                CheckObsoleteStatus();
                LoadLockInfo();
                return m_lockComment;
            }
        }
        #endregion
    }
}
