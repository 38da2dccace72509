using SelsaRen.Build.Core;
using SelsaRen.Build.UI;
using SelsaRen.Build.UI.Forms;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SelsaRen.Common.Cli;
using SelsaRen.Common.ReactiveTelemetry;

namespace SelsaRen.Build.Console
{
    /// <summary>
    /// Processor for command line interface switches in SelsaRen Build
    /// </summary>
    class BuildProcessor : CliProcessor
    {
        #region Fields

        /// <summary>
        /// Instance of BuildProcessor
        /// </summary>
        private static BuildProcessor s_instance;

        /// <summary>
        /// Tells whether execution is triggered from the CLI
        /// </summary>
        public static bool IsConsole = false;

        /// <summary>
        /// Tells whether help should be shown
        /// </summary>
        public static bool IsHelpNeeded = false;

        #endregion

        #region Static members

        public static BuildProcessor Instance
        {
            get
            {
                return s_instance ?? new BuildProcessor();
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets the processor switches
        /// </summary>
        /// <returns>BuildSwitches instance</returns>
        public BuildSwitches Switches { get; private set; }

        #endregion

        #region Methods
        /// <summary>
        /// Creates new instance of BuildSwitches
        /// </summary>
        /// <returns>Returns new instance of CliSwitchCollection</returns>
        protected override CliSwitchCollection CreateSwitches()
        {
            return new BuildSwitches();
        }

        /// <summary>
        /// Initializes all switches and validates their values
        /// </summary>
        /// <param name="switches">SelsaRen Build switches</param>
        protected override void InitializeAndValidateOptions(CliSwitchCollection switches)
        {
            Switches = switches as BuildSwitches;
            s_instance = this;
        }

        /// <summary>
        /// Processes the CLI input and opens project file or creates new
        /// project and builds database
        /// </summary>
        /// <returns>Code of execution process</returns>
        protected override int Process()
        {
            SelsaRen.Common.ReactiveTelemetry.Telemetry.Instance.Config("CLI", "Used_switches", GetTelemetryData());
            IsConsole = true;
            try
            {
                if (!IsHelpNeeded)
                {
                    WriteLine("Executing...");
                    var main = MainForm.Instance;
                    main.Project = BuildProjectFactory.InitializeProjectFromCliSwitches(Switches);
                    main.Sess = main.Project.Options.DatabaseConnection;
                    main.Connection = new SqlConnection(GetConnectionStringFromProject(main.Project));
                    BuildHelper.OpenProject(main.Project);
                    if (main.HasError)
                    {
                        return (int) CliExitCode.GENERAL_ERROR;
                    }
                }
                return (int) CliExitCode.SUCCESS;

            }
            catch(Exception e)
            {
                WriteLine(e.Message);
                SelsaRen.Common.ReactiveTelemetry.Telemetry.Instance.Config("CLI_exit_code", String.Format("{0}_general_error", (int)SelsaRen.Common.Cli.CliExitCode.GENERAL_ERROR));

                return (int) CliExitCode.GENERAL_ERROR;
            }
        }

        /// <summary>
        /// Gets connection string from project options
        /// </summary>
        /// <param name="project">Current project</param>
        /// <returns>Database connection string</returns>
        private string GetConnectionStringFromProject(BuildProject project)
        {
            return project.Options.DatabaseConnection.ConnectionString;
        }

        /// <summary>
        /// Gets telemetry data
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetTelemetryData()
        {
            Dictionary<string, string> telemetryData = new Dictionary<string, string>();

            foreach (CliSwitch item in Switches)
            {
                if(item.IsApplied)
                {
                    foreach(var data in item.GetTelemetryData())
                    {
                        telemetryData.Add(data.Key, data.Value);
                    }
                }
            }

            return telemetryData;
        }
        #endregion
    }
}
