namespace SelsaRen.Build.UI.Forms
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTipExcluded = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemExcluded = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipOpen = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemOpen = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipRecent = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemRecent = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipSave = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemSave = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipBuild = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemBuild = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipUpdate = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemUpdate = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipConsolidate = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemConsolidate = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipExport = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemExport = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipOptions = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemOptions = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipChecked = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemChecked = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lblExcludedObjects = new DevExpress.XtraBars.BarStaticItem();
            this.Home = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgProject = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.bbOpenProject = new DevExpress.XtraBars.BarButtonItem();
            this.bbRecentProjects = new DevExpress.XtraBars.BarButtonItem();
            this.pmRecentProjects = new DevExpress.XtraBars.PopupMenu();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bbSave = new DevExpress.XtraBars.BarButtonItem();
            this.pmSaveProject = new DevExpress.XtraBars.PopupMenu();
            this.bbSaveAsProject = new DevExpress.XtraBars.BarButtonItem();
            this.bbSaveAsBatch = new DevExpress.XtraBars.BarButtonItem();
            this.bbBuildDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.bbUpdateDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.bbConsolidateScripts = new DevExpress.XtraBars.BarButtonItem();
            this.bbExportDataSource = new DevExpress.XtraBars.BarButtonItem();
            this.bbOptions = new DevExpress.XtraBars.BarButtonItem();
            this.lblServer = new DevExpress.XtraBars.BarStaticItem();
            this.bbMinimizeRibbon = new DevExpress.XtraBars.BarButtonItem();
            this.lblDatabase = new DevExpress.XtraBars.BarStaticItem();
            this.lblCheckedObjects = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonMiniToolbar1 = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar();
            this.pmRibbon = new DevExpress.XtraBars.PopupMenu();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.rpgDatabase = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgScript = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgDataSource = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pmRecentProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSaveProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmRibbon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblExcludedObjects
            // 
            this.lblExcludedObjects.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.lblExcludedObjects.Caption = "Excluded: 0";
            this.lblExcludedObjects.Id = 61;
            this.lblExcludedObjects.Name = "lblExcludedObjects";
            this.lblExcludedObjects.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            toolTipItemExcluded.Text = "Excluded: 0";
            superToolTipExcluded.Items.Add(toolTipItemExcluded);
            this.lblExcludedObjects.SuperTip = superToolTipExcluded;
            // 
            // Home
            // 
            this.Home.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgProject,
            this.rpgDatabase,
            this.rpgScript,
            this.rpgDataSource,
            this.rpgTools});
            this.Home.Name = "Home";
            this.Home.Text = "Home";
            // 
            // rpgProject
            // 
            this.rpgProject.ItemLinks.Add(this.bbOpenProject);
            this.rpgProject.ItemLinks.Add(this.bbRecentProjects);
            this.rpgProject.ItemLinks.Add(this.bbSave);
            this.rpgProject.Name = "rpgProject";
            this.rpgProject.ShowCaptionButton = false;
            this.rpgProject.Text = "Projects";
            // 
            // bbOpenProject
            // 
            this.bbOpenProject.Caption = "Open";
            this.bbOpenProject.Id = 1;
            this.bbOpenProject.Name = "bbOpenProject";
            toolTipItemOpen.Text = "Open an existing project";
            superToolTipOpen.Items.Add(toolTipItemOpen);
            this.bbOpenProject.SuperTip = superToolTipOpen;
            // 
            // bbRecentProjects
            // 
            this.bbRecentProjects.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbRecentProjects.Caption = "Recent";
            this.bbRecentProjects.DropDownControl = this.pmRecentProjects;
            this.bbRecentProjects.Id = 2;
            this.bbRecentProjects.Name = "bbRecentProjects";
            toolTipItemRecent.Text = "Recent projects\r\n";
            superToolTipRecent.Items.Add(toolTipItemRecent);
            this.bbRecentProjects.SuperTip = superToolTipRecent;
            // 
            // pmRecentProjects
            // 
            this.pmRecentProjects.Name = "pmRecentProjects";
            this.pmRecentProjects.Ribbon = this.ribbon;
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.bbOpenProject,
            this.bbRecentProjects,
            this.bbSave,
            this.bbSaveAsProject,
            this.bbSaveAsBatch,
            this.bbBuildDatabase,
            this.bbUpdateDatabase,
            this.bbConsolidateScripts,
            this.bbExportDataSource,
            this.bbOptions,
            this.lblServer,
            this.bbMinimizeRibbon,
            this.lblDatabase,
            this.lblCheckedObjects,
            this.lblExcludedObjects});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 74;
            this.ribbon.MiniToolbars.Add(this.ribbonMiniToolbar1);
            this.ribbon.Name = "rcMainForm";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.Home});
            this.ribbon.SetPopupContextMenu(this.ribbon, this.pmRibbon);
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowQatLocationSelector = false;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(698, 143);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // bbSave
            // 
            this.bbSave.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbSave.Caption = "Save";
            this.bbSave.DropDownControl = this.pmSaveProject;
            this.bbSave.Id = 3;
            this.bbSave.Name = "bbSave";
            this.bbSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            toolTipItemSave.Text = "Save current project";
            superToolTipSave.Items.Add(toolTipItemSave);
            this.bbSave.SuperTip = superToolTipSave;
            // 
            // pmSaveProject
            // 
            this.pmSaveProject.ItemLinks.Add(this.bbSaveAsProject);
            this.pmSaveProject.ItemLinks.Add(this.bbSaveAsBatch);
            this.pmSaveProject.Name = "pmSaveProject";
            this.pmSaveProject.Ribbon = this.ribbon;
            // 
            // bbSaveAsProject
            // 
            this.bbSaveAsProject.Caption = "Save as";
            this.bbSaveAsProject.Id = 18;
            this.bbSaveAsProject.Name = "bbSaveAsProject";
            // 
            // bbSaveAsBatch
            // 
            this.bbSaveAsBatch.Caption = "Save as batch";
            this.bbSaveAsBatch.Id = 21;
            this.bbSaveAsBatch.Name = "bbSaveAsBatch";
            this.bbSaveAsBatch.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbSaveAsBatch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbSaveAsBatch_ItemClick);
            // 
            // bbBuildDatabase
            // 
            this.bbBuildDatabase.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbBuildDatabase.Caption = "Build";
            this.bbBuildDatabase.Id = 4;
            this.bbBuildDatabase.Name = "bbBuildDatabase";
            toolTipItemBuild.Text = "Build new database";
            superToolTipBuild.Items.Add(toolTipItemBuild);
            this.bbBuildDatabase.SuperTip = superToolTipBuild;
            this.bbBuildDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbBuildDatabase_ItemClick);
            // 
            // bbUpdateDatabase
            // 
            this.bbUpdateDatabase.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbUpdateDatabase.Caption = "Update";
            this.bbUpdateDatabase.Id = 5;
            this.bbUpdateDatabase.Name = "bbUpdateDatabase";
            toolTipItemUpdate.Text = "Update existing database\r\n";
            superToolTipUpdate.Items.Add(toolTipItemUpdate);
            this.bbUpdateDatabase.SuperTip = superToolTipUpdate;
            this.bbUpdateDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUpdateDatabase_ItemClick);
            // 
            // bbConsolidateScripts
            // 
            this.bbConsolidateScripts.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbConsolidateScripts.Caption = "Consolidate";
            this.bbConsolidateScripts.Id = 6;
            this.bbConsolidateScripts.Name = "bbConsolidateScripts";
            toolTipItemConsolidate.Text = "Consolidate scripts";
            superToolTipConsolidate.Items.Add(toolTipItemConsolidate);
            this.bbConsolidateScripts.SuperTip = superToolTipConsolidate;
            this.bbConsolidateScripts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbConsolidateScripts_ItemClick);
            // 
            // bbExportDataSource
            // 
            this.bbExportDataSource.Caption = "    Export                 ";
            this.bbExportDataSource.Id = 7;
            this.bbExportDataSource.Name = "bbExportDataSource";
            toolTipItemExport.Text = "Export data source";
            superToolTipExport.Items.Add(toolTipItemExport);
            this.bbExportDataSource.SuperTip = superToolTipExport;
            this.bbExportDataSource.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbExportDataSource_ItemClick);
            // 
            // bbOptions
            // 
            this.bbOptions.Caption = "Options";
            this.bbOptions.Id = 8;
            this.bbOptions.Name = "bbOptions";
            toolTipItemOptions.Text = "Edit application options";
            superToolTipOptions.Items.Add(toolTipItemOptions);
            this.bbOptions.SuperTip = superToolTipOptions;
            this.bbOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbOptions_ItemClick);
            // 
            // lblServer
            // 
            this.lblServer.Caption = "<Server>";
            this.lblServer.Id = 30;
            this.lblServer.Name = "lblServer";
            // 
            // bbMinimizeRibbon
            // 
            this.bbMinimizeRibbon.Caption = "Minimize ribbon";
            this.bbMinimizeRibbon.Id = 48;
            this.bbMinimizeRibbon.Name = "bbMinimizeRibbon";
            this.bbMinimizeRibbon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbMinimizeRibbon_ItemClick);
            // 
            // lblDatabase
            // 
            this.lblDatabase.Caption = "<Database>";
            this.lblDatabase.Id = 58;
            this.lblDatabase.Name = "lblDatabase";
            // 
            // lblCheckedObjects
            // 
            this.lblCheckedObjects.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.lblCheckedObjects.Caption = "Checked: 0";
            this.lblCheckedObjects.Id = 60;
            this.lblCheckedObjects.Name = "lblCheckedObjects";
            toolTipItemChecked.Text = "Number of checked objects which will be used for building a database";
            superToolTipChecked.Items.Add(toolTipItemChecked);
            this.lblCheckedObjects.SuperTip = superToolTipChecked;
            // 
            // pmRibbon
            // 
            this.pmRibbon.ItemLinks.Add(this.bbMinimizeRibbon);
            this.pmRibbon.Name = "pmRibbon";
            this.pmRibbon.Ribbon = this.ribbon;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.lblServer);
            this.ribbonStatusBar.ItemLinks.Add(this.lblDatabase);
            this.ribbonStatusBar.ItemLinks.Add(this.lblCheckedObjects);
            this.ribbonStatusBar.ItemLinks.Add(this.lblExcludedObjects);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 698);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(698, 31);
            // 
            // rpgDatabase
            // 
            this.rpgDatabase.ItemLinks.Add(this.bbBuildDatabase);
            this.rpgDatabase.ItemLinks.Add(this.bbUpdateDatabase);
            this.rpgDatabase.Name = "rpgDatabase";
            this.rpgDatabase.ShowCaptionButton = false;
            this.rpgDatabase.Text = "Database";
            // 
            // rpgScript
            // 
            this.rpgScript.ItemLinks.Add(this.bbConsolidateScripts);
            this.rpgScript.Name = "rpgScript";
            this.rpgScript.ShowCaptionButton = false;
            this.rpgScript.Text = "Script";
            // 
            // rpgDataSource
            // 
            this.rpgDataSource.AllowTextClipping = false;
            this.rpgDataSource.ItemLinks.Add(this.bbExportDataSource);
            this.rpgDataSource.Name = "rpgDataSource";
            this.rpgDataSource.ShowCaptionButton = false;
            this.rpgDataSource.Text = "Data source";
            // 
            // rpgTools
            // 
            this.rpgTools.ItemLinks.Add(this.bbOptions);
            this.rpgTools.Name = "rpgTools";
            this.rpgTools.ShowCaptionButton = false;
            this.rpgTools.Text = "Tools";
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 143);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(10);
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Size = new System.Drawing.Size(698, 555);
            this.tlpMain.TabIndex = 2;
            // 
            // MainFormDx
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.True;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(698, 729);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(684, 730);
            this.Name = "MainFormDx";
            this.Ribbon = this.ribbon;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "SelsaRen Build";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormDx_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pmRecentProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSaveProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmRibbon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPage Home;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgProject;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.BarButtonItem bbOpenProject;
        private DevExpress.XtraBars.BarButtonItem bbRecentProjects;
        private DevExpress.XtraBars.BarButtonItem bbSave;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDatabase;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgScript;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDataSource;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgTools;
        private DevExpress.XtraBars.BarButtonItem bbBuildDatabase;
        private DevExpress.XtraBars.BarButtonItem bbUpdateDatabase;
        private DevExpress.XtraBars.BarButtonItem bbConsolidateScripts;
        private DevExpress.XtraBars.BarButtonItem bbExportDataSource;
        private DevExpress.XtraBars.BarButtonItem bbOptions;
        private DevExpress.XtraBars.BarButtonItem bbSaveAsProject;
        private DevExpress.XtraBars.BarButtonItem bbSaveAsBatch;
        private DevExpress.XtraBars.PopupMenu pmSaveProject;
        private DevExpress.XtraBars.BarStaticItem lblServer;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private DevExpress.XtraBars.PopupMenu pmRibbon;
        private DevExpress.XtraBars.BarButtonItem bbMinimizeRibbon;
        private DevExpress.XtraBars.PopupMenu pmRecentProjects;
        private DevExpress.XtraBars.BarStaticItem lblDatabase;
        private DevExpress.XtraBars.BarStaticItem lblCheckedObjects;
        private DevExpress.XtraBars.BarStaticItem lblExcludedObjects;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar ribbonMiniToolbar1;
    }
}
