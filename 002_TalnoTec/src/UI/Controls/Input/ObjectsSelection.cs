/*
 * Shows the main form's shared catalog objects in a grid with checkbox row selection and keeps
 * each object's Checked flag in step with which rows are selected. Init binds the grid to
 * Catalog.Objects, sets a hidden database column as the outer group and type as the inner group,
 * selects rows whose objects are already checked, and sizes the columns. After that,
 * SelectionChanged reports the count of selected data rows to the main form and sets NeedRescript.
 * Toolbar handlers regroup, expand or collapse groups, check or uncheck all, reload the catalog
 * under a progress form, and open either the source file or a generated DDL script in a text
 * editor. Display-text and draw handlers decorate group captions with images that are registered
 * in InitImages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using SelsaRen.Build.Core;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Classes;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Common.Scripting;
using DevExpress.XtraGrid.Columns;
using SelsaRen.Common.Dependency;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Common.ReactiveTelemetry;

namespace SelsaRen.Build.UI.Controls.Input
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;
    /// <summary>
    /// Objects selection tab
    /// </summary>
    public partial class ObjectsSelection : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// While false, GvMain_SelectionChanged does nothing. Init, bbRefresh_ItemClick and
        /// CheckInterface set it true when they finish, and CheckInterface clears it first, so
        /// selection changes caused by regrouping are not reported to the main form.
        /// </summary>
        bool m_loaded;
        
        /// <summary>
        /// Catalog
        /// </summary>
        private SelsaRen.Build.Core.Catalog Catalog { get { return MainForm.Instance.Catalog; } }

        /// <summary>
        /// Text editor
        /// </summary>
        private readonly DevExpress.XtraEditors.Repository.RepositoryItemTextEdit te = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();

        /// <summary>
        /// Text editors with the image of an object class
        /// </summary>
        private readonly ObjectClassEdits classEdits;

        /// <summary>
        /// Constructor
        /// </summary>
        public ObjectsSelection()
        {
            // Must run first, because classEdits, SetIcons and the repository registration below
            // all use controls created by the designer.
            this.InitializeComponent();
            // Built over gcObjects; GvMain_CustomRowCellEdit later takes one editor from it for
            // each row, keyed by the object's class.
            classEdits = new ObjectClassEdits(gcObjects);
            SetIcons();
            // te is registered with the grid so it can serve as the Name column's editor, which
            // GvMain_CustomDrawCell assigns.
            gcObjects.RepositoryItems.Add(te);
            gvMain.CustomRowCellEdit += GvMain_CustomRowCellEdit;
            gcObjects.AllowRestoreSelectionAndFocusedRow = DefaultBoolean.True;
            InitImages();
        }
        
        /// <summary>
        /// Check rows
        /// </summary>
        public void CheckRows()
        {
            // Walks data row handles 0 to DataRowCount-1 and selects each row whose CatalogObject
            // has Checked set. It only selects, so rows that are already selected stay selected.
            for (int i = 0; i < gvMain.DataRowCount; i++)
            {
                if ((gvMain.GetRow(i) as CatalogObject).Checked)
                {
                    gvMain.SelectRow(i);
                }
            }
        }
        
        /// <summary>
        /// Init function
        /// </summary>
        public void Init()
        {
            gvMain.CustomDrawCell += GvMain_CustomDrawCell;
            gvMain.SelectionChanged += GvMain_SelectionChanged;
            // Clears the previous binding before binding to the catalog's object list, so the grid
            // rebuilds its rows from the current list.
            gcObjects.DataSource = null; 
            gcObjects.DataSource = Catalog.Objects;
            gcObjects.RefreshDataSource();
            // colFormat becomes group level 0 and is hidden. Its unbound value is the same for
            // every row, so all rows fall into a single database group, and type or file grouping
            // uses level 1 beneath it.
            colFormat.GroupIndex = 0;
            colFormat.VisibleIndex = -1;
            gvMain.ExpandAllGroups();
            gcObjects.Refresh();
            // Runs bbGroupItems_ItemClick and then CheckInterface, which groups by type and sets
            // m_loaded back to true before CheckRows runs, so the selections made here reach
            // GvMain_SelectionChanged.
            bbGroupByObject.PerformClick();
            CheckRows();
            AutoWidth();
            m_loaded = true;
        }

        /// <summary>
        /// Sync table from datasource
        /// </summary>
        public void SyncViewToDatasource()
        {
            // Treats i as a data row handle. Grouping and sorting make handle order differ from
            // list order, so the matching catalog object is found by Key rather than by index, and
            // its Checked flag is set to the row's selection state.
            for (int i = 0; i < Catalog.Objects.Count; i++)
            {
                CatalogObject obj = gvMain.GetRow(i) as CatalogObject;
                if (obj != null)
                {
                    Catalog.Objects.Find((o) => { return o.Key.Equals(obj.Key); }).Checked = gvMain.IsRowSelected(i);
                }
            }
        }

        /// <summary>
        /// On load
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Forces the grid to initialize so that PaintAppearance.Row is populated. The
            // selected-row appearance then copies the normal row look, and selection shows only
            // through the check boxes.
            gcObjects.ForceInitialize();
            gvMain.Appearance.SelectedRow.Assign(gvMain.PaintAppearance.Row);
        }

        /// <summary>
        /// Are all rows checked
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        private bool AreAllRowsChecked(GridView view)
        {
            // Selected handles include negative group-row handles, because group rows have check
            // boxes, so only handles >= 0 are counted. Example: 3 data rows in 2 groups, all
            // selected, give {-1,-2,0,1,2}; 3 equals DataRowCount, so the result is true. An empty
            // grid gives 0 == 0, which is true.
            return view.GetSelectedRows().Where(t => t >= 0).Count() == view.DataRowCount;
        }
        
        /// <summary>
        /// Auto width
        /// </summary>
        private void AutoWidth()
        {
            // With ColumnAutoWidth off, the columns keep their best-fit widths and may be wider
            // than the view; FitToScreen turns it on so the widths are scaled to fit instead.
            gvMain.OptionsView.ColumnAutoWidth = false;
            gvMain.BestFitColumns(true);
        }
        
        /// <summary>
        /// Auto width
        /// </summary>
        private void bbAutoWidth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each toolbar handler logs a telemetry feature click before it acts.
            SelsaRen.Common.ReactiveTelemetry.Telemetry.Instance.FeatureClick("Object_selection", "Build_objects_auto_size_columns");
            AutoWidth();
        }

        /// <summary>
        /// Check all
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbCheckAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelsaRen.Common.ReactiveTelemetry.Telemetry.Instance.FeatureClick("Object_selection", "Build_objects_Check_all");
            // Expands, selects every row, pushes the selection into the catalog's Checked flags,
            // and then reports the count taken from those flags rather than from the grid.
            gvMain.ExpandAllGroups();
            gvMain.SelectAll();
            SyncViewToDatasource();
            MainForm.Instance.UpdateObjectsLabels(Catalog.Objects.Count(c => c.Checked));
        }

        /// <summary>
        /// Collapse all
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbCollapse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelsaRen.Common.ReactiveTelemetry.Telemetry.Instance.FeatureClick("Object_selection", "Build_objects_Collapse_all");
            gvMain.CollapseAllGroups();
        }

        /// <summary>
        /// Expand all
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbExpand_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelsaRen.Common.ReactiveTelemetry.Telemetry.Instance.FeatureClick("Object_selection", "Build_objects_Expand_all");
            gvMain.ExpandAllGroups();
        }

        /// <summary>
        /// Fit to screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbFitToScreen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelsaRen.Common.ReactiveTelemetry.Telemetry.Instance.FeatureClick("Object_selection", "Build_objects_Fit_to_scren");
            FitToScreen();
        }
        
        /// <summary>
        /// Group items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbGroupItems_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Shared handler for the three grouping buttons; the clicked item's Name decides the
            // grouping in CheckInterface.
            CheckInterface(e.Item.Name);
        }
        
        /// <summary>
        /// Open source file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbOpenSourceFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelsaRen.Common.ReactiveTelemetry.Telemetry.Instance.FeatureClick("Object_selection", "Build_objects_View_source_file");
            // Nothing happens unless the focused row is a CatalogObject, for example when the
            // focus is on a group row.
            CatalogObject obj = gvMain.GetFocusedRow() as CatalogObject;
            if (obj != null)
            {
                using (new SelsaRen.Common.SourceControl.UI.WaitingOperation(MainForm.Instance))
                {
                    TextEditorForm.ShowFile(this, obj.FilePath, null, obj.QualifiedName,null,SyntaxHighlightLanguage.SQL);
                }
            }
        }

        /// <summary>
        /// Refresh objects
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelsaRen.Common.ReactiveTelemetry.Telemetry.Instance.FeatureClick("Object_selection", "Object_filter_refresh");
            gcObjects.DataSource = null;
            // The grid stays unbound while the progress form runs the catalog's dependency
            // investigation. The action list and the caption list pair up by position.
            ProgressInfo info = new ProgressInfo(new List<Action>() { Catalog.InvestigateDependenciesWithOutParse }
                                    , new List<string>() { "Refreshing datasource" });
            ProgressForm.ShowProgress(this, info);
            this.gcObjects.DataSource = Catalog.Objects;
            this.gcObjects.RefreshDataSource();
            // After a reload, every row is selected, whatever the objects' earlier Checked flags
            // were.
            gvMain.SelectAll();
            m_loaded = true;
        }

        /// <summary>
        /// Uncheck all
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbUncheckAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelsaRen.Common.ReactiveTelemetry.Telemetry.Instance.FeatureClick("Object_selection", "Build_objects_Uncheck_all");
            // With nothing selected, SyncViewToDatasource clears Checked on each visited object,
            // and the count is then read back from the flags.
            gvMain.ClearSelection();
            SyncViewToDatasource();
            MainForm.Instance.UpdateObjectsLabels(Catalog.Objects.Count(c => c.Checked));
        }

        /// <summary>
        /// View DDL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbViewDDL_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelsaRen.Common.ReactiveTelemetry.Telemetry.Instance.FeatureClick("Object_selection", "Build_objects_View_DDL_script");
            CatalogObject obj = gvMain.GetFocusedRow() as CatalogObject;
            if (obj != null)
            {
                // The script goes to the project's temporary script file. Opening it with
                // append=false truncates any earlier content.
                string tempName = BuildProject.TemporaryScriptFile;
                using (StreamWriter writer = new StreamWriter(tempName, false))
                {
                    string createScript = CreateScriptFormatted(obj.SqlObject);
                    // An empty script means there is no DDL to show. The message tells system
                    // objects apart from the rest, and returning inside the using block still
                    // closes the writer.
                    if (createScript == "")
                    {
                        if (obj.SqlObject.IsSystemObject)
                        {
                            SelsaRen.Common.UI.Forms.MetroMessage.Message(this, "System objects cannot be previewed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            SelsaRen.Common.UI.Forms.MetroMessage.Message(this, "There is no DDL code available for this object", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        
                        return;
                    }

                    writer.Write(createScript);
                }

                // The editor opens only after the writer's using block has closed, so the script
                // has been written to the file before it is read.
                using (new SelsaRen.Common.SourceControl.UI.WaitingOperation(MainForm.Instance))
                {
                    TextEditorForm.ShowFile(this, tempName, null, obj.QualifiedName,null,SyntaxHighlightLanguage.SQL);
                }
            }
        }
        
        /// <summary>
        /// Check interface
        /// </summary>
        /// <param name="name"></param>
        private void CheckInterface(string name)
        {
            // Each case releases the other two toggle buttons and sets the inner group level on
            // colType or colFileName. It uses index 1 because colFormat holds index 0. An unknown
            // name leaves the grouping as it was but still runs the check below.
            m_loaded = false;
            switch (name)
            {
               case "bbGroupByFile":
                        Telemetry.Instance.FeatureClick("Object_selection", "Group_by_file");
                        bbGroupByObject.Down = false;
                        bbUngroup.Down = false;
                        colType.GroupIndex = -1;
                        colFileName.GroupIndex = 1;
                        break;
               case "bbUngroup":
                        Telemetry.Instance.FeatureClick("Object_selection", "Ungroup");
                        bbGroupByObject.Down = false;
                        bbGroupByFile.Down = false;
                        colType.GroupIndex = -1;
                        colFileName.GroupIndex = -1;
                        break;
               case "bbGroupByObject":
                        Telemetry.Instance.FeatureClick("Object_selection", "Group_by_object");
                        bbGroupByFile.Down = false;
                        bbUngroup.Down = false;
                        colType.GroupIndex = 1;
                        colFileName.GroupIndex = -1;
                        break;
            }
            // If every data row is selected, Check all is replayed. This expands all groups,
            // reselects everything and pushes the flags to the catalog under the new grouping.
            if (AreAllRowsChecked(gvMain))
            {
                bbCheckAll.PerformClick();
            }
            gcObjects.Refresh();
            m_loaded = true;
        }

        /// <summary>
        /// Create script formatted
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string CreateScriptFormatted(ISqlObject obj)
        {
            
            // Names are scripted with their schema, and the owner is taken from the object. When
            // the formatter ignores case in names, the name is lowercased with the invariant
            // culture, so "MyProc" becomes "myproc".
            ObjectNameHandlingParameters parameters = new ObjectNameHandlingParameters()
                                                                {
                                                                    Including = IncludingType.ScriptNamesWithSchema,
                                                                    Delimiter = QuoteType.AsObjectNamesIsInSource,
                                                                    Rule = DelimitingRule.RightIfNecessary,
                                                                    ObjectOwnerSchema = obj.Owner,
                                                                    ObjectName = obj.Formater.Options.IgnoreCaseInNames ? obj.Name.ToLower((System.Globalization.CultureInfo.InvariantCulture)) : obj.Name
                                                                };

            string sql = string.Empty;
            // ScriptCreate fills sql. HandleObjectNames then rewrites the names in it according to
            // the parameters and the formatter's AddWithEncryption option.
            obj.ScriptCreate(out sql);

            return SelsaRen.Common.Dependency.ServerParser.ScriptTools.HandleObjectNames(sql, parameters, obj.Formater.Options.AddWithEncryption);
        }

        /// <summary>
        /// Fit to screen
        /// </summary>
        private void FitToScreen()
        {
            gvMain.OptionsView.ColumnAutoWidth = true;
            gvMain.BestFitColumns(true);
        }

        /// <summary>
        /// Get group row count
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        private int GetGroupRowCount(GridView view)
        {
            // Walks group-row handles -1, -2, ... and stops at the first handle that is not valid
            // but still reports as selected. -(i+1) turns that handle into the number of handles
            // before it; stopping at -4 gives 3.
            for (int i = -1; i >= Int32.MinValue; i--)
            {
                if (!view.IsValidRowHandle(i) && view.IsRowSelected(i)) return -(i + 1);
            }
            return 0;
        }

        /// <summary>
        /// Custom column display text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvMain_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            
            if (e.Column == colFormat)
            {
                // The colFormat group caption shows the connection's database name for
                // UpdateDatabase projects and PackDatabaseName otherwise. The rows themselves are
                // always grouped by PackDatabaseName, which comes from the unbound data handler.
                if (MainForm.Instance.Project.ProjectType == SelsaRen.Build.Core.Enums.ProjectType.UpdateDatabase)
                {
                    e.DisplayText = $"<image=Database> {MainForm.Instance.Project.Options.DatabaseConnection.DatabaseName}";
                }
                else
                {
                    e.DisplayText = $"<image=Database> {MainForm.Instance.Project.Options.PackDatabaseName}";
                }
                
            }
            
            // Applies only while grouping by type. The value is both the image name and the plural
            // caption, so "Table" becomes "<image=Table> Tables"; the image names come from
            // InitImages.
            if (e.Column == colType && colType.GroupIndex == 1)
            {
                e.DisplayText = $"<image={e.Value}> {e.Value}s";
            }

            if (e.Column == colFileName && colFileName.GroupIndex == 1)
            {
                // Rows with no file name are grouped under one "System file(s)" caption; other
                // file groups show a file image before the name.
                if(string.IsNullOrEmpty(e.DisplayText))
                {
                    e.DisplayText = "<image=System files> System file(s)";
                }
                else
                {
                    e.DisplayText = $"<image=File> {e.Value}";
                }
            }
        }

        /// <summary>
        /// Custom draw cell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void GvMain_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {

            // Runs on every draw of a Name cell and makes te that column's editor.
            // GvMain_CustomRowCellEdit then overrides it per row with the editor that shows the
            // object's class image.
            if (e.Column.FieldName.Equals("Name"))
            {
                e.Column.ColumnEdit = te;
            }
        }

        /// <summary>
        /// Sets the object image shown next to the name cell
        /// </summary>
        private void GvMain_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Only Name cells get the class editor; rows that are not CatalogObject keep the
            // column's editor.
            if (!e.Column.FieldName.Equals("Name"))
                return;
            CatalogObject obj = gvMain.GetRow(e.RowHandle) as CatalogObject;
            if (obj != null)
                e.RepositoryItem = classEdits.Get(obj.ObjClass);
        }

        /// <summary>
        /// Custom draw group row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvMain_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {

            // Group rows whose row is an SqlObject of class SqlOther get their background and
            // content painted at this point, before the common drawing below.
            if (gvMain.GetRow(e.RowHandle) is SqlObject obj)
            {
                if (obj.ObjectClass == SqlObjClass.SqlOther)
                {
                    GridGroupRowPainter painter = e.Painter as GridGroupRowPainter;
                    painter.DrawGroupRowBackground(e.Info);
                    painter.DrawObject(e.Info);
                }
            }

            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            /* If the value to group by/sort by is empty string, assign a new caption to this group */
            if (info != null && string.IsNullOrEmpty(info.GroupValueText))
            {
                info.GroupText = "System files";
            }
           
            GridViewInfo vi = ((GridView)sender).GetViewInfo() as GridViewInfo;
            // Fills the background, draws the default content, then adds a 2-pixel border in the
            // horizontal grid line color. Handled stops the grid from painting the row again.
            e.Appearance.FillRectangle(e.Cache, e.Bounds);
            e.Painter.DrawObject(e.Info);
            e.Graphics.DrawRectangle(new Pen(vi.PaintAppearance.HorzLine.BackColor, 2), e.Bounds);
            e.Handled = true;
        }

        /// <summary>
        /// Custom unbound data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvMain_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // Only reads are answered, and every row gets the same value, which is what puts all
            // rows into one colFormat group.
            if (e.IsGetData) { e.Value = MainForm.Instance.Project.Options.PackDatabaseName; }
        }
        
        /// <summary>
        /// Selection changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GvMain_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (m_loaded)
            {
                // Counts selected handles that are not group rows, so the label shows data rows
                // only. Any change marks the main form as needing a rescript.
                int res = 0;
                foreach (int i in gvMain.GetSelectedRows())
                {
                    if (!gvMain.IsGroupRow(i)) { res++; }
                }

                MainForm.Instance.NeedRescript = true;
                MainForm.Instance.UpdateObjectsLabels(res);
                // When the last data row becomes selected, Check all runs, which syncs every
                // Checked flag into the catalog.
                if (AreAllRowsChecked(gvMain))
                {
                    bbCheckAll.PerformClick();
                }
            }
        }

        /// <summary>
        /// Style changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvMain_StyleChanged(object sender, EventArgs e)
        {
            // Re-runs OnLoad so that the selected-row appearance is copied again from the updated
            // row style.
            OnLoad(e);
        }

        /// <summary>
        /// Init image resources
        /// </summary>
        private void InitImages()
        {
            // The first image, DDL, has no name and sets ImageSize from its own dimensions. The
            // named images are looked up by the <image=...> tags in display text. Role serves both
            // "Role" and "App role", and DataType serves both "Data type" and "Type".
            DevExpress.Utils.ImageCollection imgs = new DevExpress.Utils.ImageCollection();
            imgs.Clear();
            var image = Icons.DDL.Small();
            imgs.ImageSize = new Size(image.Width, image.Height);
            imgs.AddImage(image);
            imgs.AddImage(Icons.Database.Small(), "Database");
            imgs.AddImage(Icons.ComputerFolder.Small(), "System files");
            imgs.AddImage(Icons.Document2.Small(), "File");
            imgs.AddImage(Icons.ViewEdits2.Small(), "ViewEdit");
            imgs.AddImage(Icons.Assembly.Small(), "Assembly");
            imgs.AddImage(Icons.Contract.Small(), "Contract");
            imgs.AddImage(Icons.Credentials.Small(), "Credentials");
            imgs.AddImage(Icons.DataType.Small(), "Data type");
            imgs.AddImage(Icons.Dtrigger.Small(), "DDL trigger");
            imgs.AddImage(Icons.Constraint.Small(), "Default");
            imgs.AddImage(Icons.EventNotification.Small(), "Event notify");
            imgs.AddImage(Icons.Fcatal.Small(), "Fulltext catalog");
            imgs.AddImage(Icons.Function.Small(), "Function");
            imgs.AddImage(Icons.MessageType.Small(), "Message type");
            imgs.AddImage(Icons.Partfun.Small(), $"Partition function");
            imgs.AddImage(Icons.Partsch.Small(), "Partition scheme");
            imgs.AddImage(Icons.Procedure.Small(), "Procedure");
            imgs.AddImage(Icons.Queue.Small(), "Queue");
            imgs.AddImage(Icons.RemoteServiceBinding.Small(), "Remote service binding");
            imgs.AddImage(Icons.Role.Small(), "Role");
            imgs.AddImage(Icons.Role.Small(), "App role");
            imgs.AddImage(Icons.Route.Small(), "Route");
            imgs.AddImage(Icons.Rule.Small(), "Rule");
            imgs.AddImage(Icons.Schema.Small(), "Schema");
            imgs.AddImage(Icons.Service.Small(), "Service");
            imgs.AddImage(Icons.SearchPropertyList.Small(), "Search property list");
            imgs.AddImage(Icons.Sequence.Small(), "Sequence");
            imgs.AddImage(Icons.Synonim.Small(), "Synonim");
            imgs.AddImage(Icons.Table.Small(), "Table");
            imgs.AddImage(Icons.Trigger.Small(), "Trigger");
            imgs.AddImage(Icons.DataType.Small(), "Type");
            imgs.AddImage(Icons.User.Small(), "User");
            imgs.AddImage(Icons.View.Small(), "View");
            imgs.AddImage(Icons.XMLDocument.Small(), "XML schema collection");
            imgs.AddImage(Icons.Scclude.Small(), "Fulltext stoplist");
            // Attaching the collection to the view lets the <image=...> tags in group captions
            // resolve to these images.
            gvMain.HtmlImages = imgs;
        }

        /// <summary>
        /// Set icons
        /// </summary>
        private void SetIcons()
        {
            // Toolbar glyphs are assigned in code from the shared Icons set; the designer sets
            // only captions, names and tooltips.
            bbRefresh.Glyph = Icons.Update.Small();
            bbOpenSourceFile.Glyph = Icons.Arrow12.Small();
            bbViewDDL.Glyph = Icons.DDLscript.Small();
            bbExpand.Glyph = Icons.expand.Small();
            bbCollapse.Glyph = Icons.Collapse.Small();
            bbCheckAll.Glyph = Icons.Check.Small();
            bbUncheckAll.Glyph = Icons.CheckAllOff.Small();
            bbAutoWidth.Glyph = Icons.AutoSize.Small();
            bbFitToScreen.Glyph = Icons.FitToPage.Small();
            barButtonItem1.Glyph = Icons.Warning.Small();
            bbOptions.Glyph = Icons.Options.Small();
        }
         
    }
}
