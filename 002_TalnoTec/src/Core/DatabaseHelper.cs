using System;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.UI.Controls.Output;
using SelsaRen.Common.Db;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.UI.Forms;
using MainForm = SelsaRen.Build.UI.Forms.MainForm;

namespace SelsaRen.Build.Core
{
    /// <summary>
    /// Checks of the database a project builds
    /// </summary>
    internal static class DatabaseHelper
    {
        /// <summary>
        /// Checks that the project's new database can be created: its name is valid and, when the project builds it on
        /// the server, the server has no database of that name; the user is told what is wrong
        /// </summary>
        /// <returns>Whether the database can be created</returns>
        internal static bool CheckDatabaseName()
        {
            BuildProject project = MainForm.Instance.Project;
            string name = project.Options.PackDatabaseName;
            if (!DatabaseOptions.IsValidDatabaseName(name))
            {
                MetroMessage.Info(MainForm.Instance, "Please enter a valid database name");
                return false;
            }
            if (project.Options.OutputType != OutputType.Database)
            {
                return true;
            }

            MsSQLConnection connection = new MsSQLConnection(new CurrentSession(project.Options.DatabaseConnection) { DatabaseName = string.Empty });
            try
            {
                connection.Connect();
                if (Convert.ToString(connection.ExecuteScalar(string.Format(Catalog.DB_EXISTS_STATEMENT, name.Replace("'", "''")))) != "true")
                {
                    return true;
                }
                MetroMessage.Warning(MainForm.Instance, string.Format("The database {0} already exists on the server.", name));
            }
            catch (Exception e)
            {
                MetroMessage.Exception(MainForm.Instance, e);
            }
            finally
            {
                connection.CloseConnection();
            }
            return false;
        }
    }
}
