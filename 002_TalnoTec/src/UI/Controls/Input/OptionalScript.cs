/*
 * Shows the project's optional SQL script paths in a grid, with a toolbar to add, remove, reorder
 * and resize. The path list in Project.Options.OptionalScripts holds the real state. Every edit
 * changes that list, sets needReload and calls LoadOptions, which rebuilds OptionalScriptItem rows
 * (1-based order, file name, directory) and rebinds the grid. Grid rows map back to list entries
 * by data source index. Clean runs on the main form's NewProject event and empties both the list
 * and the grid, so MainForm.Instance must exist before this control is constructed.
 */
using SelsaRen.Build.Core;
using SelsaRen.Build.Properties;
using SelsaRen.Build.UI.Controls.Dialogs;
using SelsaRen.Common.UI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Build.UI.Forms;
using static SelsaRen.Build.UI.Forms.MainForm;

namespace SelsaRen.Build.UI.Controls.Input
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;
    /// <summary>
    /// List of scripts to include
    /// </summary>
    public class OptionalScript : XtraUserControl
    {
        #region Fields

        /// <summary>
        /// Files picked in the dialog with this extension, compared ignoring case, are skipped and
        /// never added.
        /// </summary>
        private const string URL = ".url";
        /// <summary>
        /// Starts true so the first LoadOptions call builds the grid. After that, only an edit that
        /// sets it again lets LoadOptions rebuild.
        /// </summary>
        private bool needReload = true;
        /// <summary>
        /// Dialog filter with two entries, *.sql first and all files second.
        /// </summary>
        private string SqlScriptFilter = "SQL scripts (*.sql)|*.sql|All files (*.*)|*.*";

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public OptionalScript()
        {
            // Must run first, because SetIcons and the column lookup below use controls it
            // creates.
            InitializeComponent();
            SetIcons();
            RepositoryItemTextEdit rpMemo = new RepositoryItemTextEdit();
            gcOptionalScripts.RepositoryItems.Add(rpMemo);
            // Index 1 is colFilename, following the order of Columns.AddRange in
            // InitializeComponent.
            gvMain.Columns[1].ColumnEdit = rpMemo;
            rpMemo.ContextImage = Icons.page_edit.Small(BackColorType.Default);
            // Reads MainForm.Instance during construction, so it must already be set.
            MainForm.Instance.NewProject += Clean;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns number of scripts in grid
        /// </summary>
        public int Count => gvMain.RowCount;

        /// <summary>
        /// Reference to build project
        /// </summary>
        public BuildProject Project => MainForm.Instance.Project;

        #endregion

        #region Methods

        /// <summary>
        /// Load options
        /// </summary>
        public void LoadOptions()
        {
            // In design mode nothing is loaded, since Project is read through MainForm.Instance.
            if (!DesignMode)
            {
                if (!needReload)
                {
                    return;
                }

                // The old binding is dropped before the new row list is built and bound.
                gcOptionalScripts.DataSource = null;
                List<OptionalScriptItem> list = new List<OptionalScriptItem>();

                // Rows follow list order, so data source index k matches OptionalScripts[k]. The
                // move and remove handlers depend on this match.
                for (int i = 0; i < Project.Options.OptionalScripts.Count; i++)
                {
                    FileInfo fol = new FileInfo(Project.Options.OptionalScripts[i]);
                    // Order is shown 1-based. For example, a path "C:\s\a.sql" at index 0 becomes
                    // row 1 with FileName "a.sql" and DirectoryName "C:\s".
                    list.Add(new OptionalScriptItem(i + 1, fol.Name, fol.DirectoryName));
                }

                gcOptionalScripts.DataSource = list;
                gcOptionalScripts.Refresh();
                // Same resize as the Auto size button: auto width off, then each column is fitted
                // to its content.
                gvMain.OptionsView.ColumnAutoWidth = false;
                gvMain.BestFitColumns(true);
                needReload = false;
            }
        }

        /// <summary>
        /// Resets the content
        /// </summary>
        internal void Clean(object sender, NewProjectEventArgs e)
        {
            // Grid and list are both emptied. needReload is left false, so LoadOptions rebinds
            // only after a later edit sets the flag.
            gcOptionalScripts.DataSource = null;
            Project.Options.OptionalScripts.Clear();
            needReload = false;
        }

        /// <summary>
        /// Adds script by filename to the list
        /// </summary>
        /// <param name="filename">Filename</param>
        private void AddScriptFile(string filename)
        {
            // The duplicate check compares full paths ignoring case, so "C:\S\A.SQL" counts the
            // same as "c:\s\a.sql". A duplicate only shows a message and changes nothing.
            for (int i = 0; i < Project.Options.OptionalScripts.Count; i++)
            {
                if (string.Compare(Project.Options.OptionalScripts[i], filename, true) == 0)
                {
                    MetroMessage.Info(this, string.Format(GuiStrings.ScriptAlreadyExistsInList, filename));
                    return;
                }
            }

            Project.Options.OptionalScripts.Add(filename);
            needReload = true;
            LoadOptions();
        }

        /// <summary>
        /// Click on Auto size columns button
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void bbAutoSize_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With auto width off, best fit gives each column its content width, and the grid may
            // need to scroll sideways.
            gvMain.OptionsView.ColumnAutoWidth = false;
            gvMain.BestFitColumns(true);
        }

        /// <summary>
        /// Click on Fit to screen button
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void bbFitToScreen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With auto width on, the columns are stretched to fill the grid's width.
            gvMain.OptionsView.ColumnAutoWidth = true;
            gvMain.BestFitColumns(true);
        }

        /// <summary>
        /// Moves the selected script down
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void MoveScriptDown(object sender, ItemClickEventArgs e)
        {
            // Only the first selected row is moved, even when several are selected.
            if (gvMain.GetSelectedRows().Length > 0)
            {
                try
                {
                    // Turns the grid row handle into the index in the bound list, which is also
                    // the script's index in OptionalScripts.
                    int selectedRow = gvMain.GetDataSourceRowIndex(gvMain.GetSelectedRows()[0]);
                    string oldScript = Project.Options.OptionalScripts[selectedRow];
                    // Both list entries are read before the first write. If the next index fails
                    // on the last row, the empty catch leaves the list as it was.
                    Project.Options.OptionalScripts[selectedRow] = Project.Options.OptionalScripts[selectedRow + 1];
                    Project.Options.OptionalScripts[selectedRow + 1] = oldScript;
                    needReload = true;
                    LoadOptions();
                    // Keeps focus on the moved script, now one index lower in the list.
                    gvMain.FocusedRowHandle = gvMain.GetRowHandle(selectedRow + 1);
                }
                catch { }
            }
        }

        /// <summary>
        /// Moves the selected script up
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void MoveScriptUp(object sender, ItemClickEventArgs e)
        {
            if (gvMain.GetSelectedRows().Length > 0)
            {
                try
                {
                    int selectedRow = gvMain.GetDataSourceRowIndex(gvMain.GetSelectedRows()[0]);
                    string oldScript = Project.Options.OptionalScripts[selectedRow];
                    // On the first row, selectedRow - 1 is -1. As with moving down, the read comes
                    // before any write, so a failure there leaves the list unchanged.
                    Project.Options.OptionalScripts[selectedRow] = Project.Options.OptionalScripts[selectedRow - 1];
                    Project.Options.OptionalScripts[selectedRow - 1] = oldScript;
                    needReload = true;
                    LoadOptions();
                    // Keeps focus on the moved script at its new, earlier index.
                    gvMain.FocusedRowHandle = gvMain.GetRowHandle(selectedRow - 1);
                }
                catch { }
            }
        }

        /// <summary>
        /// Removes the selected scripts from list
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void RemoveScriptFile(object sender, ItemClickEventArgs e)
        {
            // With no selection the user is told, and nothing is removed.
            if (gvMain.GetSelectedRows().Length == 0)
            {
                MetroMessage.Info(this, GuiStrings.PleaseSelectScriptFileToRemove);
                return;
            }

            // Any answer other than Yes cancels the removal.
            if (MetroMessage.Question(this, GuiStrings.RemoveScriptConfirmation, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // The grid is not rebound until after the loop, so the selected row handles stay valid
            // while entries are removed from the list.
            for (int i = 0; i < gvMain.GetSelectedRows().Length; i++)
            {
                int rowHandle = gvMain.GetSelectedRows()[i];
                OptionalScriptItem pif = gvMain.GetRow(rowHandle) as OptionalScriptItem;

                if (pif != null)
                {
                    // Matches the directory and file name separately, ignoring case, and removes
                    // only the first matching path.
                    for (int k = 0; k < Project.Options.OptionalScripts.Count; k++)
                    {
                        FileInfo fol = new FileInfo(Project.Options.OptionalScripts[k]);
                        if (string.Compare(fol.DirectoryName, pif.DirectoryName, true) == 0 &&
                            string.Compare(fol.Name, pif.FileName, true) == 0)
                        {
                            Project.Options.OptionalScripts.RemoveAt(k);
                            break;
                        }
                    }
                }
            }

            needReload = true;
            LoadOptions();
        }

        /// <summary>
        /// Opens dialog to select script file from folder
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void SelectScriptFile(object sender, ItemClickEventArgs e)
        {
            // Opens in the folder remembered from the last add and allows several files at once.
            axOpenFileDialog fileDialog = new axOpenFileDialog
            {
                Title = GuiStrings.ChooseScriptFileName,
                Filter = SqlScriptFilter,
                InitialDirectory = GuiOptions.Instance.PathToOptionalScripts,
                Multiselect = true
            };

            // The dialog is shown without an owner window.
            if (fileDialog.ShowDialog(null) == DialogResult.OK)
            {
                foreach (string filename in fileDialog.FileNames)
                {
                    if (string.Compare(Path.GetExtension(filename), URL, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        // The remembered folder is updated per accepted file, so the folder of the
                        // last one added wins.
                        GuiOptions.Instance.PathToOptionalScripts = Path.GetDirectoryName(filename);
                        // Each file is added on its own. A duplicate gets its own message, and the
                        // grid reloads once per added file.
                        AddScriptFile(filename);
                    }
                }
            }
        }

        /// <summary>
        /// Reset icons
        /// </summary>
        private void SetIcons()
        {
            // Add and Remove reuse the page icon with overlays at the bottom right, and the move
            // buttons put their arrows at the top right.
            bbAdd.Glyph = Icons.page_edit.Small(Overlays.Add, OverlayDock.BottomRight, OverlaySize.Normal, BackColorType.Default);
            bbRemove.Glyph = Icons.page_edit.Small(Overlays.Delete, OverlayDock.BottomRight, OverlaySize.Normal, BackColorType.Default);
            bbMoveUp.Glyph = Icons.page_edit.Small(Overlays.ArrowUp, OverlayDock.TopRight, OverlaySize.Normal, BackColorType.Default);
            bbMoveDown.Glyph = Icons.page_edit.Small(Overlays.ArrowDown, OverlayDock.TopRight, OverlaySize.Normal, BackColorType.Default);
            bbAutoSize.Glyph = Icons.width.Small(BackColorType.Default);
            bbFitToScreen.Glyph = Icons.zoom_fit.Small(BackColorType.Default);
        }

        #endregion

        #region Design

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The usual designer dispose pattern, guarded because components may be null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Design part
        /// </summary>
        private void InitializeComponent()
        {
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
            this.barManager = new DevExpress.XtraBars.BarManager();
            this.bar = new DevExpress.XtraBars.Bar();
            this.bbAdd = new DevExpress.XtraBars.BarButtonItem();
            this.bbRemove = new DevExpress.XtraBars.BarButtonItem();
            this.bbMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.bbMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.bbAutoSize = new DevExpress.XtraBars.BarButtonItem();
            this.bbFitToScreen = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gcOptionalScripts = new DevExpress.XtraGrid.GridControl();
            this.gvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilename = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDirectory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOptionalScripts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar});
            this.barManager.Controller = this.barAndDockingController1;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbAdd,
            this.bbRemove,
            this.bbMoveUp,
            this.bbMoveDown,
            this.bbAutoSize,
            this.bbFitToScreen});
            this.barManager.MaxItemId = 6;
            // 
            // bar
            // 
            this.bar.BarName = "Tools";
            this.bar.DockCol = 0;
            this.bar.DockRow = 0;
            this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbAdd, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbRemove, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbMoveUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbMoveDown, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbAutoSize, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbFitToScreen)});
            this.bar.OptionsBar.AllowQuickCustomization = false;
            this.bar.OptionsBar.DisableClose = true;
            this.bar.OptionsBar.DisableCustomization = true;
            this.bar.OptionsBar.DrawDragBorder = false;
            this.bar.OptionsBar.UseWholeRow = true;
            this.bar.Text = "Tools";
            // 
            // bbAdd
            // 
            this.bbAdd.Caption = "Add";
            this.bbAdd.Id = 0;
            this.bbAdd.Name = "bbAdd";
            toolTipItem1.Text = "Add SQL script";
            superToolTip1.Items.Add(toolTipItem1);
            this.bbAdd.SuperTip = superToolTip1;
            this.bbAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SelectScriptFile);
            // 
            // bbRemove
            // 
            this.bbRemove.Caption = "Remove";
            this.bbRemove.Id = 1;
            this.bbRemove.Name = "bbRemove";
            toolTipItem2.Text = "Remove selected script";
            superToolTip2.Items.Add(toolTipItem2);
            this.bbRemove.SuperTip = superToolTip2;
            this.bbRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RemoveScriptFile);
            // 
            // bbMoveUp
            // 
            this.bbMoveUp.Caption = "Up";
            this.bbMoveUp.Id = 2;
            this.bbMoveUp.Name = "bbMoveUp";
            toolTipItem3.Text = "Move selected script up";
            superToolTip3.Items.Add(toolTipItem3);
            this.bbMoveUp.SuperTip = superToolTip3;
            this.bbMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MoveScriptUp);
            // 
            // bbMoveDown
            // 
            this.bbMoveDown.Caption = "Down";
            this.bbMoveDown.Id = 3;
            this.bbMoveDown.Name = "bbMoveDown";
            toolTipItem4.Text = "Move selected script down";
            superToolTip4.Items.Add(toolTipItem4);
            this.bbMoveDown.SuperTip = superToolTip4;
            this.bbMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MoveScriptDown);
            // 
            // bbAutoSize
            // 
            this.bbAutoSize.Id = 4;
            this.bbAutoSize.Name = "bbAutoSize";
            toolTipItem5.Text = "Auto size columns in grid";
            superToolTip5.Items.Add(toolTipItem5);
            this.bbAutoSize.SuperTip = superToolTip5;
            this.bbAutoSize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbAutoSize_ItemClick);
            // 
            // bbFitToScreen
            // 
            this.bbFitToScreen.Id = 5;
            this.bbFitToScreen.Name = "bbFitToScreen";
            toolTipItem6.Text = "Fit grid columns to screen";
            superToolTip6.Items.Add(toolTipItem6);
            this.bbFitToScreen.SuperTip = superToolTip6;
            this.bbFitToScreen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbFitToScreen_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlTop.Size = new System.Drawing.Size(580, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 327);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlBottom.Size = new System.Drawing.Size(580, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 298);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(580, 29);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 298);
            // 
            // gcOptionalScripts
            // 
            this.gcOptionalScripts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcOptionalScripts.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcOptionalScripts.Location = new System.Drawing.Point(0, 29);
            this.gcOptionalScripts.MainView = this.gvMain;
            this.gcOptionalScripts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gcOptionalScripts.MenuManager = this.barManager;
            this.gcOptionalScripts.Name = "gcOptionalScripts";
            this.gcOptionalScripts.Size = new System.Drawing.Size(580, 298);
            this.gcOptionalScripts.TabIndex = 4;
            this.gcOptionalScripts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMain});
            // 
            // gvMain
            // 
            this.gvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrder,
            this.colFilename,
            this.colDirectory});
            this.gvMain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvMain.GridControl = this.gcOptionalScripts;
            this.gvMain.Name = "gvMain";
            this.gvMain.OptionsView.ShowIndicator = false;
            this.gvMain.OptionsFilter.AllowFilterEditor = false;
            this.gvMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvMain.OptionsView.ShowGroupPanel = false;
            this.gvMain.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colOrder
            // 
            this.colOrder.Caption = "Order";
            this.colOrder.FieldName = "Order";
            this.colOrder.MinWidth = 39;
            this.colOrder.Name = "colOrder";
            this.colOrder.OptionsColumn.AllowEdit = false;
            this.colOrder.OptionsColumn.ShowInExpressionEditor = false;
            this.colOrder.Visible = true;
            this.colOrder.VisibleIndex = 0;
            this.colOrder.Width = 39;
            // 
            // colFilename
            // 
            this.colFilename.Caption = "File name";
            this.colFilename.FieldName = "FileName";
            this.colFilename.MinWidth = 150;
            this.colFilename.Name = "colFilename";
            this.colFilename.OptionsColumn.AllowEdit = false;
            this.colFilename.OptionsColumn.ShowInExpressionEditor = false;
            this.colFilename.Visible = true;
            this.colFilename.VisibleIndex = 1;
            this.colFilename.Width = 259;
            // 
            // colDirectory
            // 
            this.colDirectory.Caption = "Directory";
            this.colDirectory.FieldName = "DirectoryName";
            this.colDirectory.MinWidth = 150;
            this.colDirectory.Name = "colDirectory";
            this.colDirectory.OptionsColumn.AllowEdit = false;
            this.colDirectory.OptionsColumn.ShowInExpressionEditor = false;
            this.colDirectory.Visible = true;
            this.colDirectory.VisibleIndex = 2;
            this.colDirectory.Width = 261;
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
            this.barAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            this.barAndDockingController1.PropertiesBar.ScaleIcons = false;
            // 
            // OptionalScriptDx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gcOptionalScripts);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "OptionalScriptDx";
            this.Size = new System.Drawing.Size(580, 327);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOptionalScripts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components;
        private BarManager barManager;
        private Bar bar;
        private BarButtonItem bbAdd;
        private BarButtonItem bbRemove;
        private BarButtonItem bbMoveUp;
        private BarButtonItem bbMoveDown;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Grid bound by LoadOptions to a list of OptionalScriptItem. Its columns read the row
        /// properties by their FieldName strings.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcOptionalScripts;
        /// <summary>
        /// gvMain is public. Columns[1] and the selection calls above rely on the order of the
        /// three columns added in InitializeComponent.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView gvMain;
        /// <summary>
        /// Shows the 1-based Order value. None of the three columns allows editing.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colOrder;
        public DevExpress.XtraGrid.Columns.GridColumn colFilename;
        public DevExpress.XtraGrid.Columns.GridColumn colDirectory;
        private BarButtonItem bbAutoSize;
        private BarButtonItem bbFitToScreen;
        private BarAndDockingController barAndDockingController1;
        #endregion

        #region Internal class

        /// <summary>
        /// Optional script shown in the grid
        /// </summary>
        internal class OptionalScriptItem
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="order">Order number</param>
            /// <param name="fileName">File name</param>
            /// <param name="directoryName">Directory name</param>
            public OptionalScriptItem(int order, string fileName, string directoryName)
            {
                // Get-only values set once here. The grid finds them by the names "Order",
                // "FileName" and "DirectoryName", so renaming a property leaves its column blank,
                // and the remove handler reads FileName and DirectoryName to find the path.
                Order = order;
                FileName = fileName;
                DirectoryName = directoryName;
            }

            /// <summary>
            /// Order number
            /// </summary>
            public int Order { get; }

            /// <summary>
            /// Directory name
            /// </summary>
            public string DirectoryName { get; } = string.Empty;

            /// <summary>
            /// Filename
            /// </summary>
            public string FileName { get; } = string.Empty;
        }

        #endregion
    }
}
