/*
 * Drives a three-page wizard held in a navigation frame: output type, optional SQL scripts, then
 * output options. Page changes go through the Next and Prev handlers or the public NextStep, and
 * every change fires SelectedPageChanged, which resets button visibility, the Next caption and the
 * title. The handlers tell pages apart by their Caption strings, which the designer sets equal to
 * the page names. The m_default flag is shared between Next and Prev: arriving on the options page
 * with it false only refreshes that page, and output is generated only once it is true.
 */
using System;
using System.Collections.Generic;
using SelsaRen.Common.Updater.Logging;
using SelsaRen.Common.ReactiveTelemetry;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Build.UI.Controls.Input;
using SelsaRen.Build.UI.Controls.Output;
using DevExpress.XtraGrid.Views.Grid;
using SelsaRen.Build.Properties;
using DevExpress.XtraBars.Navigation;

namespace SelsaRen.Build.UI.Controls.MainForm
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;

    /// <summary>
    /// Defines consolidate steps
    /// </summary>
    public partial class ConsolidateScripts : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields
        /// <summary>
        /// False until the options page has been refreshed by UpdateUi; Prev sets it back to false
        /// after saving the options, so the next arrival refreshes the page again instead of
        /// generating.
        /// </summary>
        private bool m_default;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ConsolidateScripts()
        {
            InitializeComponent();
            // Starts on the output-type page with both Prev and Next hidden (the designer already
            // hides Next and the batch button), so this page has no button way forward.
            lciPrev.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Loads scripts
        /// </summary>
        public void LoadScripts()
        {
            // Errors from loading the script options are logged and swallowed, so the wizard stays
            // on the script page with whatever list it already had.
            try
            {
                optionalScript.LoadOptions();
            }
            catch (Exception ex)
            {
                Logger.Exception(ex);
            }
        }

        /// <summary>
        /// Goes to the next step in consolidate
        /// </summary>
        public void NextStep()
        {            
            // Unlike btnNext_Click, this path runs no empty-list check and no generation; it only
            // moves on and loads options when the script page is reached.
            if (nfConsolidate.SelectedPageIndex < nfConsolidate.Pages.Count)
            {
                nfConsolidate.SelectedPageIndex++;
            }
            if (nfConsolidate.SelectedPage.Caption.Equals("npOptionalScripts"))
            {
                LoadScripts();
            }
        }
        #endregion

        #region Events

        private void btnNext_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult res;
            // The caption is Finish only on the options page (set in CheckInterface); Yes saves
            // and continues, No continues without saving, Cancel stops here.
            if (btnNext.Text.Equals(GuiStrings.Finish))
            {
                res = MetroMessage.Question(this, GuiStrings.DoYouWantToSaveProject,
                    System.Windows.Forms.MessageBoxButtons.YesNoCancel);
                
                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    MainForm.Instance.SaveProject(false);
                }
                else if (res == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }

            var index = nfConsolidate.SelectedPageIndex;
            // Index 1 is the optional-scripts page; leaving it with no scripts selected shows a
            // notice and keeps the user on that page.
            if (index.Equals(1) && optionalScript.Count == 0)
            {
                //empty package for optional scripts
                MetroMessage.Info((MainForm)MainForm.Instance, GuiStrings.PleaseSelectScriptFilesPackage);
                return;
            }
            if (nfConsolidate.SelectedPageIndex < nfConsolidate.Pages.Count)
            {
                nfConsolidate.SelectedPageIndex++;

                // if user has changed output options the old generated script need to remain in the same state.
                switch (nfConsolidate.SelectedPage.Caption)
                {
                    case "npOutput":
                    case "npOptionalScripts":
                        break;
                    case "npOutputOptions":
                        // if interface is default update the ui, otherwise save the setting for version selector value
                        if (!m_default)
                        {
                            outputOptions.UpdateUi();
                            m_default = true;
                            return;
                        }
                        else
                        {
                            outputOptions.SaveOptions(false);
                        }
                        Telemetry.Instance.Config("Consolidate", "Options", GetTelemetryData());
                        BuildHelper.GenerationOutput();
                        break;
                    // Any other caption records telemetry and runs generation without saving the
                    // options first.
                    default:
                        Telemetry.Instance.Config("Consolidate", "Options", GetTelemetryData());
                        BuildHelper.GenerationOutput();
                        break;
                }
            }
        }

        /// <summary>
        /// Flattens the current project options into string pairs for the Consolidate telemetry
        /// event; each value is the option's ToString text.
        /// </summary>
        private Dictionary<string, string> GetTelemetryData()
        {
            Dictionary<string, string> telemetryData = new Dictionary<string, string>
            {
                {"Output_source_type", MainForm.Instance.Project.Options.OutputType.ToString()},
                {"Save_a_copy_of_a_script", MainForm.Instance.Project.Options.OutputSaveScriptCopy.ToString()},
                {"Open_script", MainForm.Instance.Project.Options.OpenInEditor.ToString()},
                {"Header", MainForm.Instance.Project.Options.IncludeHeader.ToString()},
                {"Author", MainForm.Instance.Project.Options.IncludeAuthor.ToString()},
                {"Date_time", MainForm.Instance.Project.Options.IncludeDateAndTime.ToString()},
                {"Legal", MainForm.Instance.Project.Options.IncludeLegal.ToString()},
                {"Comment", MainForm.Instance.Project.Options.IncludeComments.ToString()},
                {"Print_statements", MainForm.Instance.Project.Options.IncludePrintStatements.ToString()}
            };

            // Only null is checked here, so a non-null but empty script list is still reported as
            // "true".
            if (MainForm.Instance.Project.Options.OptionalScripts != null)
            {
                telemetryData.Add("Post_deplyoment_scripts", "true");
            }
            else
            {
                telemetryData.Add("Post_deplyoment_scripts", "false");
            }

            return telemetryData;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // when go to previous page, check if the old settings is kept or new settings 
            // need to be taken from UI.
            if (nfConsolidate.SelectedPage.Caption.Equals("npOutputOptions"))
            {
                outputOptions.SaveOptions(true);
                m_default = false;
            }
            if (nfConsolidate.SelectedPageIndex != 0)
            {
                nfConsolidate.SelectedPageIndex--;
            }
        }

        private void btnSaveAsBatch_Click(object sender, EventArgs e)
        {
            string files = "";

            // Builds ,"dir\file" for each grid row. Example with rows (C:\a, x.sql) and (C:\b,
            // y.sql): ,"C:\a\x.sql","C:\b\y.sql".
            for (int currRow = 0; currRow < optionalScript.gvMain.DataRowCount; currRow++)
            {
                files += ",\"" + optionalScript.gvMain.GetRowCellValue(currRow, optionalScript.colDirectory) + "\\" +
                    optionalScript.gvMain.GetRowCellValue(currRow, optionalScript.colFilename) + "\"";
            }

            if (files != "")
            {
                // Removing the first two characters and the last one strips the leading comma and
                // the outer quotes, leaving C:\a\x.sql","C:\b\y.sql; an empty grid skips this and
                // stores an empty string.
                files = files.Remove(0, 2);
                files = files.Remove(files.Length - 1);
            }

            MainForm.Instance.Project.Options.SourcePath = files;
            // Options are saved before the dialog opens, so the batch form reads the current
            // source path and settings.
            outputOptions.SaveOptions(true);

            using (SaveAsBatchForm saveAs = new SaveAsBatchForm())
            {
                saveAs.ShowDialog(this);
            }
        }
        #endregion

        private void CheckInterface()
        {
            // Prev and Next are hidden together on the first page only; the batch button shows,
            // and Next reads Finish, only on the options page.
            lciPrev.Visibility = (nfConsolidate.SelectedPage == npOutput) ?
                    DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciNext.Visibility = (nfConsolidate.SelectedPage == npOutput) ?
                    DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciBatch.Visibility = (nfConsolidate.SelectedPage == npOutputOptions) ?
                    DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            btnNext.Text = (nfConsolidate.SelectedPage == npOutputOptions)
                ? GuiStrings.Finish
                : GuiStrings.NextCaption;
        }

        private void nfConsolidate_SelectedPageChanged(object sender, SelectedPageChangedEventArgs e)
        {
            CheckInterface();
            // Unknown captions leave the title unchanged.
            switch (nfConsolidate.SelectedPage.Caption)
            {
                case "npOutput":
                    lblTitle.Text = "Output type";
                    break;
                case "npOptionalScripts":
                    lblTitle.Text = "Add SQL scripts";
                    break;
                case "npOutputOptions":
                    lblTitle.Text = "Output options";
                    break;
                default:
                    break;
            }
        }

    }
}
