/*
 * Queues file changes keyed by local path and later replays them against a command-line source
 * control working folder. The AddChangeForCommit overloads fill the shared m_pathsForCommit
 * dictionary. CommitChanges then mirrors each queued file into m_CLIImplementator.Repository,
 * clears the queue, and runs the change, add, delete, status and commit commands in that order.
 * Any non-empty command output counts as failure and stops the sequence.
 */
using System;
using System.Collections.Generic;
using SelsaRen.Common.SourceControl;
using SelsaRen.Common.SourceControl.Helpers;
using AC = SelsaRen.Common.SourceControl;
using SelsaRen.Common.SourceControl.CLI;
using SelsaRen.Common.SourceControl.Interfaces;
using SelsaRen.Common.SourceControl.Interfaces.Types;
using System.IO;
using SelsaRen.SourceControl.CLI.Properties;

namespace SelsaRen.SourceControl.CLI
{
    /// <summary>
    /// Provide source control change-set.
    /// </summary>
    public class CLIControlChangeSet : ISourceControlChangeSet
    {
        /// <summary>
        /// Its Repository value is both the prefix for destination paths and the working directory
        /// for every command run.
        /// </summary>
        private readonly CLIControlImplementor m_CLIImplementator;
        /// <summary>
        /// Each path can be queued only once: a second Add with the same key throws, and
        /// AddChangeForCommit turns that into an error response.
        /// </summary>
        private readonly Dictionary<string, CommitChangeType> m_pathsForCommit;

        /// <summary>
        /// Constructors
        /// </summary>
        /// <param name="CLIImplementator"></param>
        public CLIControlChangeSet(CLIControlImplementor CLIImplementator)
        {
            m_CLIImplementator = CLIImplementator;
            m_pathsForCommit = new Dictionary<string, CommitChangeType>();
        }

        /// <summary>
        /// Commit changes
        /// </summary>
        /// <param name="repositoryPath">Repository path</param>
        /// <param name="comment">Commit comment</param>
        /// <param name="timeoutSeconds">Timeout in seconds</param>
        /// <returns>Source control response</returns>
        public ISourceControlResponse CommitChanges(string repositoryPath, string comment, bool commitRemotely = false, int timeoutSeconds = 60)
        {
            SourceControlResponse response = new SourceControlResponse();

            try
            {
                // Paths
                List<string> changePaths = new List<string>();
                List<string> addPaths = new List<string>();
                List<string> deletePaths = new List<string>();

                // Copy, Add and Delete
                foreach (KeyValuePair<string, CommitChangeType> currentPath in m_pathsForCommit)
                {
                    string tmpSourcePath;
                    // Finds the first occurrence of repositoryPath anywhere in the key, not only
                    // at its start. For example, key "C:\work\a.txt" with repositoryPath "C:\work"
                    // gives index 0 and a relative path of "\a.txt". A key without it is kept
                    // whole.
                    int index = currentPath.Key.IndexOf(repositoryPath);
                    if (index < 0)
                    {
                        tmpSourcePath = currentPath.Key;
                    }
                    else
                    {
                        tmpSourcePath = currentPath.Key.Remove(index, repositoryPath.Length);
                    }
                    
                    // Plain concatenation with no separator added, so the relative part must carry
                    // its own leading separator: "D:\repo" + "\a.txt" gives "D:\repo\a.txt".
                    string tmpDestinationPath = m_CLIImplementator.Repository + tmpSourcePath;

                    switch (currentPath.Value)
                    {
                        case CommitChangeType.Change:
                            CopyPath(currentPath.Key, tmpDestinationPath, true);
                            changePaths.Add(tmpSourcePath);
                            break;
                        case CommitChangeType.Add:
                            CopyPath(currentPath.Key, tmpDestinationPath, true);
                            addPaths.Add(tmpSourcePath);
                            break;
                        case CommitChangeType.Delete:
                            // Only the copy inside the repository folder is removed. File.Delete
                            // does not throw when that file is already missing.
                            File.Delete(tmpDestinationPath);
                            deletePaths.Add(tmpSourcePath);
                            break;
                    }
                }

                // Clear paths
                m_pathsForCommit.Clear();

                // Change
                string cliResponse = string.Empty;
                // The queue is already empty at this point, so if any command below fails, its
                // paths are not retried by a later call. Change, add and delete run in this order,
                // and the first non-empty output ends the method before the commit.
                cliResponse = RunCliCommand(CliCommands.Change, changePaths);
                if (!string.IsNullOrEmpty(cliResponse))
                {
                    response.AddError(cliResponse);
                    return response;
                }

                // Add
                cliResponse = RunCliCommand(CliCommands.Add, addPaths);
                if (!string.IsNullOrEmpty(cliResponse))
                {
                    response.AddError(cliResponse);
                    return response;
                }

                // Delete
                cliResponse = RunCliCommand(CliCommands.Delete, deletePaths);
                if (!string.IsNullOrEmpty(cliResponse))
                {
                    response.AddError(cliResponse);
                    return response;
                }

                // Status
                cliResponse = CommandLineHelper.RunCommand(CommandLineHelper.GetCommand(CliCommands.Status, null, comment), m_CLIImplementator.Repository);
                // Status output is handled like an error. Any text it prints stops the method
                // before the commit command runs.
                if (!string.IsNullOrEmpty(cliResponse))
                {
                    response.AddError(cliResponse);
                    return response;
                }

                // Commit
                cliResponse = CommandLineHelper.RunCommand(CommandLineHelper.GetCommand(CliCommands.Commit, null, comment), m_CLIImplementator.Repository);
                if (!string.IsNullOrEmpty(cliResponse))
                {
                    response.AddError(cliResponse);
                    return response;
                }

                // Commit success
                response.AddSuccess("Success!");
            }
            catch(Exception ex)
            {
                // Reached when a copy, delete or command throws. If the throw happens inside the
                // loop, the queue has not been cleared yet and keeps all its entries.
                response.AddError(Resources.SVNCHECKINFILENOTWORKINGCOPY, repositoryPath, ex.Message);
            }
            
            return response;
        }

