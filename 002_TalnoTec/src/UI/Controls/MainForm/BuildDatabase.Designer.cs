namespace SelsaRen.Build.UI.Controls.MainForm
{
    partial class BuildDatabase
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
            this.nfBuildDatabase = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this.npOutput = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.output = new SelsaRen.Build.UI.Controls.Output.OutputTypeOption();
            this.npSource = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.sourceType = new SelsaRen.Build.UI.Controls.Input.SourceType();
            this.npConnectToSql = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.serverDatasource = new SelsaRen.Common.MsSQL.UI.Controls.MsSQLConnectionControl();
            this.npDatabaseProperties = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.loadDatabaseScriptOptionsDx = new SelsaRen.Build.UI.Controls.Output.LoadDatabaseScriptOptions();
            this.npSqlObjects = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.objects = new SelsaRen.Build.UI.Controls.Input.ObjectsSelection();
            this.npSummaries = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.summaries = new SelsaRen.Build.UI.Controls.Input.DependenciesAndSummaries();
            this.npStaticData = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.staticData = new SelsaRen.Build.UI.Controls.Output.StaticDataPreview();
            this.npOptionalScripts = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.optionalScript = new SelsaRen.Build.UI.Controls.Input.OptionalScript();
            this.npOutputOptions = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.outputOptionsDx1 = new SelsaRen.Build.UI.Controls.Output.OutputOptions();
            this.btnPrev = new DevExpress.XtraEditors.SimpleButton();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciNext = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPrev = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNavigation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcSaveAsBatch = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTitle = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nfBuildDatabase)).BeginInit();
            this.nfBuildDatabase.SuspendLayout();
            this.npOutput.SuspendLayout();
            this.npSource.SuspendLayout();
            this.npConnectToSql.SuspendLayout();
            this.npDatabaseProperties.SuspendLayout();
            this.npSqlObjects.SuspendLayout();
            this.npSummaries.SuspendLayout();
            this.npStaticData.SuspendLayout();
            this.npOptionalScripts.SuspendLayout();
            this.npOutputOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPrev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcSaveAsBatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.lblTitle);
            this.layoutControl.Controls.Add(this.btnSaveAsBatch);
            this.layoutControl.Controls.Add(this.nfBuildDatabase);
            this.layoutControl.Controls.Add(this.btnPrev);
            this.layoutControl.Controls.Add(this.btnNext);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(961, 133, 312, 437);
            this.layoutControl.OptionsView.UseParentAutoScaleFactor = true;
            this.layoutControl.Root = this.layoutControlGroup;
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
            this.btnSaveAsBatch.Name = "btnSaveAsBatch";
            this.btnSaveAsBatch.Size = new System.Drawing.Size(75, 23);
            this.btnSaveAsBatch.StyleController = this.layoutControl;
            this.btnSaveAsBatch.TabIndex = 6;
            this.btnSaveAsBatch.Text = "Save as batch";
            this.btnSaveAsBatch.ToolTip = "Save project as batch file to automate the process";
            this.btnSaveAsBatch.Click += new System.EventHandler(this.btnSaveAsBatch_Click);
            // 
            // nfBuildDatabase
            // 
            this.nfBuildDatabase.Controls.Add(this.npOutput);
            this.nfBuildDatabase.Controls.Add(this.npSource);
            this.nfBuildDatabase.Controls.Add(this.npConnectToSql);
            this.nfBuildDatabase.Controls.Add(this.npDatabaseProperties);
            this.nfBuildDatabase.Controls.Add(this.npSqlObjects);
            this.nfBuildDatabase.Controls.Add(this.npSummaries);
            this.nfBuildDatabase.Controls.Add(this.npStaticData);
            this.nfBuildDatabase.Controls.Add(this.npOptionalScripts);
            this.nfBuildDatabase.Controls.Add(this.npOutputOptions);
            this.nfBuildDatabase.Location = new System.Drawing.Point(2, 27);
            this.nfBuildDatabase.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.nfBuildDatabase.Name = "nfBuildDatabase";
            this.nfBuildDatabase.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.npOutput,
            this.npSource,
            this.npConnectToSql,
            this.npDatabaseProperties,
            this.npSqlObjects,
            this.npSummaries,
            this.npStaticData,
            this.npOptionalScripts,
            this.npOutputOptions});
            this.nfBuildDatabase.SelectedPage = this.npOutput;
            this.nfBuildDatabase.Size = new System.Drawing.Size(611, 404);
            this.nfBuildDatabase.TabIndex = 5;
            this.nfBuildDatabase.Text = "navigationFrame1";
            this.nfBuildDatabase.TransitionAnimationProperties.FrameCount = 200;
            this.nfBuildDatabase.SelectedPageChanged += new DevExpress.XtraBars.Navigation.SelectedPageChangedEventHandler(this.nfBuildDatabase_SelectedPageChanged);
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
            this.output.Location = new System.Drawing.Point(96, 18);
            this.output.Name = "output";
            this.output.Size = new System.Drawing.Size(440, 365);
            this.output.TabIndex = 0;
            // 
            // npSource
            // 
            this.npSource.Caption = "npSource";
            this.npSource.Controls.Add(this.sourceType);
            this.npSource.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.npSource.Name = "npSource";
            this.npSource.Size = new System.Drawing.Size(611, 404);
            // 
            // sourceType
            // 
            this.sourceType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.sourceType.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourceType.Appearance.Options.UseFont = true;
            this.sourceType.Location = new System.Drawing.Point(36, 27);
            this.sourceType.Margin = new System.Windows.Forms.Padding(2);
            this.sourceType.Name = "sourceType";
            this.sourceType.Size = new System.Drawing.Size(536, 357);
            this.sourceType.TabIndex = 0;
            // 
            // npConnectToSql
            // 
            this.npConnectToSql.Caption = "npConnectToSql";
            this.npConnectToSql.Controls.Add(this.serverDatasource);
            this.npConnectToSql.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.npConnectToSql.Name = "npConnectToSql";
            this.npConnectToSql.Size = new System.Drawing.Size(611, 404);
            // 
            // serverDatasource
            // 
            this.serverDatasource.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.serverDatasource.AuthenticationFieldEnabled = true;
            this.serverDatasource.AzureAuthenticationEnabled = true;
            this.serverDatasource.AzureInteractiveAuthenticationEnabled = true;
            this.serverDatasource.DatabaseFieldEnabled = true;
            this.serverDatasource.IsServerOnly = true;
            this.serverDatasource.Location = new System.Drawing.Point(112, 127);
            this.serverDatasource.MvoCheck = true;
            this.serverDatasource.Name = "serverDatasource";
            this.serverDatasource.RememberPasswordVisible = false;
            this.serverDatasource.ServerFieldEnabled = true;
            this.serverDatasource.ShowBrowseLink = true;
            this.serverDatasource.ShowOptionsLink = true;
            this.serverDatasource.ShowSystemDatabases = true;
            this.serverDatasource.Size = new System.Drawing.Size(380, 161);
            this.serverDatasource.TabIndex = 0;
            this.serverDatasource.OptionsChanged += new System.Action(this.OptionChanged);
            this.serverDatasource.ServerChanged += new System.EventHandler(this.serverDatasource_ServerChanged);
            // 
            // npDatabaseProperties
            // 
            this.npDatabaseProperties.Caption = "npDatabaseProperties";
            this.npDatabaseProperties.Controls.Add(this.loadDatabaseScriptOptionsDx);
            this.npDatabaseProperties.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.npDatabaseProperties.Name = "npDatabaseProperties";
            this.npDatabaseProperties.Size = new System.Drawing.Size(611, 404);
            // 
            // loadDatabaseScriptOptionsDx
            // 
            this.loadDatabaseScriptOptionsDx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadDatabaseScriptOptionsDx.Location = new System.Drawing.Point(0, 0);
            this.loadDatabaseScriptOptionsDx.Name = "loadDatabaseScriptOptionsDx";
            this.loadDatabaseScriptOptionsDx.Size = new System.Drawing.Size(0, 0);
            this.loadDatabaseScriptOptionsDx.TabIndex = 0;
            // 
            // npSqlObjects
            // 
            this.npSqlObjects.Caption = "npSqlObjects";
            this.npSqlObjects.Controls.Add(this.objects);
            this.npSqlObjects.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.npSqlObjects.Name = "npSqlObjects";
            this.npSqlObjects.Size = new System.Drawing.Size(611, 404);
            // 
            // objects
            // 
            this.objects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objects.Location = new System.Drawing.Point(0, 0);
            this.objects.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.objects.Name = "objects";
            this.objects.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.objects.Size = new System.Drawing.Size(611, 404);
            this.objects.TabIndex = 0;
            // 
            // npSummaries
            // 
            this.npSummaries.Caption = "npSummaries";
            this.npSummaries.Controls.Add(this.summaries);
            this.npSummaries.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.npSummaries.Name = "npSummaries";
            this.npSummaries.Size = new System.Drawing.Size(611, 404);
            // 
            // summaries
            // 
            this.summaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaries.Location = new System.Drawing.Point(0, 0);
            this.summaries.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.summaries.Name = "summaries";
            this.summaries.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.summaries.Size = new System.Drawing.Size(611, 404);
            this.summaries.TabIndex = 0;
            // 
            // npStaticData
            // 
            this.npStaticData.Caption = "npStaticData";
            this.npStaticData.Controls.Add(this.staticData);
            this.npStaticData.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.npStaticData.Name = "npStaticData";
            this.npStaticData.Size = new System.Drawing.Size(611, 404);
            // 
            // staticData
            // 
            this.staticData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.staticData.Location = new System.Drawing.Point(0, 0);
            this.staticData.Margin = new System.Windows.Forms.Padding(0);
            this.staticData.Name = "staticData";
            this.staticData.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.staticData.Size = new System.Drawing.Size(611, 404);
            this.staticData.TabIndex = 0;
            // 
            // npOptionalScripts
            // 
            this.npOptionalScripts.Caption = "npOptionalScripts";
            this.npOptionalScripts.Controls.Add(this.optionalScript);
            this.npOptionalScripts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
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
            this.npOutputOptions.Controls.Add(this.outputOptionsDx1);
            this.npOutputOptions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.npOutputOptions.Name = "npOutputOptions";
            this.npOutputOptions.Size = new System.Drawing.Size(611, 404);
            // 
            // outputOptionsDx1
            // 
            this.outputOptionsDx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputOptionsDx1.Location = new System.Drawing.Point(0, 0);
            this.outputOptionsDx1.Name = "outputOptionsDx1";
            this.outputOptionsDx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.outputOptionsDx1.Size = new System.Drawing.Size(611, 404);
            this.outputOptionsDx1.TabIndex = 0;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(459, 435);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(75, 23);
            this.btnPrev.StyleController = this.layoutControl;
            this.btnPrev.TabIndex = 4;
            this.btnPrev.Text = "< Prev";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(538, 435);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.StyleController = this.layoutControl;
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.AllowCustomizeChildren = false;
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciNext,
            this.lciPrev,
            this.lciNavigation,
            this.lcSaveAsBatch,
            this.lciTitle});
            this.layoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.OptionsCustomization.AllowDrag = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.layoutControlGroup.OptionsCustomization.AllowDrop = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.layoutControlGroup.OptionsItemText.TextToControlDistance = 4;
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition1.Width = 79D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 100D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition3.Width = 79D;
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition4.Width = 79D;
            this.layoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3,
            columnDefinition4});
            rowDefinition1.Height = 25D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 100D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition3.Height = 27D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            this.layoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            this.layoutControlGroup.ShowInCustomizationForm = false;
            this.layoutControlGroup.Size = new System.Drawing.Size(615, 460);
            this.layoutControlGroup.TextVisible = false;
            // 
            // lciNext
            // 
            this.lciNext.Control = this.btnNext;
            this.lciNext.Location = new System.Drawing.Point(536, 433);
            this.lciNext.MaxSize = new System.Drawing.Size(0, 27);
            this.lciNext.MinSize = new System.Drawing.Size(45, 27);
            this.lciNext.Name = "lciNext";
            this.lciNext.OptionsTableLayoutItem.ColumnIndex = 3;
            this.lciNext.OptionsTableLayoutItem.RowIndex = 2;
            this.lciNext.Size = new System.Drawing.Size(79, 27);
            this.lciNext.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciNext.TextSize = new System.Drawing.Size(0, 0);
            this.lciNext.TextVisible = false;
            this.lciNext.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciPrev
            // 
            this.lciPrev.Control = this.btnPrev;
            this.lciPrev.Location = new System.Drawing.Point(457, 433);
            this.lciPrev.MaxSize = new System.Drawing.Size(0, 29);
            this.lciPrev.MinSize = new System.Drawing.Size(44, 29);
            this.lciPrev.Name = "lciPrev";
            this.lciPrev.OptionsTableLayoutItem.ColumnIndex = 2;
            this.lciPrev.OptionsTableLayoutItem.RowIndex = 2;
            this.lciPrev.Size = new System.Drawing.Size(79, 27);
            this.lciPrev.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciPrev.TextSize = new System.Drawing.Size(0, 0);
            this.lciPrev.TextVisible = false;
            this.lciPrev.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciNavigation
            // 
            this.lciNavigation.Control = this.nfBuildDatabase;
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
            // lcSaveAsBatch
            // 
            this.lcSaveAsBatch.Control = this.btnSaveAsBatch;
            this.lcSaveAsBatch.Location = new System.Drawing.Point(0, 433);
            this.lcSaveAsBatch.MaxSize = new System.Drawing.Size(0, 27);
            this.lcSaveAsBatch.MinSize = new System.Drawing.Size(79, 27);
            this.lcSaveAsBatch.Name = "lcSaveAsBatch";
            this.lcSaveAsBatch.OptionsTableLayoutItem.RowIndex = 2;
            this.lcSaveAsBatch.Size = new System.Drawing.Size(79, 27);
            this.lcSaveAsBatch.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcSaveAsBatch.TextSize = new System.Drawing.Size(0, 0);
            this.lcSaveAsBatch.TextVisible = false;
            this.lcSaveAsBatch.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciTitle
            // 
            this.lciTitle.Control = this.lblTitle;
            this.lciTitle.Location = new System.Drawing.Point(0, 0);
            this.lciTitle.Name = "lciTitle";
            this.lciTitle.OptionsTableLayoutItem.ColumnSpan = 2;
            this.lciTitle.Size = new System.Drawing.Size(457, 25);
            this.lciTitle.TextSize = new System.Drawing.Size(0, 0);
            this.lciTitle.TextVisible = false;
            // 
            // BuildDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.layoutControl);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "BuildDatabaseDx";
            this.Size = new System.Drawing.Size(615, 460);
            this.Load += new System.EventHandler(this.BuildDatabaseDx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nfBuildDatabase)).EndInit();
            this.nfBuildDatabase.ResumeLayout(false);
            this.npOutput.ResumeLayout(false);
            this.npSource.ResumeLayout(false);
            this.npConnectToSql.ResumeLayout(false);
            this.npDatabaseProperties.ResumeLayout(false);
            this.npSqlObjects.ResumeLayout(false);
            this.npSummaries.ResumeLayout(false);
            this.npStaticData.ResumeLayout(false);
            this.npOptionalScripts.ResumeLayout(false);
            this.npOutputOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPrev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNavigation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcSaveAsBatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTitle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraBars.Navigation.NavigationFrame nfBuildDatabase;
        private DevExpress.XtraBars.Navigation.NavigationPage npOutput;
        private DevExpress.XtraBars.Navigation.NavigationPage npSource;
        private DevExpress.XtraEditors.SimpleButton btnPrev;
        private DevExpress.XtraEditors.SimpleButton btnNext;
        private DevExpress.XtraLayout.LayoutControlItem lciNext;
        private DevExpress.XtraLayout.LayoutControlItem lciPrev;
        private DevExpress.XtraLayout.LayoutControlItem lciNavigation;
        private SelsaRen.Build.UI.Controls.Input.SourceType sourceType;
        private DevExpress.XtraBars.Navigation.NavigationPage npConnectToSql;
        private SelsaRen.Common.MsSQL.UI.Controls.MsSQLConnectionControl serverDatasource;
        private DevExpress.XtraBars.Navigation.NavigationPage npDatabaseProperties;
        private DevExpress.XtraBars.Navigation.NavigationPage npSqlObjects;
        private SelsaRen.Build.UI.Controls.Input.ObjectsSelection objects;
        private DevExpress.XtraBars.Navigation.NavigationPage npSummaries;
        private SelsaRen.Build.UI.Controls.Input.DependenciesAndSummaries summaries;
        private DevExpress.XtraBars.Navigation.NavigationPage npStaticData;
        private SelsaRen.Build.UI.Controls.Output.StaticDataPreview staticData;
        private DevExpress.XtraBars.Navigation.NavigationPage npOptionalScripts;
        private SelsaRen.Build.UI.Controls.Input.OptionalScript optionalScript;
        private DevExpress.XtraBars.Navigation.NavigationPage npOutputOptions;
        private SelsaRen.Build.UI.Controls.Output.OutputTypeOption output;
        private SelsaRen.Build.UI.Controls.Output.OutputOptions outputOptionsDx1;
        private DevExpress.XtraEditors.SimpleButton btnSaveAsBatch;
        private DevExpress.XtraLayout.LayoutControlItem lcSaveAsBatch;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraLayout.LayoutControlItem lciTitle;
        private SelsaRen.Build.UI.Controls.Output.LoadDatabaseScriptOptions loadDatabaseScriptOptionsDx;
    }
}
