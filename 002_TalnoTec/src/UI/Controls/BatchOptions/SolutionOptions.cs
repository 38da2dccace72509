using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.UI.Forms;
using DevExpress.XtraEditors;
using System;

namespace SelsaRen.Build.UI.Controls.BatchOptions
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;
    public partial class SolutionOptions : XtraUserControl
    {
        public SolutionOptions()
        {
            InitializeComponent();
            ceOpenProjectInVisualStudio.Checked = MainForm.Instance.Project.Options.OutputActionType == OutputActionType.CreateAndExecute
                ? true : false;
        }

        public void SaveOptions()
        {
            projectFileFormatOption.SaveOptions();
            errorHandlingOption.SaveOptions();
        }

        private void ceOpenProjectInVisualStudio_CheckedChanged(object sender, EventArgs e)
        {
            if(ceOpenProjectInVisualStudio.Checked)
            {
                MainForm.Instance.Project.Options.OutputActionType = OutputActionType.CreateAndExecute;
            }
            else
            {
                MainForm.Instance.Project.Options.OutputActionType = OutputActionType.Create;
            }
        }
    }
}
