namespace SelsaRen.Build.UI.Controls.MainForm
{
    partial class ConsolidateScripts
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnSaveAsBatch = new DevExpress.XtraEditors.SimpleButton();
            this.nfConsolidate = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this.npOutput = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.output = new SelsaRen.Build.UI.Controls.Output.OutputTypeOption();
            this.npOptionalScripts = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.optionalScript = new SelsaRen.Build.UI.Controls.Input.OptionalScript();
            this.npOutputOptions = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.outputOptions = new SelsaRen.Build.UI.Controls.Output.OutputOptions();
            this.btnPrev = new DevExpress.XtraEditors.SimpleButton();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.lcMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPrev = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNext = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNavigation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBatch = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTitle = new DevExpress.XtraLayout.LayoutControlItem();
            this.outputType = new SelsaRen.Build.UI.Controls.Output.OutputTypeOption();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nfConsolidate)).BeginInit();
            this.nfConsolidate.SuspendLayout();
            this.npOutput.SuspendLayout();
            this.npOptionalScripts.SuspendLayout();
            this.npOutputOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPrev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.lblTitle);
            this.layoutControl.Controls.Add(this.btnSaveAsBatch);
            this.layoutControl.Controls.Add(this.nfConsolidate);
            this.layoutControl.Controls.Add(this.btnPrev);
            this.layoutControl.Controls.Add(this.btnNext);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(961, 133, 312, 437);
            this.layoutControl.OptionsView.UseParentAutoScaleFactor = true;
            this.layoutControl.Root = this.lcMain;
            this.layoutControl.Size = new System.Drawing.Size(615, 460);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Location = new System.Drawing.Point(2, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(79, 18);
            this.lblTitle.StyleController = this.layoutControl;
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "Output type";
            // 
            // btnSaveAsBatch
            // 
            this.btnSaveAsBatch.Location = new System.Drawing.Point(2, 435);
            this.btnSaveAsBatch.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveAsBatch.Name = "btnSaveAsBatch";
            this.btnSaveAsBatch.Size = new System.Drawing.Size(74, 23);
            this.btnSaveAsBatch.StyleController = this.layoutControl;
            this.btnSaveAsBatch.TabIndex = 6;
            this.btnSaveAsBatch.Text = "Save as batch";
            this.btnSaveAsBatch.ToolTip = "Save project as batch file to automate the process";
            this.btnSaveAsBatch.Click += new System.EventHandler(this.btnSaveAsBatch_Click);
            // 
            // nfConsolidate
            // 
            this.nfConsolidate.Controls.Add(this.npOutput);
            this.nfConsolidate.Controls.Add(this.npOptionalScripts);
            this.nfConsolidate.Controls.Add(this.npOutputOptions);
            this.nfConsolidate.Location = new System.Drawing.Point(2, 27);
            this.nfConsolidate.Name = "nfConsolidate";
            this.nfConsolidate.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.npOutput,
            this.npOptionalScripts,
            this.npOutputOptions});
            this.nfConsolidate.SelectedPage = this.npOutput;
            this.nfConsolidate.Size = new System.Drawing.Size(611, 404);
            this.nfConsolidate.TabIndex = 5;
            this.nfConsolidate.Text = "navigationFrame1";
            this.nfConsolidate.TransitionAnimationProperties.FrameCount = 200;
            this.nfConsolidate.SelectedPageChanged += new DevExpress.XtraBars.Navigation.SelectedPageChangedEventHandler(this.nfConsolidate_SelectedPageChanged);
            // 
            // npOutput
            // 
            this.npOutput.Caption = "npOutput";
            this.npOutput.Controls.Add(this.output);
            this.npOutput.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.npOutput.Name = "npOutput";
            this.npOutput.Size = new System.Drawing.Size(611, 404);
            // 
            // output
            // 
            this.output.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.output.Location = new System.Drawing.Point(90, 63);
            this.output.Name = "output";
            this.output.Size = new System.Drawing.Size(440, 275);
            this.output.TabIndex = 0;
            // 
            // npOptionalScripts
            // 
            this.npOptionalScripts.Caption = "npOptionalScripts";
            this.npOptionalScripts.Controls.Add(this.optionalScript);
            this.npOptionalScripts.Name = "npOptionalScripts";
            this.npOptionalScripts.Size = new System.Drawing.Size(611, 404);
            // 
            // optionalScript
            // 
            this.optionalScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionalScript.Location = new System.Drawing.Point(0, 0);
            this.optionalScript.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.optionalScript.Name = "optionalScript";
            this.optionalScript.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.optionalScript.Size = new System.Drawing.Size(611, 404);
            this.optionalScript.TabIndex = 0;
            // 
            // npOutputOptions
            // 
            this.npOutputOptions.Caption = "npOutputOptions";
            this.npOutputOptions.Controls.Add(this.outputOptions);
            this.npOutputOptions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.npOutputOptions.Name = "npOutputOptions";
            this.npOutputOptions.Size = new System.Drawing.Size(611, 404);
            // 
            // outputOptions
            // 
            this.outputOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputOptions.Location = new System.Drawing.Point(0, 0);
            this.outputOptions.Name = "outputOptions";
            this.outputOptions.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.outputOptions.Size = new System.Drawing.Size(611, 404);
            this.outputOptions.TabIndex = 0;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(467, 435);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(71, 23);
            this.btnPrev.StyleController = this.layoutControl;
            this.btnPrev.TabIndex = 4;
            this.btnPrev.Text = "< Prev";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(542, 435);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(71, 23);
            this.btnNext.StyleController = this.layoutControl;
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lcMain
            // 
            this.lcMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcMain.GroupBordersVisible = false;
            this.lcMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPrev,
            this.lciNext,
            this.lciNavigation,
            this.lciBatch,
            this.lciTitle});
            this.lcMain.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.lcMain.Location = new System.Drawing.Point(0, 0);
            this.lcMain.Name = "lcMain";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition1.Width = 78D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 100D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition3.Width = 75D;
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition4.Width = 75D;
            this.lcMain.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3,
            columnDefinition4});
            rowDefinition1.Height = 25D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 100D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition3.Height = 27D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this.lcMain.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            this.lcMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcMain.Size = new System.Drawing.Size(615, 460);
            this.lcMain.TextVisible = false;
            // 
            // lciPrev
            // 
            this.lciPrev.Control = this.btnPrev;
            this.lciPrev.Location = new System.Drawing.Point(465, 433);
            this.lciPrev.MaxSize = new System.Drawing.Size(0, 27);
            this.lciPrev.MinSize = new System.Drawing.Size(44, 26);
            this.lciPrev.Name = "lciPrev";
            this.lciPrev.OptionsTableLayoutItem.ColumnIndex = 2;
            this.lciPrev.OptionsTableLayoutItem.RowIndex = 2;
            this.lciPrev.Size = new System.Drawing.Size(75, 27);
            this.lciPrev.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciPrev.TextSize = new System.Drawing.Size(0, 0);
            this.lciPrev.TextVisible = false;
            // 
            // lciNext
            // 
            this.lciNext.Control = this.btnNext;
            this.lciNext.Location = new System.Drawing.Point(540, 433);
            this.lciNext.MaxSize = new System.Drawing.Size(0, 27);
            this.lciNext.MinSize = new System.Drawing.Size(45, 26);
            this.lciNext.Name = "lciNext";
            this.lciNext.OptionsTableLayoutItem.ColumnIndex = 3;
            this.lciNext.OptionsTableLayoutItem.RowIndex = 2;
            this.lciNext.Size = new System.Drawing.Size(75, 27);
            this.lciNext.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciNext.TextSize = new System.Drawing.Size(0, 0);
            this.lciNext.TextVisible = false;
            this.lciNext.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciNavigation
            // 
            this.lciNavigation.Control = this.nfConsolidate;
            this.lciNavigation.Location = new System.Drawing.Point(0, 25);
            this.lciNavigation.MinSize = new System.Drawing.Size(106, 26);
            this.lciNavigation.Name = "lciNavigation";
            this.lciNavigation.OptionsTableLayoutItem.ColumnSpan = 4;
            this.lciNavigation.OptionsTableLayoutItem.RowIndex = 1;
            this.lciNavigation.Size = new System.Drawing.Size(615, 408);
            this.lciNavigation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciNavigation.TextSize = new System.Drawing.Size(0, 0);
            this.lciNavigation.TextVisible = false;
            // 
            // lciBatch
            // 
            this.lciBatch.Control = this.btnSaveAsBatch;
            this.lciBatch.Location = new System.Drawing.Point(0, 433);
            this.lciBatch.MaxSize = new System.Drawing.Size(0, 27);
            this.lciBatch.MinSize = new System.Drawing.Size(79, 27);
            this.lciBatch.Name = "lciBatch";
            this.lciBatch.OptionsCustomization.AllowDrag = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.lciBatch.OptionsCustomization.AllowDrop = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.lciBatch.OptionsTableLayoutItem.RowIndex = 2;
            this.lciBatch.Size = new System.Drawing.Size(78, 27);
            this.lciBatch.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBatch.TextSize = new System.Drawing.Size(0, 0);
            this.lciBatch.TextVisible = false;
            this.lciBatch.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciTitle
            // 
            this.lciTitle.Control = this.lblTitle;
            this.lciTitle.Location = new System.Drawing.Point(0, 0);
            this.lciTitle.Name = "lciTitle";
            this.lciTitle.OptionsCustomization.AllowDrag = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.lciTitle.OptionsCustomization.AllowDrop = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.lciTitle.OptionsTableLayoutItem.ColumnSpan = 2;
            this.lciTitle.Size = new System.Drawing.Size(465, 25);
            this.lciTitle.TextSize = new System.Drawing.Size(0, 0);
            this.lciTitle.TextVisible = false;
            // 
            // outputType
            // 
            this.outputType.Location = new System.Drawing.Point(36, 75);
            this.outputType.Name = "outputType";
            this.outputType.Size = new System.Drawing.Size(498, 249);
            this.outputType.TabIndex = 0;
            // 
            // ConsolidateScripts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.layoutControl);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ConsolidateScriptsDx";
            this.Size = new System.Drawing.Size(615, 460);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nfConsolidate)).EndInit();
            this.nfConsolidate.ResumeLayout(false);
            this.npOutput.ResumeLayout(false);
            this.npOptionalScripts.ResumeLayout(false);
            this.npOutputOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPrev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTitle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraBars.Navigation.NavigationFrame nfConsolidate;
        private DevExpress.XtraBars.Navigation.NavigationPage npOutput;
        private DevExpress.XtraBars.Navigation.NavigationPage npOptionalScripts;
        private DevExpress.XtraEditors.SimpleButton btnNext;
        private DevExpress.XtraEditors.SimpleButton btnPrev;
        private DevExpress.XtraLayout.LayoutControlGroup lcMain;
        private DevExpress.XtraLayout.LayoutControlItem lciPrev;
        private DevExpress.XtraLayout.LayoutControlItem lciNext;
        private DevExpress.XtraLayout.LayoutControlItem lciNavigation;
        private SelsaRen.Build.UI.Controls.Output.OutputTypeOption output;
        private SelsaRen.Build.UI.Controls.Input.OptionalScript optionalScript;
        private SelsaRen.Build.UI.Controls.Output.OutputTypeOption outputType;
        private DevExpress.XtraBars.Navigation.NavigationPage npOutputOptions;
        private SelsaRen.Build.UI.Controls.Output.OutputOptions outputOptions;
        private DevExpress.XtraEditors.SimpleButton btnSaveAsBatch;
        private DevExpress.XtraLayout.LayoutControlItem lciBatch;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraLayout.LayoutControlItem lciTitle;
    }
}
