using SelsaRen.Build.Core.Enums;
using DevExpress.XtraEditors;
using System;
using SelsaRen.Build.UI.Forms;

namespace SelsaRen.Build.UI.Controls.BatchOptions
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;
    public partial class ExeOptions : XtraUserControl
    {

        #region Properties
        private SelsaRen.Build.Core.BuildProject Project
        {
            get
            {
                return MainForm.Instance.Project;
            }
        }
        #endregion

        #region Constructors
        public ExeOptions()
        {
            InitializeComponent();
            ceRunExecutable.Checked = Project.Options.OutputActionType == OutputActionType.CreateAndExecute
                ? true : false;
        }
        #endregion

        #region Public methods
        public void SaveOptions()
        {
            errorHandlingOption.SaveOptions();
        }
        #endregion

        #region Event handlers
        private void ceRunExecutable_CheckedChanged(object sender, EventArgs e)
        {
            if (ceRunExecutable.Checked)
            {
                Project.Options.OutputActionType = OutputActionType.CreateAndExecute;
            }
            else
            {
                Project.Options.OutputActionType = OutputActionType.Create;
            }
        }
        #endregion
    }
}
