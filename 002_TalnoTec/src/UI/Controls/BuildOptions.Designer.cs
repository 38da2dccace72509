namespace SelsaRen.Build.UI.Controls
{
    partial class BuildOptions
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            this.tlpBuildOptions = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitleBuild = new DevExpress.XtraEditors.LabelControl();
            this.ceStaticData = new DevExpress.XtraEditors.CheckEdit();
            this.ceIncludeTransactionHandling = new DevExpress.XtraEditors.CheckEdit();
            this.ceInvalidObjects = new DevExpress.XtraEditors.CheckEdit();
            this.ceScriptAnsiOptions = new DevExpress.XtraEditors.CheckEdit();
            this.ceScriptCollation = new DevExpress.XtraEditors.CheckEdit();
            this.ceScriptDrops = new DevExpress.XtraEditors.CheckEdit();
            this.ceScriptExtProperties = new DevExpress.XtraEditors.CheckEdit();
            this.ceScriptFilegroups = new DevExpress.XtraEditors.CheckEdit();
            this.ceScriptLoginsWithUsers = new DevExpress.XtraEditors.CheckEdit();
            this.ceScriptNames = new DevExpress.XtraEditors.CheckEdit();
            this.ceScriptPermissions = new DevExpress.XtraEditors.CheckEdit();
            this.ceScriptTriggers = new DevExpress.XtraEditors.CheckEdit();
            this.ceScriptUseForDatabases = new DevExpress.XtraEditors.CheckEdit();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.headerOptions = new SelsaRen.Build.UI.Controls.Output.HeaderOptions();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton10 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton13 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton11 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton9 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton12 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
            this.tlpBuildOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceStaticData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIncludeTransactionHandling.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceInvalidObjects.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptAnsiOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptCollation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptDrops.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptExtProperties.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptFilegroups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptLoginsWithUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptNames.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptPermissions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptTriggers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptUseForDatabases.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpBuildOptions
            // 
            this.tlpBuildOptions.ColumnCount = 13;
            this.tlpBuildOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBuildOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBuildOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBuildOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBuildOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBuildOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBuildOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBuildOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBuildOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBuildOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBuildOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBuildOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBuildOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBuildOptions.Controls.Add(this.lblTitleBuild, 0, 0);
            this.tlpBuildOptions.Controls.Add(this.ceStaticData, 0, 1);
            this.tlpBuildOptions.Controls.Add(this.ceIncludeTransactionHandling, 0, 2);
            this.tlpBuildOptions.Controls.Add(this.ceInvalidObjects, 0, 3);
            this.tlpBuildOptions.Controls.Add(this.ceScriptAnsiOptions, 0, 4);
            this.tlpBuildOptions.Controls.Add(this.ceScriptCollation, 0, 5);
            this.tlpBuildOptions.Controls.Add(this.ceScriptDrops, 0, 6);
            this.tlpBuildOptions.Controls.Add(this.ceScriptExtProperties, 0, 7);
            this.tlpBuildOptions.Controls.Add(this.ceScriptFilegroups, 0, 8);
            this.tlpBuildOptions.Controls.Add(this.ceScriptLoginsWithUsers, 0, 9);
            this.tlpBuildOptions.Controls.Add(this.ceScriptNames, 0, 10);
            this.tlpBuildOptions.Controls.Add(this.ceScriptPermissions, 0, 11);
            this.tlpBuildOptions.Controls.Add(this.ceScriptTriggers, 0, 12);
            this.tlpBuildOptions.Controls.Add(this.ceScriptUseForDatabases, 0, 13);
            this.tlpBuildOptions.Controls.Add(this.lblTitle, 0, 15);
            this.tlpBuildOptions.Controls.Add(this.headerOptions, 0, 16);
            this.tlpBuildOptions.Controls.Add(this.simpleButton6, 6, 1);
            this.tlpBuildOptions.Controls.Add(this.simpleButton10, 10, 2);
            this.tlpBuildOptions.Controls.Add(this.simpleButton13, 0, 3);
            this.tlpBuildOptions.Controls.Add(this.simpleButton5, 5, 4);
            this.tlpBuildOptions.Controls.Add(this.simpleButton11, 11, 5);
            this.tlpBuildOptions.Controls.Add(this.simpleButton1, 1, 6);
            this.tlpBuildOptions.Controls.Add(this.simpleButton9, 9, 7);
            this.tlpBuildOptions.Controls.Add(this.simpleButton3, 3, 8);
            this.tlpBuildOptions.Controls.Add(this.simpleButton7, 7, 9);
            this.tlpBuildOptions.Controls.Add(this.simpleButton2, 2, 10);
            this.tlpBuildOptions.Controls.Add(this.simpleButton4, 4, 11);
            this.tlpBuildOptions.Controls.Add(this.simpleButton12, 12, 12);
            this.tlpBuildOptions.Controls.Add(this.simpleButton8, 8, 13);
            this.tlpBuildOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBuildOptions.Location = new System.Drawing.Point(0, 0);
            this.tlpBuildOptions.Name = "tlpBuildOptions";
            this.tlpBuildOptions.RowCount = 18;
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBuildOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBuildOptions.Size = new System.Drawing.Size(444, 691);
            this.tlpBuildOptions.TabIndex = 0;
            // 
            // lblTitleBuild
            // 
            this.lblTitleBuild.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.lblTitleBuild.Appearance.Options.UseFont = true;
            this.tlpBuildOptions.SetColumnSpan(this.lblTitleBuild, 10);
            this.lblTitleBuild.Location = new System.Drawing.Point(2, 0);
            this.lblTitleBuild.Margin = new System.Windows.Forms.Padding(2, 0, 3, 0);
            this.lblTitleBuild.Name = "lblTitleBuild";
            this.lblTitleBuild.Size = new System.Drawing.Size(80, 18);
            this.lblTitleBuild.TabIndex = 16;
            this.lblTitleBuild.Text = "Build options";
            // 
            // ceStaticData
            // 
            this.ceStaticData.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpBuildOptions.SetColumnSpan(this.ceStaticData, 6);
            this.ceStaticData.Location = new System.Drawing.Point(13, 33);
            this.ceStaticData.Margin = new System.Windows.Forms.Padding(13, 3, 2, 3);
            this.ceStaticData.Name = "ceStaticData";
            this.ceStaticData.Properties.Caption = "Include static data";
            this.ceStaticData.Size = new System.Drawing.Size(108, 20);
            this.ceStaticData.TabIndex = 2;
            // 
            // ceIncludeTransactionHandling
            // 
            this.ceIncludeTransactionHandling.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpBuildOptions.SetColumnSpan(this.ceIncludeTransactionHandling, 10);
            this.ceIncludeTransactionHandling.Location = new System.Drawing.Point(13, 59);
            this.ceIncludeTransactionHandling.Margin = new System.Windows.Forms.Padding(13, 3, 2, 3);
            this.ceIncludeTransactionHandling.Name = "ceIncludeTransactionHandling";
            this.ceIncludeTransactionHandling.Properties.Caption = "Include transaction handling";
            this.ceIncludeTransactionHandling.Size = new System.Drawing.Size(154, 20);
            this.ceIncludeTransactionHandling.TabIndex = 4;
            // 
            // ceInvalidObjects
            // 
            this.ceInvalidObjects.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpBuildOptions.SetColumnSpan(this.ceInvalidObjects, 3);
            this.ceInvalidObjects.Location = new System.Drawing.Point(13, 85);
            this.ceInvalidObjects.Margin = new System.Windows.Forms.Padding(13, 3, 2, 3);
            this.ceInvalidObjects.Name = "ceInvalidObjects";
            this.ceInvalidObjects.Properties.Caption = "Invalid objects";
            this.ceInvalidObjects.Size = new System.Drawing.Size(90, 20);
            this.ceInvalidObjects.TabIndex = 4;
            // 
            // ceScriptAnsiOptions
            // 
            this.ceScriptAnsiOptions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpBuildOptions.SetColumnSpan(this.ceScriptAnsiOptions, 5);
            this.ceScriptAnsiOptions.Location = new System.Drawing.Point(13, 111);
            this.ceScriptAnsiOptions.Margin = new System.Windows.Forms.Padding(13, 3, 2, 3);
            this.ceScriptAnsiOptions.Name = "ceScriptAnsiOptions";
            this.ceScriptAnsiOptions.Properties.Caption = "Script ansi options";
            this.ceScriptAnsiOptions.Size = new System.Drawing.Size(106, 20);
            this.ceScriptAnsiOptions.TabIndex = 8;
            // 
            // ceScriptCollation
            // 
            this.ceScriptCollation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpBuildOptions.SetColumnSpan(this.ceScriptCollation, 11);
            this.ceScriptCollation.Location = new System.Drawing.Point(13, 137);
            this.ceScriptCollation.Margin = new System.Windows.Forms.Padding(13, 3, 2, 3);
            this.ceScriptCollation.Name = "ceScriptCollation";
            this.ceScriptCollation.Properties.Caption = "Script collations (tables only)";
            this.ceScriptCollation.Size = new System.Drawing.Size(156, 20);
            this.ceScriptCollation.TabIndex = 10;
            // 
            // ceScriptDrops
            // 
            this.ceScriptDrops.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ceScriptDrops.Location = new System.Drawing.Point(13, 163);
            this.ceScriptDrops.Margin = new System.Windows.Forms.Padding(13, 3, 2, 3);
            this.ceScriptDrops.Name = "ceScriptDrops";
            this.ceScriptDrops.Properties.Caption = "Script drops";
            this.ceScriptDrops.Size = new System.Drawing.Size(76, 20);
            this.ceScriptDrops.TabIndex = 12;
            // 
            // ceScriptExtProperties
            // 
            this.ceScriptExtProperties.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpBuildOptions.SetColumnSpan(this.ceScriptExtProperties, 9);
            this.ceScriptExtProperties.Location = new System.Drawing.Point(13, 189);
            this.ceScriptExtProperties.Margin = new System.Windows.Forms.Padding(13, 3, 2, 3);
            this.ceScriptExtProperties.Name = "ceScriptExtProperties";
            this.ceScriptExtProperties.Properties.Caption = "Script extended properties";
            this.ceScriptExtProperties.Size = new System.Drawing.Size(147, 20);
            this.ceScriptExtProperties.TabIndex = 1;
            // 
            // ceScriptFilegroups
            // 
            this.ceScriptFilegroups.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpBuildOptions.SetColumnSpan(this.ceScriptFilegroups, 3);
            this.ceScriptFilegroups.Location = new System.Drawing.Point(13, 215);
            this.ceScriptFilegroups.Margin = new System.Windows.Forms.Padding(13, 3, 2, 3);
            this.ceScriptFilegroups.Name = "ceScriptFilegroups";
            this.ceScriptFilegroups.Properties.Caption = "Script filegroups";
            this.ceScriptFilegroups.Size = new System.Drawing.Size(96, 20);
            this.ceScriptFilegroups.TabIndex = 3;
            // 
            // ceScriptLoginsWithUsers
            // 
            this.ceScriptLoginsWithUsers.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpBuildOptions.SetColumnSpan(this.ceScriptLoginsWithUsers, 7);
            this.ceScriptLoginsWithUsers.Location = new System.Drawing.Point(13, 241);
            this.ceScriptLoginsWithUsers.Margin = new System.Windows.Forms.Padding(13, 3, 2, 3);
            this.ceScriptLoginsWithUsers.Name = "ceScriptLoginsWithUsers";
            this.ceScriptLoginsWithUsers.Properties.Caption = "Script logins with users";
            this.ceScriptLoginsWithUsers.Size = new System.Drawing.Size(128, 20);
            this.ceScriptLoginsWithUsers.TabIndex = 5;
            // 
            // ceScriptNames
            // 
            this.ceScriptNames.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpBuildOptions.SetColumnSpan(this.ceScriptNames, 2);
            this.ceScriptNames.Location = new System.Drawing.Point(13, 267);
            this.ceScriptNames.Margin = new System.Windows.Forms.Padding(13, 3, 2, 3);
            this.ceScriptNames.Name = "ceScriptNames";
            this.ceScriptNames.Properties.Caption = "Script names";
            this.ceScriptNames.Size = new System.Drawing.Size(80, 20);
            this.ceScriptNames.TabIndex = 7;
            // 
            // ceScriptPermissions
            // 
            this.ceScriptPermissions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpBuildOptions.SetColumnSpan(this.ceScriptPermissions, 4);
            this.ceScriptPermissions.Location = new System.Drawing.Point(13, 293);
            this.ceScriptPermissions.Margin = new System.Windows.Forms.Padding(13, 3, 2, 3);
            this.ceScriptPermissions.Name = "ceScriptPermissions";
            this.ceScriptPermissions.Properties.Caption = "Script permissions";
            this.ceScriptPermissions.Size = new System.Drawing.Size(104, 20);
            this.ceScriptPermissions.TabIndex = 9;
            // 
            // ceScriptTriggers
            // 
            this.ceScriptTriggers.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpBuildOptions.SetColumnSpan(this.ceScriptTriggers, 12);
            this.ceScriptTriggers.Location = new System.Drawing.Point(13, 319);
            this.ceScriptTriggers.Margin = new System.Windows.Forms.Padding(13, 3, 2, 3);
            this.ceScriptTriggers.Name = "ceScriptTriggers";
            this.ceScriptTriggers.Properties.Caption = "Script triggers with parent table or view";
            this.ceScriptTriggers.Size = new System.Drawing.Size(209, 20);
            this.ceScriptTriggers.TabIndex = 11;
            // 
            // ceScriptUseForDatabases
            // 
            this.ceScriptUseForDatabases.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpBuildOptions.SetColumnSpan(this.ceScriptUseForDatabases, 8);
            this.ceScriptUseForDatabases.Location = new System.Drawing.Point(13, 345);
            this.ceScriptUseForDatabases.Margin = new System.Windows.Forms.Padding(13, 3, 2, 3);
            this.ceScriptUseForDatabases.Name = "ceScriptUseForDatabases";
            this.ceScriptUseForDatabases.Properties.Caption = "Script USE for databases";
            this.ceScriptUseForDatabases.Size = new System.Drawing.Size(138, 20);
            this.ceScriptUseForDatabases.TabIndex = 13;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.lblTitle.Appearance.Options.UseFont = true;
            this.tlpBuildOptions.SetColumnSpan(this.lblTitle, 10);
            this.lblTitle.Location = new System.Drawing.Point(2, 394);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 20, 3, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(163, 18);
            this.lblTitle.TabIndex = 15;
            this.lblTitle.Text = "Optional output elements";
            // 
            // headerOptions
            // 
            this.headerOptions.Author = false;
            this.headerOptions.AuthorText = "";
            this.tlpBuildOptions.SetColumnSpan(this.headerOptions, 13);
            this.headerOptions.Comments = false;
            this.headerOptions.DateTime = false;
            this.headerOptions.Header = false;
            this.headerOptions.Legal = false;
            this.headerOptions.LegalText = "";
            this.headerOptions.Location = new System.Drawing.Point(10, 423);
            this.headerOptions.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.headerOptions.Name = "headerOptions";
            this.headerOptions.PrintStatements = false;
            this.headerOptions.Size = new System.Drawing.Size(265, 153);
            this.headerOptions.TabIndex = 14;
            // 
            // simpleButton6
            // 
            this.simpleButton6.AllowFocus = false;
            this.simpleButton6.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.tlpBuildOptions.SetColumnSpan(this.simpleButton6, 7);
            this.simpleButton6.Location = new System.Drawing.Point(123, 33);
            this.simpleButton6.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton6.Size = new System.Drawing.Size(15, 19);
            toolTipTitleItem1.Text = SelsaRen.Build.Properties.GuiStrings.InsertStaticData;
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = SelsaRen.Build.Properties.Tooltips.InsertStaticData;
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.simpleButton6.SuperTip = superToolTip1;
            this.simpleButton6.TabIndex = 21;
            // 
            // simpleButton10
            // 
            this.simpleButton10.AllowFocus = false;
            this.simpleButton10.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.tlpBuildOptions.SetColumnSpan(this.simpleButton10, 3);
            this.simpleButton10.Location = new System.Drawing.Point(169, 59);
            this.simpleButton10.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.simpleButton10.Name = "simpleButton10";
            this.simpleButton10.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton10.Size = new System.Drawing.Size(15, 19);
            toolTipTitleItem2.Text = SelsaRen.Build.Properties.GuiStrings.IncludeTransactionHandling;
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = SelsaRen.Build.Properties.Tooltips.IncludeTransactionHandling;
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.simpleButton10.SuperTip = superToolTip2;
            this.simpleButton10.TabIndex = 26;
            // 
            // simpleButton13
            // 
            this.simpleButton13.AllowFocus = false;
            this.simpleButton13.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.tlpBuildOptions.SetColumnSpan(this.simpleButton13, 1);
            this.simpleButton13.Location = new System.Drawing.Point(111, 85);
            this.simpleButton13.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.simpleButton13.Name = "simpleButton13";
            this.simpleButton13.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton13.Size = new System.Drawing.Size(15, 19);
            toolTipTitleItem3.Text = SelsaRen.Build.Properties.GuiStrings.InvalidObjects;
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = SelsaRen.Build.Properties.Tooltips.InvalidObjects;
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.simpleButton13.SuperTip = superToolTip3;
            this.simpleButton13.TabIndex = 29;
            // 
            // simpleButton5
            // 
            this.simpleButton5.AllowFocus = false;
            this.simpleButton5.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.tlpBuildOptions.SetColumnSpan(this.simpleButton5, 8);
            this.simpleButton5.Location = new System.Drawing.Point(121, 111);
            this.simpleButton5.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton5.Size = new System.Drawing.Size(15, 19);
            toolTipTitleItem4.Text = SelsaRen.Build.Properties.GuiStrings.ScriptAnsi;
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = SelsaRen.Build.Properties.Tooltips.ScriptAnsi;
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.simpleButton5.SuperTip = superToolTip4;
            this.simpleButton5.TabIndex = 22;
            // 
            // simpleButton11
            // 
            this.simpleButton11.AllowFocus = false;
            this.simpleButton11.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.tlpBuildOptions.SetColumnSpan(this.simpleButton11, 2);
            this.simpleButton11.Location = new System.Drawing.Point(187, 137);
            this.simpleButton11.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.simpleButton11.Name = "simpleButton11";
            this.simpleButton11.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton11.Size = new System.Drawing.Size(15, 19);
            toolTipTitleItem5.Text = SelsaRen.Build.Properties.GuiStrings.ScriptCollations;
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = SelsaRen.Build.Properties.Tooltips.ScriptCollations;
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.simpleButton11.SuperTip = superToolTip5;
            this.simpleButton11.TabIndex = 27;
            // 
            // simpleButton1
            // 
            this.simpleButton1.AllowFocus = false;
            this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.tlpBuildOptions.SetColumnSpan(this.simpleButton1, 12);
            this.simpleButton1.Location = new System.Drawing.Point(91, 163);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton1.Size = new System.Drawing.Size(15, 19);
            toolTipTitleItem6.Text = SelsaRen.Build.Properties.GuiStrings.ScriptDrops;
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = SelsaRen.Build.Properties.Tooltips.ScriptDrops;
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.simpleButton1.SuperTip = superToolTip6;
            this.simpleButton1.TabIndex = 17;
            // 
            // simpleButton9
            // 
            this.simpleButton9.AllowFocus = false;
            this.simpleButton9.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.tlpBuildOptions.SetColumnSpan(this.simpleButton9, 4);
            this.simpleButton9.Location = new System.Drawing.Point(162, 189);
            this.simpleButton9.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.simpleButton9.Name = "simpleButton9";
            this.simpleButton9.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton9.Size = new System.Drawing.Size(15, 19);
            toolTipTitleItem7.Text = SelsaRen.Build.Properties.GuiStrings.ScriptExtendedProperties;
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = SelsaRen.Build.Properties.Tooltips.ScriptExtendedProperties;
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.simpleButton9.SuperTip = superToolTip7;
            this.simpleButton9.TabIndex = 25;
            // 
            // simpleButton3
            // 
            this.simpleButton3.AllowFocus = false;
            this.simpleButton3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.tlpBuildOptions.SetColumnSpan(this.simpleButton3, 10);
            this.simpleButton3.Location = new System.Drawing.Point(111, 215);
            this.simpleButton3.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton3.Size = new System.Drawing.Size(15, 19);
            toolTipTitleItem8.Text = SelsaRen.Build.Properties.GuiStrings.ScriptFilegroups;
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = SelsaRen.Build.Properties.Tooltips.ScriptFilegroups;
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.simpleButton3.SuperTip = superToolTip8;
            this.simpleButton3.TabIndex = 19;
            // 
            // simpleButton7
            // 
            this.simpleButton7.AllowFocus = false;
            this.simpleButton7.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.tlpBuildOptions.SetColumnSpan(this.simpleButton7, 6);
            this.simpleButton7.Location = new System.Drawing.Point(143, 241);
            this.simpleButton7.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton7.Size = new System.Drawing.Size(15, 19);
            toolTipTitleItem9.Text = SelsaRen.Build.Properties.GuiStrings.ScriptLogins;
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = SelsaRen.Build.Properties.Tooltips.ScriptLogins;
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.simpleButton7.SuperTip = superToolTip9;
            this.simpleButton7.TabIndex = 23;
            // 
            // simpleButton2
            // 
            this.simpleButton2.AllowFocus = false;
            this.simpleButton2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.tlpBuildOptions.SetColumnSpan(this.simpleButton2, 11);
            this.simpleButton2.Location = new System.Drawing.Point(95, 267);
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton2.Size = new System.Drawing.Size(15, 19);
            toolTipTitleItem10.Text = SelsaRen.Build.Properties.GuiStrings.ScriptNames;
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = SelsaRen.Build.Properties.Tooltips.ScriptNames;
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.simpleButton2.SuperTip = superToolTip10;
            this.simpleButton2.TabIndex = 18;
            // 
            // simpleButton4
            // 
            this.simpleButton4.AllowFocus = false;
            this.simpleButton4.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.tlpBuildOptions.SetColumnSpan(this.simpleButton4, 9);
            this.simpleButton4.Location = new System.Drawing.Point(119, 293);
            this.simpleButton4.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton4.Size = new System.Drawing.Size(15, 19);
            toolTipTitleItem11.Text = SelsaRen.Build.Properties.GuiStrings.ScriptPermissions;
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = SelsaRen.Build.Properties.Tooltips.ScriptPermissions;
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.simpleButton4.SuperTip = superToolTip11;
            this.simpleButton4.TabIndex = 20;
            // 
            // simpleButton12
            // 
            this.simpleButton12.AllowFocus = false;
            this.simpleButton12.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.simpleButton12.Location = new System.Drawing.Point(224, 319);
            this.simpleButton12.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.simpleButton12.Name = "simpleButton12";
            this.simpleButton12.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton12.Size = new System.Drawing.Size(15, 19);
            toolTipTitleItem12.Text = SelsaRen.Build.Properties.GuiStrings.ScriptTriggers;
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = SelsaRen.Build.Properties.Tooltips.ScriptTriggers;
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip12.Items.Add(toolTipItem12);
            this.simpleButton12.SuperTip = superToolTip12;
            this.simpleButton12.TabIndex = 28;
            // 
            // simpleButton8
            // 
            this.simpleButton8.AllowFocus = false;
            this.simpleButton8.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.tlpBuildOptions.SetColumnSpan(this.simpleButton8, 5);
            this.simpleButton8.Location = new System.Drawing.Point(153, 345);
            this.simpleButton8.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton8.Size = new System.Drawing.Size(15, 19);
            toolTipTitleItem13.Text = SelsaRen.Build.Properties.GuiStrings.ScriptUse;
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = SelsaRen.Build.Properties.Tooltips.ScriptUse;
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip13.Items.Add(toolTipItem13);
            this.simpleButton8.SuperTip = superToolTip13;
            this.simpleButton8.TabIndex = 24;
            // 
            // BuildOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpBuildOptions);
            this.Name = "BuildOptions";
            this.Size = new System.Drawing.Size(444, 691);
            this.tlpBuildOptions.ResumeLayout(false);
            this.tlpBuildOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceStaticData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIncludeTransactionHandling.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceInvalidObjects.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptAnsiOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptCollation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptDrops.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptExtProperties.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptFilegroups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptLoginsWithUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptNames.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptPermissions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptTriggers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScriptUseForDatabases.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBuildOptions;
        private DevExpress.XtraEditors.CheckEdit ceScriptExtProperties;
        private DevExpress.XtraEditors.CheckEdit ceStaticData;
        private DevExpress.XtraEditors.CheckEdit ceScriptFilegroups;
        private DevExpress.XtraEditors.CheckEdit ceIncludeTransactionHandling;
        private DevExpress.XtraEditors.CheckEdit ceInvalidObjects;
        private DevExpress.XtraEditors.CheckEdit ceScriptLoginsWithUsers;
        private DevExpress.XtraEditors.CheckEdit ceScriptNames;
        private DevExpress.XtraEditors.CheckEdit ceScriptAnsiOptions;
        private DevExpress.XtraEditors.CheckEdit ceScriptPermissions;
        private DevExpress.XtraEditors.CheckEdit ceScriptCollation;
        private DevExpress.XtraEditors.CheckEdit ceScriptTriggers;
        private DevExpress.XtraEditors.CheckEdit ceScriptDrops;
        private DevExpress.XtraEditors.CheckEdit ceScriptUseForDatabases;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private Output.HeaderOptions headerOptions;
        private DevExpress.XtraEditors.LabelControl lblTitleBuild;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private DevExpress.XtraEditors.SimpleButton simpleButton11;
        private DevExpress.XtraEditors.SimpleButton simpleButton12;
        private DevExpress.XtraEditors.SimpleButton simpleButton13;
    }
}
