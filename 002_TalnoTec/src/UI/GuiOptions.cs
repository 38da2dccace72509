using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using SelsaRen.Build.Core;
using SelsaRen.Common.Editor;
using SelsaRen.Common.Misc;
using SelsaRen.Common.MsSQL.UI.Controls;
using SelsaRen.Common.SC;
using SelsaRen.Common.UI;

namespace SelsaRen.Build.UI
{
    /// <summary>
    /// The user's settings of the program, kept as XML in the application data folder
    /// </summary>
    public class GuiOptions : IThemeOptions, ITelemetryOptions, IEditorOptions
    {
        #region Fields

        /// <summary>
        /// Number of projects kept in the recent projects list
        /// </summary>
        private const int RECENT_PROJECTS_COUNT = 10;

        private static GuiOptions s_instance;

        #endregion

        #region Types

        /// <summary>
        /// What the program does when it starts
        /// </summary>
        public enum StartupActionType
        {
            ShowWizard,
            LastOpenedProject
        }

        /// <summary>
        /// A recently opened or saved project
        /// </summary>
        public class RecentProject
        {
            /// <summary>
            /// Gets or sets the path of the project file
            /// </summary>
            public string FilePath { get; set; }
        }

        /// <summary>
        /// Recent projects, the last used first
        /// </summary>
        public class RecentProjectList : List<RecentProject>
        {
            /// <summary>
            /// Puts a project first in the list
            /// </summary>
            /// <param name="filePath">Path of the project file</param>
            public void Add(string filePath)
            {
                RemoveAll(p => string.Equals(p.FilePath, filePath, StringComparison.OrdinalIgnoreCase));
                Insert(0, new RecentProject { FilePath = filePath });
                if (Count > RECENT_PROJECTS_COUNT)
                {
                    RemoveRange(RECENT_PROJECTS_COUNT, Count - RECENT_PROJECTS_COUNT);
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the settings of the user
        /// </summary>
        public static GuiOptions Instance
        {
            get { return s_instance ?? (s_instance = Load()); }
        }

        /// <summary>
        /// Gets or sets the editor the scripts open in
        /// </summary>
        public EditorType CurrentEditorType { get; set; }

        /// <summary>
        /// Gets whether the scripts open in the editor given by <see cref="OtherEditorString"/>
        /// </summary>
        [XmlIgnore]
        public bool IsOtherEditor
        {
            get { return CurrentEditorType == EditorType.OtherEditor; }
        }

        /// <summary>
        /// Gets whether the scripts open in the program's own editor
        /// </summary>
        [XmlIgnore]
        public bool IsSelsaRenEditor
        {
            get { return CurrentEditorType == EditorType.SelsaRenEditor; }
        }

        /// <summary>
        /// Gets or sets the folder last chosen in a browse dialog
        /// </summary>
        public string LastUsedBrowseFolder { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the command line arguments of the other editor
        /// </summary>
        public string OtherEditorArguments { get; set; } = BaseEditorOptions.DefaultOtherEditorArgsString;

        /// <summary>
        /// Gets or sets the program of the other editor
        /// </summary>
        public string OtherEditorString { get; set; } = new MsSQLEditorOptions().DefaultOtherEditorString;

        /// <summary>
        /// Gets or sets the folder the output files go to by default
        /// </summary>
        public string OutputFolder { get; set; } = BuildProject.GetDefaultWorkingDirectory();

        /// <summary>
        /// Gets or sets the folder the post deployment scripts were last added from
        /// </summary>
        public string PathToOptionalScripts { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets how the older objects page groups the objects
        /// </summary>
        public GroupMode ObjectSelectionGrouping { get; set; }

        /// <summary>
        /// Gets the recent projects
        /// </summary>
        public RecentProjectList RecentProjects { get; } = new RecentProjectList();

        /// <summary>
        /// Gets or sets the recent source control connections
        /// </summary>
        public List<ScConnectionInfo> RecentSCConnections { get; set; } = new List<ScConnectionInfo>();

        /// <summary>
        /// Gets or sets what the program does when it starts
        /// </summary>
        public StartupActionType StartupAction { get; set; }

        /// <summary>
        /// Gets or sets whether usage statistics are sent
        /// </summary>
        public bool TelemetryOn { get; set; } = true;

        /// <summary>
        /// Gets or sets the name of the theme
        /// </summary>
        public string Theme { get; set; } = Theming.GetDefaultTheme();

        private static string FilePath
        {
            get { return Path.Combine(ProductInfo.Instance.ApplicationAppDataFolder, "GuiOptions.xml"); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the project opened or saved last
        /// </summary>
        /// <returns>Path of the project file; empty when there is none</returns>
        public string LastProjectPath()
        {
            return RecentProjects.Count > 0 ? RecentProjects[0].FilePath : string.Empty;
        }

        /// <summary>
        /// Saves the settings
        /// </summary>
        public void SaveOptions()
        {
            using (var writer = new StreamWriter(FilePath))
            {
                new XmlSerializer(typeof(GuiOptions)).Serialize(writer, this);
            }
        }

        /// <summary>
        /// Loads the saved settings; the defaults when there are none or they can't be read
        /// </summary>
        private static GuiOptions Load()
        {
            if (File.Exists(FilePath))
            {
                try
                {
                    using (var reader = new StreamReader(FilePath))
                    {
                        return (GuiOptions)new XmlSerializer(typeof(GuiOptions)).Deserialize(reader);
                    }
                }
                catch (InvalidOperationException)
                {
                    // unreadable settings: the defaults
                }
            }
            return new GuiOptions();
        }

        #endregion
    }
}
