using System;
using SelsaRen.Common.SourceControl.Interfaces;
using SelsaRen.Common.SourceControl.PathAnalyze;

namespace SelsaRen.Common.SourceControl.Helpers
{
    /// <summary>
    /// The program's way to source control: selects a driver, connects it with a connection string and a
    /// working folder, and finds the project folder in the repository
    /// </summary>
    public class SrcControl
    {
        private static SrcControl s_instance;

        private string m_connectionString;
        private string m_workingFolder;

        private SrcControl()
        {
        }

        /// <summary>
        /// Gets the program's source control
        /// </summary>
        public static SrcControl Instance => s_instance ?? (s_instance = new SrcControl());

        /// <summary>
        /// Gets the connection of the selected driver
        /// </summary>
        public ISourceControlImplementor Implementor { get; private set; }

        /// <summary>
        /// Gets why the last selection or connection failed
        /// </summary>
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// Selects a driver and creates its connection
        /// </summary>
        /// <param name="uniqueName">Unique name of the driver, e.g. "CLI"</param>
        /// <returns>False when no driver has that name (see <see cref="ErrorMessage"/>)</returns>
        public bool SetActiveSourceControlImplementor(string uniqueName)
        {
            foreach (SourceControlDriver driver in SourceControlDriverCollection.Instance)
            {
                if (StringHelper.CompareIgnoreCase(driver.Descriptor.UniqueName, uniqueName))
                {
                    Implementor = driver.Descriptor.ImplementorInstance();
                    ErrorMessage = null;
                    return true;
                }
            }
            ErrorMessage = string.Format("The source control driver '{0}' is not installed", uniqueName);
            return false;
        }

        /// <summary>
        /// Sets the connection string of the next connection
        /// </summary>
        /// <param name="connectionString">key=value pairs separated by ';'</param>
        public void SetConnectionString(string connectionString)
        {
            m_connectionString = connectionString;
        }

        /// <summary>
        /// Sets the local working folder of the next connection
        /// </summary>
        /// <param name="workingFolder">Local folder</param>
        public void SetWorkingFolder(string workingFolder)
        {
            m_workingFolder = workingFolder;
        }

        /// <summary>
        /// Connects the selected driver
        /// </summary>
        /// <param name="connectToRemote">Also connects to the server</param>
        /// <returns>False when the driver could not connect (see <see cref="ErrorMessage"/>)</returns>
        public bool Connect(bool connectToRemote)
        {
            try
            {
                Implementor.Connect(m_connectionString, m_workingFolder, connectToRemote);
                ErrorMessage = null;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ExceptionHelper.GetExceptionInfo(ex);
                return false;
            }
        }

        /// <summary>
        /// Finds a folder of the repository by its path, walking down from the root
        /// </summary>
        /// <param name="path">Repository path, "$" for the root</param>
        /// <returns>The folder, null when not found</returns>
        public ISourceControlFolder FindRepositoryNodeWhenTreeDoesntExpanded(string path)
        {
            ISourceControlFolder root = Implementor.Root;
            if (root == null || RepositoryPathAnalyzer.IsRoot(path))
            {
                return root;
            }
            return root.Find(path) as ISourceControlFolder;
        }

        /// <summary>
        /// Disconnects the selected driver
        /// </summary>
        public void Disconnect()
        {
            Implementor.Disconnect();
        }
    }
}
