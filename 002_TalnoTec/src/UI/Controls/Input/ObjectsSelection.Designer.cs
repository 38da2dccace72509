namespace SelsaRen.Build.UI.Controls.Input
{
    
    public partial class ObjectsSelection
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
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.bbOpenSourceFile = new DevExpress.XtraBars.BarButtonItem();
            this.bbViewDDL = new DevExpress.XtraBars.BarButtonItem();
            this.bbUngroup = new DevExpress.XtraBars.BarButtonItem();
            this.bbGroupByObject = new DevExpress.XtraBars.BarButtonItem();
            this.bbGroupByFile = new DevExpress.XtraBars.BarButtonItem();
            this.bbExpand = new DevExpress.XtraBars.BarButtonItem();
            this.bbCollapse = new DevExpress.XtraBars.BarButtonItem();
            this.bbCheckAll = new DevExpress.XtraBars.BarButtonItem();
            this.bbUncheckAll = new DevExpress.XtraBars.BarButtonItem();
            this.bbAutoWidth = new DevExpress.XtraBars.BarButtonItem();
            this.bbFitToScreen = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.bbOptions = new DevExpress.XtraBars.BarButtonItem();
            this.gcObjects = new DevExpress.XtraGrid.GridControl();
            this.gvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSchema = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDirectory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFormat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.catalogObjectBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.catalogObjectBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.CloseButtonAffectAllTabs = false;
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.bbRefresh,
            this.bbOpenSourceFile,
            this.bbViewDDL,
            this.bbUngroup,
            this.bbGroupByObject,
            this.bbGroupByFile,
            this.bbExpand,
            this.bbCollapse,
            this.bbCheckAll,
            this.bbUncheckAll,
            this.bbOptions,
            this.bbAutoWidth,
            this.bbFitToScreen});
            this.barManager1.MaxItemId = 14;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbOpenSourceFile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbViewDDL),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUngroup, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbGroupByObject),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbGroupByFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbExpand, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbCollapse),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbCheckAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUncheckAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbAutoWidth, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbFitToScreen)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // bbRefresh
            // 
            this.bbRefresh.Caption = "barButtonItem2";
            this.bbRefresh.Id = 1;
            this.bbRefresh.Name = "bbRefresh";
            toolTipItem13.Text = "Refresh object grid";
            superToolTip13.Items.Add(toolTipItem13);
            this.bbRefresh.SuperTip = superToolTip13;
            this.bbRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbRefresh_ItemClick);
            // 
            // bbOpenSourceFile
            // 
            this.bbOpenSourceFile.Caption = "barButtonItem3";
            this.bbOpenSourceFile.Id = 2;
            this.bbOpenSourceFile.Name = "bbOpenSourceFile";
            toolTipItem14.Text = "View source file";
            superToolTip14.Items.Add(toolTipItem14);
            this.bbOpenSourceFile.SuperTip = superToolTip14;
            this.bbOpenSourceFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbOpenSourceFile_ItemClick);
            // 
            // bbViewDDL
            // 
            this.bbViewDDL.Caption = "barButtonItem2";
            this.bbViewDDL.Id = 3;
            this.bbViewDDL.Name = "bbViewDDL";
            toolTipItem15.Text = "View DDL script";
            superToolTip15.Items.Add(toolTipItem15);
            this.bbViewDDL.SuperTip = superToolTip15;
            this.bbViewDDL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbViewDDL_ItemClick);
            // 
            // bbUngroup
            // 
            this.bbUngroup.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbUngroup.Caption = "No grouping";
            this.bbUngroup.Down = true;
            this.bbUngroup.Id = 4;
            this.bbUngroup.Name = "bbUngroup";
            toolTipItem16.Text = "Clear grouping in object grid";
            superToolTip16.Items.Add(toolTipItem16);
            this.bbUngroup.SuperTip = superToolTip16;
            this.bbUngroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbGroupItems_ItemClick);
            // 
            // bbGroupByObject
            // 
            this.bbGroupByObject.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbGroupByObject.Caption = "Group by type";
            this.bbGroupByObject.Id = 5;
            this.bbGroupByObject.Name = "bbGroupByObject";
            toolTipItem17.Text = "Group database objects by SQL type";
            superToolTip17.Items.Add(toolTipItem17);
            this.bbGroupByObject.SuperTip = superToolTip17;
            this.bbGroupByObject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbGroupItems_ItemClick);
            // 
            // bbGroupByFile
            // 
            this.bbGroupByFile.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbGroupByFile.Caption = "Group by file";
            this.bbGroupByFile.Id = 6;
            this.bbGroupByFile.Name = "bbGroupByFile";
            toolTipItem18.Text = "Group database objects by file";
            superToolTip18.Items.Add(toolTipItem18);
            this.bbGroupByFile.SuperTip = superToolTip18;
            this.bbGroupByFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbGroupItems_ItemClick);
            // 
            // bbExpand
            // 
            this.bbExpand.Caption = "barButtonItem2";
            this.bbExpand.Id = 7;
            this.bbExpand.Name = "bbExpand";
            toolTipItem19.Text = "Expand all";
            superToolTip19.Items.Add(toolTipItem19);
            this.bbExpand.SuperTip = superToolTip19;
            this.bbExpand.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbExpand_ItemClick);
            // 
            // bbCollapse
            // 
            this.bbCollapse.Caption = "barButtonItem4";
            this.bbCollapse.Id = 8;
            this.bbCollapse.Name = "bbCollapse";
            toolTipItem20.Text = "Collapse all";
            superToolTip20.Items.Add(toolTipItem20);
            this.bbCollapse.SuperTip = superToolTip20;
            this.bbCollapse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbCollapse_ItemClick);
            // 
            // bbCheckAll
            // 
            this.bbCheckAll.Caption = "barButtonItem5";
            this.bbCheckAll.Id = 9;
            this.bbCheckAll.Name = "bbCheckAll";
            toolTipItem21.Text = "Check all";
            superToolTip21.Items.Add(toolTipItem21);
            this.bbCheckAll.SuperTip = superToolTip21;
            this.bbCheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbCheckAll_ItemClick);
            // 
            // bbUncheckAll
            // 
            this.bbUncheckAll.Caption = "barButtonItem6";
            this.bbUncheckAll.Id = 10;
            this.bbUncheckAll.Name = "bbUncheckAll";
            toolTipItem22.Text = "Uncheck all";
            superToolTip22.Items.Add(toolTipItem22);
            this.bbUncheckAll.SuperTip = superToolTip22;
            this.bbUncheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUncheckAll_ItemClick);
            // 
            // bbAutoWidth
            // 
            this.bbAutoWidth.Id = 12;
            this.bbAutoWidth.Name = "bbAutoWidth";
            toolTipItem1.Text = "Auto size grid columns";
            superToolTip1.Items.Add(toolTipItem1);
            this.bbAutoWidth.SuperTip = superToolTip1;
            this.bbAutoWidth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbAutoWidth_ItemClick);
            // 
            // bbFitToScreen
            // 
            this.bbFitToScreen.Id = 13;
            this.bbFitToScreen.Name = "bbFitToScreen";
            toolTipItem2.Text = "Fit grid columns to screen";
            superToolTip2.Items.Add(toolTipItem2);
            this.bbFitToScreen.SuperTip = superToolTip2;
            this.bbFitToScreen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbFitToScreen_ItemClick);
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.ScaleIcons = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlTop.Size = new System.Drawing.Size(554, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 370);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlBottom.Size = new System.Drawing.Size(554, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 341);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(554, 29);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 341);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Warnings";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // bbOptions
            // 
            this.bbOptions.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bbOptions.Caption = "Options";
            this.bbOptions.Id = 11;
            this.bbOptions.Name = "bbOptions";
            // 
            // gcObjects
            // 
            this.gcObjects.AllowRestoreSelectionAndFocusedRow = DevExpress.Utils.DefaultBoolean.True;
            this.gcObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcObjects.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcObjects.Location = new System.Drawing.Point(0, 29);
            this.gcObjects.MainView = this.gvMain;
            this.gcObjects.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcObjects.MenuManager = this.barManager1;
            this.gcObjects.Name = "gcObjects";
            this.gcObjects.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemImageEdit1,
            this.repositoryItemImageComboBox1});
            this.gcObjects.Size = new System.Drawing.Size(554, 341);
            this.gcObjects.TabIndex = 4;
            this.gcObjects.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMain});
            // 
            // gvMain
            // 
            this.gvMain.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvMain.Appearance.GroupRow.Options.UseFont = true;
            this.gvMain.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gvMain.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.gvMain.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gvMain.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gvMain.Appearance.HideSelectionRow.Options.UseImage = true;
            this.gvMain.Appearance.HideSelectionRow.Options.UseTextOptions = true;
            this.gvMain.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvMain.Appearance.SelectedRow.Options.UseBorderColor = true;
            this.gvMain.Appearance.SelectedRow.Options.UseFont = true;
            this.gvMain.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colSchema,
            this.colType,
            this.colFileName,
            this.colDirectory,
            this.colFormat});
            this.gvMain.DetailHeight = 280;
            this.gvMain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvMain.GridControl = this.gcObjects;
            this.gvMain.GroupCount = 1;
            this.gvMain.GroupFormat = "[#image]{1}{2}";
            this.gvMain.Name = "gvMain";
            this.gvMain.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvMain.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvMain.OptionsBehavior.Editable = false;
            this.gvMain.OptionsSelection.CheckBoxSelectorColumnWidth = 64;
            this.gvMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvMain.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvMain.OptionsSelection.MultiSelect = true;
            this.gvMain.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvMain.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.gvMain.OptionsSelection.UseIndicatorForSelection = false;
            this.gvMain.OptionsView.ShowDetailButtons = false;
            this.gvMain.OptionsView.ShowGroupPanel = false;
            this.gvMain.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvMain.OptionsView.ShowIndicator = false;
            this.gvMain.PaintStyleName = "Skin";
            this.gvMain.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colFormat, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvMain.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gvMain_CustomDrawGroupRow);
            this.gvMain.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvMain_CustomUnboundColumnData);
            this.gvMain.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvMain_CustomColumnDisplayText);
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 16;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.ShowInExpressionEditor = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 79;
            // 
            // colSchema
            // 
            this.colSchema.Caption = "Schema";
            this.colSchema.FieldName = "Schema";
            this.colSchema.MinWidth = 16;
            this.colSchema.Name = "colSchema";
            this.colSchema.OptionsColumn.AllowEdit = false;
            this.colSchema.OptionsColumn.ShowInExpressionEditor = false;
            this.colSchema.Visible = true;
            this.colSchema.VisibleIndex = 2;
            this.colSchema.Width = 44;
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.FieldName = "TypeText";
            this.colType.MinWidth = 16;
            this.colType.Name = "colType";
            this.colType.OptionsColumn.AllowEdit = false;
            this.colType.OptionsColumn.ShowInExpressionEditor = false;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 3;
            this.colType.Width = 90;
            // 
            // colFileName
            // 
            this.colFileName.Caption = "File name";
            this.colFileName.FieldName = "FileName";
            this.colFileName.MinWidth = 16;
            this.colFileName.Name = "colFileName";
            this.colFileName.OptionsColumn.AllowEdit = false;
            this.colFileName.OptionsColumn.ShowInExpressionEditor = false;
            this.colFileName.Visible = true;
            this.colFileName.VisibleIndex = 4;
            this.colFileName.Width = 90;
            // 
            // colDirectory
            // 
            this.colDirectory.Caption = "Folder";
            this.colDirectory.FieldName = "FileDirectory";
            this.colDirectory.MinWidth = 16;
            this.colDirectory.Name = "colDirectory";
            this.colDirectory.OptionsColumn.AllowEdit = false;
            this.colDirectory.OptionsColumn.ShowInExpressionEditor = false;
            this.colDirectory.Visible = true;
            this.colDirectory.VisibleIndex = 5;
            this.colDirectory.Width = 102;
            // 
            // colFormat
            // 
            this.colFormat.Caption = "Format";
            this.colFormat.FieldName = "colFormat";
            this.colFormat.MinWidth = 16;
            this.colFormat.Name = "colFormat";
            this.colFormat.OptionsColumn.AllowEdit = false;
            this.colFormat.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colFormat.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colFormat.OptionsColumn.AllowMove = false;
            this.colFormat.OptionsColumn.AllowShowHide = false;
            this.colFormat.OptionsColumn.AllowSize = false;
            this.colFormat.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFormat.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colFormat.Visible = true;
            this.colFormat.VisibleIndex = 5;
            this.colFormat.Width = 60;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemImageEdit1
            // 
            this.repositoryItemImageEdit1.AutoHeight = false;
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // catalogObjectBindingSource
            // 
            this.catalogObjectBindingSource.DataSource = typeof(SelsaRen.Build.Core.CatalogObject);
            // 
            // ObjectsSelectionDx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gcObjects);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ObjectsSelectionDx";
            this.Size = new System.Drawing.Size(554, 370);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.catalogObjectBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem bbRefresh;
        private DevExpress.XtraBars.BarButtonItem bbOpenSourceFile;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.GridControl gcObjects;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMain;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colSchema;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colFileName;
        private DevExpress.XtraGrid.Columns.GridColumn colDirectory;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private System.Windows.Forms.BindingSource catalogObjectBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colFormat;
        private DevExpress.XtraBars.BarButtonItem bbViewDDL;
        private DevExpress.XtraBars.BarButtonItem bbUngroup;
        private DevExpress.XtraBars.BarButtonItem bbGroupByObject;
        private DevExpress.XtraBars.BarButtonItem bbGroupByFile;
        private DevExpress.XtraBars.BarButtonItem bbExpand;
        private DevExpress.XtraBars.BarButtonItem bbCollapse;
        private DevExpress.XtraBars.BarButtonItem bbCheckAll;
        private DevExpress.XtraBars.BarButtonItem bbUncheckAll;
        private DevExpress.XtraBars.BarButtonItem bbOptions;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraBars.BarButtonItem bbAutoWidth;
        private DevExpress.XtraBars.BarButtonItem bbFitToScreen;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
    }
}
