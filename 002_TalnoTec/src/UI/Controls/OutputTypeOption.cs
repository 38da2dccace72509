using System;
using System.Linq;
using System.Windows.Forms;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Common.UI.Controls;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Build.UI.Controls
{
    /// <summary>
    /// Output type page of the older wizards: what the project makes, chosen by option buttons
    /// </summary>
    internal class OutputTypeOption : AxUserControl
    {
        #region Fields

        private readonly FlowLayoutPanel m_types = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OutputTypeOption"/> class
        /// </summary>
        public OutputTypeOption()
        {
            AddType(OutputType.TSQL, "T-SQL script");
            AddType(OutputType.Database, "Database");
            AddType(OutputType.CSProject, "C# solution");
            AddType(OutputType.NETExecutable, ".NET executable installer");
            Controls.Add(m_types);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the current project
        /// </summary>
        public BuildProject Project => Forms.MainForm.Instance.Project;

        /// <summary>
        /// Gets or sets whether the page shows the project's output type again when it is next loaded
        /// </summary>
        public bool NeedReload { get; set; } = true;

        #endregion

        #region Methods

        /// <summary>
        /// Shows the project's output type
        /// </summary>
        public void LoadOptions()
        {
            if (!NeedReload || DesignMode)
            {
                return;
            }
            doNotify = false;
            foreach (RadioButton type in m_types.Controls)
            {
                type.Checked = (OutputType)type.Tag == Project.Options.OutputType;
            }
            doNotify = true;
            NeedReload = false;
        }

        /// <summary>
        /// Sets the chosen output type on the project
        /// </summary>
        /// <param name="silentMode">Whether to save without telling the user that no type is chosen</param>
        /// <returns>Whether a type is chosen</returns>
        public bool SaveOptions(bool silentMode)
        {
            RadioButton chosen = m_types.Controls.Cast<RadioButton>().FirstOrDefault(type => type.Checked);
            if (chosen == null)
            {
                if (!silentMode)
                {
                    MetroMessage.Warning(this, "Please choose an output type.");
                }
                return false;
            }
            Project.Options.OutputType = (OutputType)chosen.Tag;
            return true;
        }

        private void AddType(OutputType type, string text)
        {
            RadioButton button = new RadioButton { Text = text, Tag = type, AutoSize = true };
            button.CheckedChanged += (sender, e) =>
            {
                if (button.Checked)
                {
                    SetDirty();
                }
            };
            m_types.Controls.Add(button);
        }

        #endregion
    }
}
