namespace SelsaRen.Build.UI.Controls.Input
{
	partial class Dependencies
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
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
			this.tlDependencies = new DevExpress.XtraTreeList.TreeList();
			this.colObjects = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar = new DevExpress.XtraBars.Bar();
			this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
			this.bbExpandAll = new DevExpress.XtraBars.BarButtonItem();
			this.bbCollapseAll = new DevExpress.XtraBars.BarButtonItem();
			this.bbAutoSize = new DevExpress.XtraBars.BarButtonItem();
			this.bbFitToScreen = new DevExpress.XtraBars.BarButtonItem();
			this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.tlDependencies)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
			this.SuspendLayout();
			// 
			// tlDependencies
			// 
			this.tlDependencies.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colObjects});
			this.tlDependencies.DataSource = null;
			this.tlDependencies.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlDependencies.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
			this.tlDependencies.Location = new System.Drawing.Point(0, 29);
			this.tlDependencies.Name = "tlDependencies";
			this.tlDependencies.OptionsCustomization.AllowBandMoving = false;
			this.tlDependencies.OptionsCustomization.AllowColumnMoving = false;
			this.tlDependencies.OptionsCustomization.AllowColumnResizing = false;
			this.tlDependencies.OptionsCustomization.AllowQuickHideColumns = false;
			this.tlDependencies.OptionsCustomization.ShowBandsInCustomizationForm = false;
			this.tlDependencies.OptionsMenu.EnableColumnMenu = false;
			this.tlDependencies.OptionsMenu.EnableFooterMenu = false;
			this.tlDependencies.OptionsMenu.ShowAutoFilterRowItem = false;
			this.tlDependencies.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.tlDependencies.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.CellFocus;
			this.tlDependencies.OptionsView.ShowColumns = false;
			this.tlDependencies.OptionsView.ShowHorzLines = false;
			this.tlDependencies.OptionsView.ShowIndicator = false;
			this.tlDependencies.OptionsView.ShowVertLines = false;
			this.tlDependencies.Size = new System.Drawing.Size(573, 261);
			this.tlDependencies.TabIndex = 1;
			this.tlDependencies.TreeLevelWidth = 15;
			this.tlDependencies.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Tabbed;
			// 
			// colObjects
			// 
			this.colObjects.Caption = "Objects";
			this.colObjects.FieldName = "Objects";
			this.colObjects.Name = "colObjects";
			this.colObjects.OptionsColumn.AllowEdit = false;
			this.colObjects.OptionsColumn.ShowInExpressionEditor = false;
			this.colObjects.Visible = true;
			this.colObjects.VisibleIndex = 0;
			// 
			// barManager1
			// 
			this.barManager1.AllowCustomization = false;
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar});
			this.barManager1.Controller = this.barAndDockingController1;
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItem1,
            this.bbExpandAll,
            this.bbCollapseAll,
            this.bbAutoSize,
            this.bbFitToScreen});
			this.barManager1.MaxItemId = 6;
			this.barManager1.ShowShortcutInScreenTips = false;
			// 
			// bar
			// 
			this.bar.BarName = "Tools";
			this.bar.DockCol = 0;
			this.bar.DockRow = 0;
			this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbExpandAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbCollapseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbAutoSize, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbFitToScreen)});
			this.bar.OptionsBar.AllowQuickCustomization = false;
			this.bar.OptionsBar.DisableClose = true;
			this.bar.OptionsBar.DisableCustomization = true;
			this.bar.OptionsBar.DrawBorder = false;
			this.bar.OptionsBar.DrawDragBorder = false;
			this.bar.OptionsBar.RotateWhenVertical = false;
			this.bar.OptionsBar.UseWholeRow = true;
			this.bar.Text = "Tools";
			// 
			// barStaticItem1
			// 
			this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.barStaticItem1.Caption = "The following objects are included because they are referenced by selected objec" +
                "t(s):";
			this.barStaticItem1.Id = 0;
			this.barStaticItem1.Name = "barStaticItem1";
			// 
			// bbExpandAll
			// 
			this.bbExpandAll.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.bbExpandAll.Id = 1;
			this.bbExpandAll.Name = "bbExpandAll";
			toolTipItem8.Text = "Expand all";
			superToolTip8.Items.Add(toolTipItem8);
			this.bbExpandAll.SuperTip = superToolTip8;
			this.bbExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbExpandAll_ItemClick);
			// 
			// bbCollapseAll
			// 
			this.bbCollapseAll.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.bbCollapseAll.Id = 3;
			this.bbCollapseAll.Name = "bbCollapseAll";
			toolTipItem9.Text = "Collapse all";
			superToolTip9.Items.Add(toolTipItem9);
			this.bbCollapseAll.SuperTip = superToolTip9;
			this.bbCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbCollapseAll_ItemClick);
			// 
			// bbAutoSize
			// 
			this.bbAutoSize.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.bbAutoSize.Id = 4;
			this.bbAutoSize.Name = "bbAutoSize";
			toolTipItem10.Text = "Auto size grid columns";
			superToolTip10.Items.Add(toolTipItem10);
			this.bbAutoSize.SuperTip = superToolTip10;
			this.bbAutoSize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbAutoSize_ItemClick);
			// 
			// bbFitToScreen
			// 
			this.bbFitToScreen.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.bbFitToScreen.Id = 5;
			this.bbFitToScreen.Name = "bbFitToScreen";
			toolTipItem11.Text = "Fit grid columns to screen";
			superToolTip11.Items.Add(toolTipItem11);
			this.bbFitToScreen.SuperTip = superToolTip11;
			this.bbFitToScreen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbFitToScreen_ItemClick);
			// 
			// barAndDockingController1
			// 
			this.barAndDockingController1.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
			this.barAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
			this.barAndDockingController1.PropertiesBar.ScaleIcons = false;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(573, 29);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 290);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(573, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 261);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(573, 29);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 261);
			// 
			// Dependencies
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.tlDependencies);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "DependenciesDx";
			this.Size = new System.Drawing.Size(573, 290);
			((System.ComponentModel.ISupportInitialize)(this.tlDependencies)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraTreeList.TreeList tlDependencies;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colObjects;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar bar;
		private DevExpress.XtraBars.BarStaticItem barStaticItem1;
		private DevExpress.XtraBars.BarButtonItem bbExpandAll;
		private DevExpress.XtraBars.BarButtonItem bbCollapseAll;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem bbAutoSize;
		private DevExpress.XtraBars.BarButtonItem bbFitToScreen;
		private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
	}
}