        /// <summary>
        /// Adding changes for next commit
        /// </summary>
        /// <param name="targetPath">Target path</param>
        /// <param name="changeType">Change type</param>
        /// <param name="resolutionType">Resolution type</param>
        /// <returns>Source control response</returns>
        public ISourceControlResponse AddChangeForCommit(string targetPath, CommitChangeType changeType, string resolutionType = null)
        {
            SourceControlResponse response = new SourceControlResponse();

            try
            {
                // Only records the path. The file must already be in place, because nothing is
                // copied here.
                m_pathsForCommit.Add(targetPath, changeType);
            }
            catch (Exception ex)
            {
                response.AddError("Applying changes to working copy failed!", ExceptionHelper.GetExceptionInfo(ex));
            }

            return response;
        }

        /// <summary>
        /// Adding changes for next commit
        /// </summary>
        /// <param name="sourcePath">Source path</param>
        /// <param name="targetPath">Target path</param>
        /// <param name="changeType">Change type</param>
        /// <param name="resolutionType">Resolution type</param>
        /// <returns>Source control response</returns>
        public ISourceControlResponse AddChangeForCommit(string sourcePath, string targetPath, CommitChangeType changeType, string resolutionType = null)
        {
            SourceControlResponse response = new SourceControlResponse();

            try
            {
                // Applies the change to targetPath right away and then queues targetPath, so
                // CommitChanges copies it once more into the repository folder. Any other change
                // type queues nothing and reports no error.
                switch (changeType)
                {
                    case CommitChangeType.Change:
                        File.Copy(sourcePath, targetPath, true);
                        m_pathsForCommit.Add(targetPath, changeType);
                        break;
                    case CommitChangeType.Add:
                        File.Copy(sourcePath, targetPath, true);
                        m_pathsForCommit.Add(targetPath, changeType);
                        break;
                    case CommitChangeType.Delete:
                        File.Delete(targetPath);
                        m_pathsForCommit.Add(targetPath, changeType);
                        break;
                }
            }
            catch (Exception ex)
            {
                response.AddError("Applying changes to working copy failed!", ExceptionHelper.GetExceptionInfo(ex));
            }

            return response;
        }

        /// <summary>
        /// Reverting changes
        /// </summary>
        /// <param name="offline">Reverting changes locally</param>
        public void RevertChanges(bool offline = true)
        {

        }

        /// <summary>
        /// Copy path to destination
        /// </summary>
        /// <param name="sourcePath">Source path</param>
        /// <param name="destinationPath">Destination path</param>
        /// <param name="recursive">Recursive</param>
        private void CopyPath(string sourcePath, string destinationPath, bool recursive)
        {
            // Destination folders are created on demand so that nested relative paths can be
            // copied into a fresh repository tree. The copy overwrites an existing file.
            String dirPath = Path.GetDirectoryName(destinationPath);

            // Create folder
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            FileInfo fileInfo = new FileInfo(sourcePath);
            fileInfo.CopyTo(destinationPath, true);
        }

        /// <summary>
        /// Run Cli command
        /// </summary>
        /// <param name="cmdType">Cli command type</param>
        /// <param name="paths">Paths</param>
        /// <returns></returns>
        private string RunCliCommand(CliCommands cmdType, List<string> paths)
        {
            // Each path is formatted and prefixed with a space. For example, two paths become " p1
            // p2" after formatting. An empty list runs no command and returns an empty string,
            // which callers treat as success.
            string allPaths = string.Empty;
            string result = string.Empty;

            foreach (string currentPath in paths)
            {
                allPaths += " " + CommandLineHelper.FormatFilePathBasedOnScType(currentPath);
            }

            if (!string.IsNullOrEmpty(allPaths))
            {
                result = CommandLineHelper.RunCommand(CommandLineHelper.GetCommand(cmdType, allPaths, null), m_CLIImplementator.Repository);
            }

            return result;
        }
    }
}
