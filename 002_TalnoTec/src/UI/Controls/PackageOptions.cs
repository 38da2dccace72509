using System.Windows.Forms;
using SelsaRen.Build.UI.Controls.Output;

namespace SelsaRen.Build.UI.Controls
{
    /// <summary>
    /// Package page of the older output options: the package information of the project (author, copyright, legal,
    /// comments, application name), edited by the package information control
    /// </summary>
    internal class PackageOptions : Option
    {
        private readonly PackageInformationOptions m_information = new PackageInformationOptions { Dock = DockStyle.Fill };

        /// <summary>
        /// Initializes a new instance of the <see cref="PackageOptions"/> class
        /// </summary>
        public PackageOptions()
        {
            Controls.Add(m_information);
        }

        /// <summary>
        /// Checks the package information; the control writes it to the project as it is edited
        /// </summary>
        /// <param name="silentMode">Whether to save without telling the user what is missing</param>
        /// <returns>Whether the package information is complete</returns>
        public override bool SaveOptions(bool silentMode)
        {
            return silentMode || !m_information.CheckForEmptyTextEdit();
        }
    }

    /// <summary>
    /// Version page of the older output options: the version of the package, edited by the package version control
    /// </summary>
    internal class VersionNumberOption : Option
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VersionNumberOption"/> class; the control writes the version to
        /// the project as it is edited
        /// </summary>
        public VersionNumberOption()
        {
            Controls.Add(new PackageOtherOption { Dock = DockStyle.Fill });
        }
    }
}
