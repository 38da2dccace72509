namespace SelsaRen.Build.UI.Controls.Input
{
    partial class Summaries
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            this.gcSummaries = new DevExpress.XtraGrid.GridControl();
            this.gvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCaption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcObjectType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcActionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmMainMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbUngroup = new DevExpress.XtraBars.BarButtonItem();
            this.bbGroupByObject = new DevExpress.XtraBars.BarButtonItem();
            this.bbGroupByAction = new DevExpress.XtraBars.BarButtonItem();
            this.bbExpand = new DevExpress.XtraBars.BarButtonItem();
            this.bbCollapse = new DevExpress.XtraBars.BarButtonItem();
            this.bbAutoSize = new DevExpress.XtraBars.BarButtonItem();
            this.bbFitToScreen = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummaries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMainMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.SuspendLayout();
            // 
            // gcSummaries
            // 
            this.gcSummaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSummaries.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcSummaries.Location = new System.Drawing.Point(0, 29);
            this.gcSummaries.MainView = this.gvMain;
            this.gcSummaries.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcSummaries.Name = "gcSummaries";
            this.gcSummaries.Size = new System.Drawing.Size(517, 338);
            this.gcSummaries.TabIndex = 4;
            this.gcSummaries.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMain});
            // 
            // gvMain
            // 
            this.gvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCaption,
            this.gcObjectType,
            this.gcActionType});
            this.gvMain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvMain.GridControl = this.gcSummaries;
            this.gvMain.GroupFormat = "[#image]{1} {2}";
            this.gvMain.Name = "gvMain";
            this.gvMain.OptionsView.ShowIndicator = false;
            this.gvMain.OptionsView.ColumnAutoWidth = false;
            this.gvMain.OptionsView.ShowColumnHeaders = false;
            this.gvMain.OptionsView.ShowDetailButtons = false;
            this.gvMain.OptionsView.ShowGroupPanel = false;
            this.gvMain.OptionsFilter.AllowFilterEditor = false;
            this.gvMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvMain.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvMain.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gvMain_CustomDrawGroupRow);
            this.gvMain.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvMain_CustomColumnDisplayText);
            // 
            // gcCaption
            // 
            this.gcCaption.Caption = "Caption";
            this.gcCaption.FieldName = "Caption";
            this.gcCaption.Name = "gcCaption";
            this.gcCaption.OptionsColumn.AllowEdit = false;
            this.gcCaption.Visible = true;
            this.gcCaption.VisibleIndex = 1;
            // 
            // gcObjectType
            // 
            this.gcObjectType.Caption = "Object type";
            this.gcObjectType.FieldName = "TopClassName";
            this.gcObjectType.Name = "gcObjectType";
            this.gcObjectType.OptionsColumn.AllowEdit = false;
            // 
            // gcActionType
            // 
            this.gcActionType.Caption = "Action ";
            this.gcActionType.FieldName = "ActionTypeText";
            this.gcActionType.Name = "gcActionType";
            this.gcActionType.OptionsColumn.AllowEdit = false;
            // 
            // bmMainMenu
            // 
            this.bmMainMenu.AllowCustomization = false;
            this.bmMainMenu.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmMainMenu.Controller = this.barAndDockingController1;
            this.bmMainMenu.DockControls.Add(this.barDockControl1);
            this.bmMainMenu.DockControls.Add(this.barDockControl2);
            this.bmMainMenu.DockControls.Add(this.barDockControl3);
            this.bmMainMenu.DockControls.Add(this.barDockControl4);
            this.bmMainMenu.Form = this;
            this.bmMainMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbUngroup,
            this.bbGroupByObject,
            this.bbGroupByAction,
            this.bbExpand,
            this.bbCollapse,
            this.bbAutoSize,
            this.bbFitToScreen});
            this.bmMainMenu.MaxItemId = 7;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUngroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbGroupByObject),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbGroupByAction),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbExpand, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbCollapse),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbAutoSize, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbFitToScreen)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // bbUngroup
            // 
            this.bbUngroup.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbUngroup.Caption = "Ungroup";
            this.bbUngroup.Down = true;
            this.bbUngroup.Id = 0;
            this.bbUngroup.Name = "bbUngroup";
            toolTipItem1.Text = "Clear grouping in action grid";
            superToolTip1.Items.Add(toolTipItem1);
            this.bbUngroup.SuperTip = superToolTip1;
            this.bbUngroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbGroupItems_ItemClick);
            // 
            // bbGroupByObject
            // 
            this.bbGroupByObject.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbGroupByObject.Caption = "Group by object";
            this.bbGroupByObject.Id = 1;
            this.bbGroupByObject.Name = "bbGroupByObject";
            toolTipItem2.Text = "Group script actions by object type";
            superToolTip2.Items.Add(toolTipItem2);
            this.bbGroupByObject.SuperTip = superToolTip2;
            this.bbGroupByObject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbGroupItems_ItemClick);
            // 
            // bbGroupByAction
            // 
            this.bbGroupByAction.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbGroupByAction.Caption = "Group by action";
            this.bbGroupByAction.Id = 2;
            this.bbGroupByAction.Name = "bbGroupByAction";
            toolTipItem3.Text = "Group script actions by action type";
            superToolTip3.Items.Add(toolTipItem3);
            this.bbGroupByAction.SuperTip = superToolTip3;
            this.bbGroupByAction.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbGroupItems_ItemClick);
            // 
            // bbExpand
            // 
            this.bbExpand.Caption = "barButtonItem4";
            this.bbExpand.Id = 3;
            this.bbExpand.Name = "bbExpand";
            toolTipItem4.Text = "Expand all";
            superToolTip4.Items.Add(toolTipItem4);
            this.bbExpand.SuperTip = superToolTip4;
            this.bbExpand.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbExpand_ItemClick);
            // 
            // bbCollapse
            // 
            this.bbCollapse.Caption = "barButtonItem5";
            this.bbCollapse.Id = 4;
            this.bbCollapse.Name = "bbCollapse";
            toolTipItem5.Text = "Collapse all\r\n";
            superToolTip5.Items.Add(toolTipItem5);
            this.bbCollapse.SuperTip = superToolTip5;
            this.bbCollapse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbCollapse_ItemClick);
            // 
            // bbAutoSize
            // 
            this.bbAutoSize.Id = 5;
            this.bbAutoSize.Name = "bbAutoSize";
            toolTipItem6.Text = "Auto size grid columns";
            superToolTip6.Items.Add(toolTipItem6);
            this.bbAutoSize.SuperTip = superToolTip6;
            this.bbAutoSize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbAutoSize_ItemClick);
            // 
            // bbFitToScreen
            // 
            this.bbFitToScreen.Id = 6;
            this.bbFitToScreen.Name = "bbFitToScreen";
            toolTipItem7.Text = "Fit grid columns to screen";
            superToolTip7.Items.Add(toolTipItem7);
            this.bbFitToScreen.SuperTip = superToolTip7;
            this.bbFitToScreen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbFitToScreen_ItemClick);
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
            this.barAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            this.barAndDockingController1.PropertiesBar.ScaleIcons = false;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Manager = this.bmMainMenu;
            this.barDockControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl1.Size = new System.Drawing.Size(517, 29);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 367);
            this.barDockControl2.Manager = this.bmMainMenu;
            this.barDockControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl2.Size = new System.Drawing.Size(517, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 29);
            this.barDockControl3.Manager = this.bmMainMenu;
            this.barDockControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl3.Size = new System.Drawing.Size(0, 338);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(517, 29);
            this.barDockControl4.Manager = this.bmMainMenu;
            this.barDockControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControl4.Size = new System.Drawing.Size(0, 338);
            // 
            // Summaries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gcSummaries);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "SummariesDx";
            this.Size = new System.Drawing.Size(517, 367);
            ((System.ComponentModel.ISupportInitialize)(this.gcSummaries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmMainMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcSummaries;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMain;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarManager bmMainMenu;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem bbUngroup;
        private DevExpress.XtraBars.BarButtonItem bbGroupByObject;
        private DevExpress.XtraBars.BarButtonItem bbGroupByAction;
        private DevExpress.XtraBars.BarButtonItem bbExpand;
        private DevExpress.XtraBars.BarButtonItem bbCollapse;
        private DevExpress.XtraGrid.Columns.GridColumn gcCaption;
        private DevExpress.XtraGrid.Columns.GridColumn gcActionType;
        private DevExpress.XtraGrid.Columns.GridColumn gcObjectType;
        private DevExpress.XtraBars.BarButtonItem bbAutoSize;
        private DevExpress.XtraBars.BarButtonItem bbFitToScreen;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
    }
}
