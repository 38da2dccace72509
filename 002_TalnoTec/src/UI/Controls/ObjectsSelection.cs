/*
 * Shows the catalog's objects in a grid where the user checks which ones to include, and moves
 * that check state between each CatalogObject.Checked flag, the grid rows and the project's
 * ObjectsSelection list. LoadOptions applies the stored grouping mode, then, when a reload is
 * needed, binds the objects to the grid and copies their Checked flags into the rows. Under Azure
 * SQL Database compatibility it first filters out object classes that IsTypeAzureCompatible
 * rejects. SaveOptions rebuilds the project selection from the rows and can block leaving the page
 * when nothing is checked. Refresh saves silently, snapshots the selection as XML, reloads the
 * catalog under a progress dialog and restores checks by schema and name. m_catalog must be set
 * before LoadOptions, SaveOptions or any toolbar action that reads it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Common;
using SelsaRen.Common.Metro;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Build.Properties;
using SelsaRen.Common.ScriptMetadata;
using SelsaRen.Common.Db;
using static SelsaRen.Common.Dependency.ServerParser;
using SelsaRen.Common.Dependency;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.Scripting.Data;
using SelsaRen.Common.UI.Controls;
using Janus.Windows.GridEX;
using ProgressBarForm = SelsaRen.Common.UI.Forms.ProgressForm;
using ErrorForm = SelsaRen.Build.UI.Forms.ResultsForm;

namespace SelsaRen.Build.UI.Controls
{
    internal class ObjectsSelection : AxUserControl
    {
        /// <summary>
        /// Starts true so the first LoadOptions binds the grid; when false, LoadOptions only
        /// reapplies grouping and returns true without touching the rows.
        /// </summary>
        private bool needReload = true;
        /// <summary>
        /// Wraps gexScripts and is used by the check and uncheck toolbar buttons to change the
        /// check state of all selected rows at once.
        /// </summary>
        private GridHelper m_grd;
        private Catalog m_catalog; ///< The current project catalog */ 
        /// <summary>
        /// When true, SaveOptions skips its empty-selection warning and always returns true.
        /// </summary>
        private bool m_btnPressed;  ///< Was back button pressed
        /// <summary>
        /// Holds the last expand or collapse choice so the grouping buttons can reapply it after
        /// they rebuild the groups.
        /// </summary>
        private bool m_collapse; ///< Collapse or expand groups */

        /// <summary>
        /// These two tags wrap the fragment produced by ObjectsSelection.ToXml in
        /// btnRefreshClicked, so XmlDocument gets a single root element to parse.
        /// </summary>
        private const string XML_OBJECT_SELECTION_HEAD = "<ObjectSelection>";
        private const string XML_OBJECT_SELECTION_TILE = "</ObjectSelection>";

        private System.ComponentModel.IContainer components;
        private GridEX gexScripts;
        private TableLayoutPanel tlpMain;
        private TableLayoutPanel tlpToolbar;
        private TableLayoutPanel tlpBottom;
        private AxMetroButton btnRefresh;
        private AxMetroButton btnOpenSourceFile;
        private AxMetroButton btnViewDDL;
        private Label toolbarSeparator1;
        private Label toolbarSeparator2;
        private AxMetroButton btnClearGrouping;
        private AxMetroButton btnGroupByObject;
        private AxMetroButton btnGroupByFile;
        private Label toolbarSeparator3;
        private AxMetroButton btnExpandGroups;
        private AxMetroButton btnCollapseGroups;
        private AxMetroButton btnErrors;
        private AxMetroButton btnScriptingOptions;
        private AxMetroButton btnUncheckSelected;
        private Label toolbarSeparator4;
        private AxMetroButton btnCheckSelected;
        private ToolTip toolTipObjectSelection;

        public ObjectsSelection()
        {
            InitializeComponent();
            InitializeTooltips();
            // Must run after InitializeComponent, because gexScripts is only created there.
            m_grd = new GridHelper(gexScripts);
            RemoveImages();
        }

        /// <summary>
        /// Remove images from toolbar buttons for specific edition
        /// </summary>
        private void RemoveImages()
        {
            // These three buttons are created with ShowImage set to true, and this runs after
            // InitializeComponent, so the designer value is overridden.
            btnClearGrouping.ShowImage = false;
            btnGroupByFile.ShowImage = false;
            btnGroupByObject.ShowImage = false;
        }

        /// <summary>
        /// Initializes tooltips. 
        /// </summary>
        private void InitializeTooltips()
        {
            // Each call attaches a text to one button through the shared toolTipObjectSelection
            // component.
            ToolTipHelper.SetContainerTooltip(toolTipObjectSelection, btnViewDDL, GuiStrings.ViewDdlScript);           
            ToolTipHelper.SetContainerTooltip(toolTipObjectSelection, btnRefresh, GuiStrings.RefreshObjectGrid);
            ToolTipHelper.SetContainerTooltip(toolTipObjectSelection, btnOpenSourceFile, GuiStrings.OpenSourceFile);
            ToolTipHelper.SetContainerTooltip(toolTipObjectSelection, btnExpandGroups, GuiStrings.ExpandAll);
            ToolTipHelper.SetContainerTooltip(toolTipObjectSelection, btnCollapseGroups, GuiStrings.CollapseAll);
            ToolTipHelper.SetContainerTooltip(toolTipObjectSelection, btnCheckSelected, GuiStrings.CheckSelected);
            ToolTipHelper.SetContainerTooltip(toolTipObjectSelection, btnUncheckSelected, GuiStrings.UncheckSelected);            
            ToolTipHelper.SetContainerTooltip(toolTipObjectSelection, btnClearGrouping, GuiStrings.ClearGroupingInObjectGrid);
            ToolTipHelper.SetContainerTooltip(toolTipObjectSelection, btnGroupByFile, GuiStrings.GroupObjectByFile);
            ToolTipHelper.SetContainerTooltip(toolTipObjectSelection, btnGroupByObject, GuiStrings.GroupObjectByType);
            ToolTipHelper.SetContainerTooltip(toolTipObjectSelection, btnScriptingOptions, GuiStrings.OpenScriptingOptionsDialog);
        }

        /// <summary>
        /// Applies language to user control
        /// </summary>
        protected override void ApplyUILanguage()
        {
            base.ApplyUILanguage();
 
            btnClearGrouping.Text = GuiStrings.ClearGrouping;
            btnGroupByObject.Text = GuiStrings.GroupByObject;
            btnGroupByFile.Text = GuiStrings.GroupByFile;
            btnScriptingOptions.Text = GuiStrings.Options;

            // Captions are set by column index, so these indices must match the design-time
            // layout: 1 name, 2 schema, 3 type, 4 file name, 5 directory. Column 0 is left as
            // designed. Indices 3 and 4 are also used for grouping and in StyleGroupHeaders.
            gexScripts.RootTable.Columns[1].Caption = GuiStrings.Name;
            gexScripts.RootTable.Columns[2].Caption = GuiStrings.Schema;
            gexScripts.RootTable.Columns[3].Caption = GuiStrings.Type;
            gexScripts.RootTable.Columns[4].Caption = GuiStrings.FileName;
            gexScripts.RootTable.Columns[5].Caption = GuiStrings.FileDirectory;
        }

        /// <summary>
        /// Gets current project options
        /// </summary>
        public BuildProject Project
        {
            // Read from the MainForm singleton on every access and not cached, so it follows
            // whichever project the main form holds at that moment.
            get { return SelsaRen.Build.UI.Forms.MainForm.Instance.Project; }
        }

        /// <summary>
        /// The current project catalog
        /// </summary>
        public SelsaRen.Build.Core.Catalog Catalog
        {
            get { return m_catalog; }
            set { m_catalog = value; }
        }

        /// <summary>
        /// Load or reload objects
        /// </summary>
        public bool NeedReload
        {
            get { return needReload; }
            set { needReload = value; }
        }

        /// <summary>
        /// Handle that back button has been pressed on Scripting wizard so not to show warning later.
        /// </summary>
        /// <param name="btnPressed">True if and only if back button has been pressed</param>
        public void BackButtonPressed(bool btnPressed)
        {
            // Pass true before the wizard moves backwards so SaveOptions will not warn about an
            // empty selection.
            m_btnPressed = btnPressed;
        }

        /// <summary>
        /// Loads options to the control
        /// </summary>
        /// <param name="objects">List of objects to show</param>
        public bool LoadOptions(List<CatalogObject> objects)
        {
            // Grouping is applied on every call, even when no reload follows. The click handlers
            // are called with null arguments, so they also write the mode back to GuiOptions and
            // refresh the toolbar. Any unknown mode falls back to no grouping.
            switch(GuiOptions.Instance.ObjectSelectionGrouping)
            {
                case GroupMode.None:
                    btnClearGroupingClicked(this, null);
                    break;
                case GroupMode.ObjectType:
                    btnGroupByObjectClicked(this, null);
                    break;
                case GroupMode.FileName:
                    btnGroupByFileClicked(this, null);
                    break;
                default:
                    btnClearGroupingClicked(this, null);
                    break;
            }

            if (!needReload)
                return true;

            // The old binding is dropped before the new list is assigned.
            gexScripts.DataSource = null;

            // ToList copies the incoming list, so the Azure filter below never changes the
            // caller's list.
            var visibleObjects = objects.ToList();
            // Only classes accepted by IsTypeAzureCompatible get rows here. Hidden objects
            // therefore never reach CheckToField and are left out of the saved selection.
            if (m_catalog.Project.Options.PackDatabaseCompatibility == DatabaseCompatibilityLevel.AzureSQLDatabase)
                visibleObjects = objects.Where(catalogObject => IsTypeAzureCompatible(catalogObject.ObjClass)).ToList();
            gexScripts.DataSource = new List<CatalogObject>(visibleObjects);
            gexScripts.Refetch();
            // Refetch must come first so the rows exist before FieldToCheck walks them and copies
            // each object's Checked flag onto its row.
            FieldToCheck(gexScripts.GetRows());

            // The errors button is shown only when parsing errors exist. One error gets the
            // singular label; for example, 3 errors gets WarningsLabel formatted with 3.
            btnErrors.Visible = m_catalog.ParsingErrors.Count > 0;

            if (m_catalog.ParsingErrors.Count == 1)
                btnErrors.Text = GuiStrings.WarningLabel;
            else
                btnErrors.Text = String.Format(GuiStrings.WarningsLabel, m_catalog.ParsingErrors.Count);

            // Called after rebinding so the expand and collapse buttons match the grouping that
            // was just applied.
            CheckIntarface();
            return true;
        }
        /// <summary>
        /// Returns false for every class listed, which covers procedures, functions, types, rules,
        /// DML triggers, synonyms, assembly objects, indexes, keys and constraints. Any class not
        /// listed, including ones added to SqlObjClass later, returns true and stays visible.
        /// </summary>
        private bool IsTypeAzureCompatible(SqlObjClass objClass)
        {
            if(objClass == SqlObjClass.ExtendedStoredProcedure ||
                objClass == SqlObjClass.StoredProcedure ||
                objClass == SqlObjClass.PackagedProcedure ||
                objClass == SqlObjClass.ReplicationFilterProc ||
                objClass == SqlObjClass.ScalarFunction ||
                objClass == SqlObjClass.InLineTableValuedFunction ||
                objClass == SqlObjClass.TableValuedFunction ||
                objClass == SqlObjClass.Type ||
                objClass == SqlObjClass.Rule ||
                objClass == SqlObjClass.DML_Trigger ||
                objClass == SqlObjClass.TableSynonym ||
                objClass == SqlObjClass.ScalarFunctionSynonym ||
                objClass == SqlObjClass.TableValuedFunctionSynonym ||
                objClass == SqlObjClass.AssemblySqlStoredProcedure ||
                objClass == SqlObjClass.AssemblySqlScalarFunction ||
                objClass == SqlObjClass.AssemblySqlTableValuedFunction ||
                objClass == SqlObjClass.AssemblyType ||
                objClass == SqlObjClass.DML_AssemblyTrigger ||
                objClass == SqlObjClass.ClusteredIndex ||
                objClass == SqlObjClass.NonClusteredIndex ||
                objClass == SqlObjClass.UniqueCluteredIndex ||
                objClass == SqlObjClass.UniqueNonClusteredIndex ||
                objClass == SqlObjClass.PrimaryKey ||
                objClass == SqlObjClass.CheckConstraint ||
                objClass == SqlObjClass.ForeignKeyConstraint ||
                objClass == SqlObjClass.UniqueConstraint ||
                objClass == SqlObjClass.XmlIndex ||
                objClass == SqlObjClass.SpatialIndex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Save options from the control to the object
        /// </summary>
        /// <param name="silentMode">Silent mode, if true no user interaction is required</param>
        /// <returns>Returns true if data are loaded or saved correctly and screen change is allowed else return false</returns>
        public bool SaveOptions(bool silentMode)
        {
            // The selection is cleared and rebuilt only from the rows now in the grid, so an
            // object without a row is no longer recorded at all.
            Project.Options.ObjectsSelection.Clear();
            CheckToField(gexScripts.GetRows());

            // The warning appears only in interactive mode, with nothing checked and the back
            // button not pressed. An update-database project that includes static data may have no
            // objects checked. Without static data it gets an extended message, and other project
            // types get the generic one. Returning false keeps the user on this page.
            if (!silentMode && Project.Options.ObjectsSelection.CheckedCount == 0 && !m_btnPressed)
            {
                if (Project.ProjectType == ProjectType.UpdateDatabase && Project.Options.IncludeStaticData)
                    return true;

                if (Project.ProjectType == ProjectType.UpdateDatabase && !Project.Options.IncludeStaticData)
                {
                    MetroMessage.Warning(
                        String.Format("{0} or select option 'Include static data'", GuiStrings.PleaseSelectAtLeastOneObject),
                        MessageBoxButtons.OK);
                    return false;
                }

                MetroMessage.Warning(GuiStrings.PleaseSelectAtLeastOneObject, MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads objects from the catalog
        /// </summary>
        /// <param name="gexRows">GexGridRow collection</param>
        private static void FieldToCheck(GridEXRow[] gexRows)
        {
            // Record rows take their check from the bound CatalogObject. Any other row, such as a
            // group header, is searched through its child rows, so a grouped grid is walked at
            // every level.
            foreach (GridEXRow row in gexRows)
            {
                if (row.RowType == RowType.Record)
                {
                    if (row.DataRow != null)
                    {
                        CatalogObject obj = row.DataRow as CatalogObject;

                        row.IsChecked = obj.Checked;
                    }
                    continue;
                }

                FieldToCheck(row.GetChildRows());
            }
        }

        /// <summary>
        /// Save objects to catalog
        /// </summary>
        /// <param name="gexRows">GexGridRow collection</param>
        private void CheckToField(GridEXRow[] gexRows)
        {
            foreach (GridEXRow row in gexRows)
            {
                if (row.RowType == RowType.Record)
                {
                    if (row.DataRow != null)
                    {
                        CatalogObject obj = row.DataRow as CatalogObject;

                        // The row state is written back to the object first, then recorded in the
                        // project selection with its schema and name.
                        obj.Checked = row.IsChecked;
                        Project.Options.ObjectsSelection.Add(obj.Checked, obj.Schema, obj.Name);
                    }
                    continue;
                }

                CheckToField(row.GetChildRows());
            }
        }

        /// <summary>
        /// Execute after each row is loaded, used for formatting
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">A GridEX.RowLoadEventArgs that contains the event data</param>
        private void gexScripts_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Group headers get a caption and image in StyleGroupHeaders. Data rows get the icon
            // for their object class in cell 1, the name column.
            if (e.Row.RowType == RowType.GroupHeader)
                StyleGroupHeaders(e.Row);

            if (e.Row.DataRow != null)
            {
                CatalogObject obj = e.Row.DataRow as CatalogObject;
                if (obj != null)
                    e.Row.Cells[1].Image = CatalogObject.GetImage(obj.ObjClass);
            }
        }

        /// <summary>
        /// Creates the formatted create script for the given object according to settings
        /// </summary>
        private string CreateScriptFormatted(ISqlObject obj)
        {
            // The settings are fixed: names are always included, square brackets are used with the
            // BeforeAfter rule, and the owner is taken as the schema. The name is lowercased with
            // the invariant culture only when IgnoreCaseInNames is on.
            ObjectNameHandlingParameters objHandling = new ObjectNameHandlingParameters
            {
                Including = IncludingType.Always,
                Delimiter = QuoteType.Square,
                Rule = DelimitingRule.BeforeAfter,
                ObjectOwnerSchema = obj.Owner,
                ObjectName = obj.Formater.Options.IgnoreCaseInNames ? obj.Name.ToLower(CultureInfo.InvariantCulture) : obj.Name
            };
            string sqlCreateObject = String.Empty;
            // ScriptCreate fills the string through its out parameter; the empty starting value
            // exists only to satisfy the compiler.
            obj.ScriptCreate(out sqlCreateObject);
            // The raw create script is passed to ScriptTools.HandleObjectNames together with the
            // name settings and the AddWithEncryption option.
            return ScriptTools.HandleObjectNames(sqlCreateObject, objHandling, obj.Formater.Options.AddWithEncryption);
        }

        /// <summary>
        /// Adjust layout
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">An EventArgs that contains the event data</param>
        private void ObjectsSelection_Load(object sender, EventArgs e)
        {
            // Columns are sized from the bound data and grow or shrink with the grid.
            gexScripts.ColumnAutoResize = true;
            gexScripts.ColumnAutoSizeMode = ColumnAutoSizeMode.DataSource;
        }

        /// <summary>
        /// Disables buttons depends of the selection/group
        /// </summary>
        private void CheckIntarface()
        {
            // The expand and collapse buttons and their separator are shown only while the grid is
            // grouped by at least one column.
            btnExpandGroups.Visible = gexScripts.RootTable.Groups.Count > 0;
            btnCollapseGroups.Visible = gexScripts.RootTable.Groups.Count > 0;
            toolbarSeparator3.Visible = gexScripts.RootTable.Groups.Count > 0;
        }

        /// <summary>
        /// Call function to disable interface
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">An EventArgs that contains the event data</param>
        private void gexScripts_SelectionChanged(object sender, EventArgs e)
        {
            CheckIntarface();
        }

        /// <summary>
        /// Sets the project as dirty when the check state of any grid row is changed
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">RowCheckStateChangeEventArgs that contains the event data</param>
        private void gexScripts_RowCheckStateChanged(object sender, RowCheckStateChangeEventArgs e)
        {
            SetDirty();
        }

        /// <summary>
        /// Space press event handler
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">A KeyEventArgs that contains the event data</param>
        private void gexScripts_KeyUp(object sender, KeyEventArgs e)
        {
            // Space on a record row toggles its check and moves to the next row, and e.Handled is
            // set. On a group header it only moves on. All other keys pass through without action.
            GridEXRow row = gexScripts.GetRow();
            if (row != null)
            {
                switch (e.KeyCode)
                {
                    case Keys.Space:
                        if (row.RowType != RowType.Record)
                            gexScripts.MoveNext();
                        else
                        {
                            e.Handled = true;
                            row.IsChecked = !row.IsChecked;
                            gexScripts.MoveNext();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Execute when error button is pressed
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">An EventArgs that contains the event data</param>
        private void btnErrorsClicked(object sender, EventArgs e)
        {
            // Shows the catalog's parsing errors in a modal results form.
            ErrorForm frmError = new ErrorForm {Errors = m_catalog.ParsingErrors};

            frmError.ShowDialog();
        }

        /// <summary>
        /// Execute when scripting options button is pressed
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">An EventArgs that contains the event data</param>
        private void btnScriptingOptionsClicked(object sender, EventArgs e)
        {
            // Only an OK result marks the catalog as unparsed so it is parsed again later; Cancel
            // changes nothing here.
            if (new ScriptingOptionsForm(m_catalog.Project.Options).ShowDialog() == DialogResult.OK)
            {
                m_catalog.Parsed = false;
            }
        }

        /// <summary>
        /// Execute when refresh button is clicked
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">An EventArgs that contains the event data</param>
        private void btnRefreshClicked(object sender, EventArgs e)
        {
            // Saving silently first puts the current grid checks into the project selection
            // without any warning, even when nothing is checked.
            SaveOptions(true);
            // This snapshot is taken before the reload and restored after it, so the checks
            // survive by schema and name.
            String objSelection = m_catalog.Project.Options.ObjectsSelection.ToXml();
            m_catalog.Loaded = false;

            var readingProgressInfo = new ReadingProgressInfo(m_catalog, Project.Options.SourceType);
            ProgressBarForm progressBarForm = new ProgressBarForm(GuiStrings.TalnoTec, readingProgressInfo);
            readingProgressInfo.ProgressForm = progressBarForm;

            // Reload is hooked to OnStartWork so it runs while the progress dialog is shown.
            readingProgressInfo.OnStartWork += m_catalog.Reload;
            // Only an OK result rebuilds the grid. Otherwise the grid keeps its old rows, while
            // the catalog stays marked as not loaded.
            if (DialogResult.OK == progressBarForm.ShowDialog(this))
            {
                XmlDocument doc = new XmlDocument();
                // With a null resolver, the XML parse cannot follow any external references.
                doc.XmlResolver = null;
                doc.LoadXml(XML_OBJECT_SELECTION_HEAD + objSelection + XML_OBJECT_SELECTION_TILE);

                m_catalog.Project.Options.ObjectsSelection.Clear();
                m_catalog.Project.Options.ObjectsSelection.FromXml(doc.DocumentElement);

                // Each reloaded object gets back the check state that GetCheck finds for its
                // schema and name.
                foreach (CatalogObject obj in m_catalog.Objects)
                    obj.Checked = Project.Options.ObjectsSelection.GetCheck(obj.Schema, obj.Name);

                // The grid is rebound only if NeedReload is true; otherwise LoadOptions just
                // reapplies grouping.
                LoadOptions(m_catalog.Objects);
            }
        }
        
        /// <summary>
        /// Open source file
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">An EventArgs that contains the event data</param>
        private void btnOpenSourceFileClicked(object sender, EventArgs e)
        {
            // Works only on the current record row. Group headers and objects with an empty
            // FilePath do nothing.
            if (gexScripts.CurrentRow != null && gexScripts.CurrentRow.RowType == RowType.Record && gexScripts.CurrentRow.DataRow != null)
            {
                CatalogObject obj = gexScripts.CurrentRow.DataRow as CatalogObject;
                if (obj != null)
                {
                    if (!String.IsNullOrEmpty(obj.FilePath))
                        OpenEditor.OpenScript((IDatabaseInfo)null, obj.FilePath, OpenEditor.EditorType.OpenCommand, true, obj.FilePath, (Icon)null, false);
                }
            }
        }
        /// <summary>
        /// Shows DDL script for each object
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">An EventArgs that contains the event data</param>
        private void btnViewDDLClicked(object sender, EventArgs e)
        {
            // The script is written over the temporary file, because append is false, and then
            // opened in the editor titled with the object's qualified name.
            if (gexScripts.CurrentRow != null && gexScripts.CurrentRow.RowType == RowType.Record && gexScripts.CurrentRow.DataRow != null)
            {
                CatalogObject obj = gexScripts.CurrentRow.DataRow as CatalogObject;
                if (obj != null)
                {
                    string tempFilename = BuildProject.TemporaryScriptFile;
                    using (StreamWriter sw = new StreamWriter(tempFilename, false))
                    {
                         string scriptCreate = CreateScriptFormatted(obj.SqlObject);
                         // When the script is empty, system objects get one message and other
                         // objects get another. Returning inside the using block closes the
                         // writer, and the editor is not opened.
                         if(scriptCreate == "")
                         {
                             if (obj.SqlObject.IsSystemObject)
                             {
                                 MetroMessage.Message("System objects cannot be previewed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                 return;
                             }

                             MetroMessage.Message("There is no DDL code available for this object", MessageBoxButtons.OK, MessageBoxIcon.Information);
                             return;
                         }
                         sw.Write(scriptCreate);
                    }

                    OpenEditor.OpenScript((IDatabaseInfo)null, tempFilename, OpenEditor.EditorType.OpenCommand, true, obj.QualifiedName, (Icon)null, false);
                }
            }
        }
        
        /// <summary>
        /// Clears grouping in grid
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">An EventArgs that contains the event data</param>
        private void btnClearGroupingClicked(object sender, EventArgs e)
        {
            // Each grouping button selects only itself, stores its mode in GuiOptions so
            // LoadOptions can restore it, and rebuilds the grid's groups from nothing.
            btnClearGrouping.IsSelected = true;
            btnGroupByObject.IsSelected = false;
            btnGroupByFile.IsSelected = false;
            GuiOptions.Instance.ObjectSelectionGrouping = GroupMode.None;
            gexScripts.RootTable.Groups.Clear();
            CheckIntarface();
        }

        /// <summary>
        /// Group by object type
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">An EventArgs that contains the event data</param>
        private void btnGroupByObjectClicked(object sender, EventArgs e)
        {
            btnClearGrouping.IsSelected = false;
            btnGroupByObject.IsSelected = true;
            btnGroupByFile.IsSelected = false;
            GuiOptions.Instance.ObjectSelectionGrouping = GroupMode.ObjectType;
            gexScripts.RootTable.Groups.Clear();
            // Column 3 is the type column, so the grid shows one group for each object type.
            gexScripts.RootTable.Groups.Add(gexScripts.RootTable.Columns[3]);
            CheckIntarface();
            // Reapplies the last expand or collapse choice to the groups just created.
            if (m_collapse)
                gexScripts.CollapseGroups();
            else
                gexScripts.ExpandGroups();
        }

        /// <summary>
        /// Group by filename data
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">An EventArgs that contains the event data</param>
        private void btnGroupByFileClicked(object sender, EventArgs e)
        {
            btnClearGrouping.IsSelected = false;
            btnGroupByObject.IsSelected = false;
            btnGroupByFile.IsSelected = true;
            GuiOptions.Instance.ObjectSelectionGrouping = GroupMode.FileName;
            gexScripts.RootTable.Groups.Clear();
            // Column 4 is the file name column. The empty prefix below makes each header show only
            // the file name value.
            gexScripts.RootTable.Groups.Add(gexScripts.RootTable.Columns[4]);
            gexScripts.RootTable.Groups[0].GroupPrefix = string.Empty;

            CheckIntarface();
            if (m_collapse)
                gexScripts.CollapseGroups();
            else
                gexScripts.ExpandGroups();
        }
        
        /// <summary>
        /// Expand groups
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">An EventArgs that contains the event data</param>
        private void btnExpandGroupsClicked(object sender, EventArgs e)
        {
            // The choice is saved in m_collapse so later regrouping keeps it.
            gexScripts.ExpandGroups();
            m_collapse = false;
        }

        /// <summary>
        /// Collapse grpoups
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">An EventArgs that contains the event data</param>
        private void btnCollapseGroupsClicked(object sender, EventArgs e)
        {
            gexScripts.CollapseGroups();
            m_collapse = true;
        }

        /// <summary>
        /// Checks selected
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">An EventArgs that contains the event data</param>
        private void btnCheckSelectedClicked(object sender, EventArgs e)
        {
            // Does nothing when no rows are selected. Otherwise GridHelper changes the checks and
            // the project is marked dirty here directly.
            if (gexScripts.SelectedItems.Count > 0)
            {
                m_grd.CheckSelected(true);
                SetDirty();
            }
        }

        /// <summary>
        /// Uncheck selected
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">An EventArgs that contains the event data</param>
        private void btnUncheckSelectedClicked(object sender, EventArgs e)
        {
            if (gexScripts.SelectedItems.Count > 0)
            {
                m_grd.CheckSelected(false);
                SetDirty();
            }
        }

        /// <summary>
        /// Style group rows
        /// </summary>
        /// <param name="row">GridEXRow to format</param>
        private void StyleGroupHeaders(GridEXRow row)
        {
            //if grouped by object
            if (row.Group.Column.Index == 3)
            {
                // Type groups take their image from the first child row's object, so the header
                // needs at least one child record. A caption not ending in "s" gets one added, for
                // example "Table" becomes "Tables", and "Xml" becomes "XML". File groups get an
                // icon by extension: .sql gets a script icon, .axsnp a camera, and any other
                // extension keeps its default.
                row.GroupImage = (row.GetChildRows()[0].DataRow as CatalogObject).Image;

                if (row.GroupCaption.ElementAt(row.GroupCaption.Count() - 1) != 's')
                    row.GroupCaption += "s";

                if (row.GroupCaption.Contains("Xml"))
                    row.GroupCaption = row.GroupCaption.Replace("Xml", "XML");
            }
            else
            {
                if (row.GroupCaption.EndsWith(".sql"))
                    row.GroupImage = Resources.Script_small;
                else if (row.GroupCaption.EndsWith(".axsnp"))
                    row.GroupImage = Resources.Camera;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the base class disposes
            // the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GridEXLayout gexScripts_DesignTimeLayout = new GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectsSelection));
            this.tlpMain = new TableLayoutPanel();
            this.gexScripts = new GridEX();
            this.tlpToolbar = new TableLayoutPanel();
            this.toolbarSeparator1 = new Label();
            this.btnRefresh = new AxMetroButton();
            this.btnOpenSourceFile = new AxMetroButton();
            this.btnViewDDL = new AxMetroButton();
            this.toolbarSeparator2 = new Label();
            this.btnClearGrouping = new AxMetroButton();
            this.btnGroupByObject = new AxMetroButton();
            this.btnGroupByFile = new AxMetroButton();
            this.toolbarSeparator3 = new Label();
            this.btnExpandGroups = new AxMetroButton();
            this.btnCollapseGroups = new AxMetroButton();
            this.btnUncheckSelected = new AxMetroButton();
            this.toolbarSeparator4 = new Label();
            this.btnCheckSelected = new AxMetroButton();
            this.tlpBottom = new TableLayoutPanel();
            this.btnErrors = new AxMetroButton();
            this.btnScriptingOptions = new AxMetroButton();
            this.toolTipObjectSelection = new ToolTip(this.components);
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gexScripts)).BeginInit();
            this.tlpToolbar.SuspendLayout();
            this.tlpBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.gexScripts, 0, 1);
            this.tlpMain.Controls.Add(this.tlpToolbar, 0, 0);
            this.tlpMain.Controls.Add(this.tlpBottom, 0, 2);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.Size = new Size(672, 420);
            this.tlpMain.TabIndex = 2;
            // 
            // gexScripts
            // 
            this.gexScripts.AllowEdit = InheritableBoolean.False;
            this.gexScripts.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gexScripts.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            gexScripts_DesignTimeLayout.LayoutString = resources.GetString("gexScripts_DesignTimeLayout.LayoutString");
            this.gexScripts.DesignTimeLayout = gexScripts_DesignTimeLayout;
            this.gexScripts.FocusStyle = FocusStyle.Solid;
            this.gexScripts.Font = new Font("Segoe UI", 8.25F);
            this.gexScripts.GroupByBoxVisible = false;
            this.gexScripts.Location = new Point(3, 42);
            this.gexScripts.Name = "gexScripts";
            this.gexScripts.Office2007CustomColor = Color.White;
            this.gexScripts.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gexScripts.Size = new Size(666, 316);
            this.gexScripts.TabIndex = 0;
            this.gexScripts.RowCheckStateChanged += new RowCheckStateChangeEventHandler(this.gexScripts_RowCheckStateChanged);
            this.gexScripts.FormattingRow += new RowLoadEventHandler(this.gexScripts_FormattingRow);
            this.gexScripts.SelectionChanged += new EventHandler(this.gexScripts_SelectionChanged);
            this.gexScripts.KeyUp += new KeyEventHandler(this.gexScripts_KeyUp);
            // 
            // tlpToolbar
            // 
            this.tlpToolbar.AutoSize = true;
            this.tlpToolbar.ColumnCount = 15;
            this.tlpToolbar.ColumnStyles.Add(new ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new ColumnStyle());
            this.tlpToolbar.Controls.Add(this.toolbarSeparator1, 0, 0);
            this.tlpToolbar.Controls.Add(this.btnRefresh, 0, 0);
            this.tlpToolbar.Controls.Add(this.btnOpenSourceFile, 2, 0);
            this.tlpToolbar.Controls.Add(this.btnViewDDL, 3, 0);
            this.tlpToolbar.Controls.Add(this.toolbarSeparator2, 4, 0);
            this.tlpToolbar.Controls.Add(this.btnClearGrouping, 5, 0);
            this.tlpToolbar.Controls.Add(this.btnGroupByObject, 6, 0);
            this.tlpToolbar.Controls.Add(this.btnGroupByFile, 7, 0);
            this.tlpToolbar.Controls.Add(this.toolbarSeparator3, 8, 0);
            this.tlpToolbar.Controls.Add(this.btnExpandGroups, 9, 0);
            this.tlpToolbar.Controls.Add(this.btnCollapseGroups, 10, 0);
            this.tlpToolbar.Controls.Add(this.btnUncheckSelected, 13, 0);
            this.tlpToolbar.Controls.Add(this.toolbarSeparator4, 11, 0);
            this.tlpToolbar.Controls.Add(this.btnCheckSelected, 12, 0);
            this.tlpToolbar.Dock = DockStyle.Fill;
            this.tlpToolbar.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tlpToolbar.Location = new Point(3, 3);
            this.tlpToolbar.Name = "tlpToolbar";
            this.tlpToolbar.RowCount = 1;
            this.tlpToolbar.RowStyles.Add(new RowStyle());
            this.tlpToolbar.Size = new Size(666, 33);
            this.tlpToolbar.TabIndex = 2;
            // 
            // toolbarSeparator1
            // 
            this.toolbarSeparator1.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.toolbarSeparator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.toolbarSeparator1.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.toolbarSeparator1.Location = new Point(37, 5);
            this.toolbarSeparator1.Margin = new Padding(1);
            this.toolbarSeparator1.Name = "toolbarSeparator1";
            this.toolbarSeparator1.Size = new Size(2, 23);
            this.toolbarSeparator1.TabIndex = 5;
            // 
            // btnRefresh
            // 
            this.btnRefresh.AutoSize = false;
            this.btnRefresh.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnRefresh.BackColor = Color.Transparent;
            this.btnRefresh.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnRefresh.Location = new Point(1, 0);
            this.btnRefresh.Margin = new Padding(1, 0, 1, 0);
            this.btnRefresh.MinimumSize = new Size(0, 33);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Padding = new Padding(7, 7, 0, 0);
            this.btnRefresh.ShowImage = true;
            this.btnRefresh.Size = new Size(34, 33);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "";
            this.btnRefresh.TitleImage = Resources.Refresh_small;
            this.btnRefresh.ToolTip = null;
            this.btnRefresh.Click += new EventHandler(this.btnRefreshClicked);
            // 
            // btnOpenSourceFile
            // 
            this.btnOpenSourceFile.AutoSize = false;
            this.btnOpenSourceFile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnOpenSourceFile.BackColor = Color.Transparent;
            this.btnOpenSourceFile.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnOpenSourceFile.Location = new Point(41, 0);
            this.btnOpenSourceFile.Margin = new Padding(1, 0, 1, 0);
            this.btnOpenSourceFile.MinimumSize = new Size(0, 33);
            this.btnOpenSourceFile.Name = "btnOpenSourceFile";
            this.btnOpenSourceFile.Padding = new Padding(7, 7, 0, 0);
            this.btnOpenSourceFile.ShowImage = true;
            this.btnOpenSourceFile.Size = new Size(34, 33);
            this.btnOpenSourceFile.TabIndex = 3;
            this.btnOpenSourceFile.Text = "";
            this.btnOpenSourceFile.TitleImage = Resources.Open_small;
            this.btnOpenSourceFile.ToolTip = null;
            this.btnOpenSourceFile.Click += new EventHandler(this.btnOpenSourceFileClicked);
            // 
            // btnViewDDL
            // 
            this.btnViewDDL.AutoSize = false;
            this.btnViewDDL.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnViewDDL.BackColor = Color.Transparent;
            this.btnViewDDL.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnViewDDL.Location = new Point(77, 0);
            this.btnViewDDL.Margin = new Padding(1, 0, 1, 0);
            this.btnViewDDL.MinimumSize = new Size(0, 33);
            this.btnViewDDL.Name = "btnViewDDL";
            this.btnViewDDL.Padding = new Padding(7, 7, 0, 0);
            this.btnViewDDL.ShowImage = true;
            this.btnViewDDL.Size = new Size(34, 33);
            this.btnViewDDL.TabIndex = 4;
            this.btnViewDDL.Text = "";
            this.btnViewDDL.TitleImage = Resources.View_DDL_small;
            this.btnViewDDL.ToolTip = null;
            this.btnViewDDL.Click += new EventHandler(this.btnViewDDLClicked);
            // 
            // toolbarSeparator2
            // 
            this.toolbarSeparator2.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.toolbarSeparator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.toolbarSeparator2.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.toolbarSeparator2.Location = new Point(113, 5);
            this.toolbarSeparator2.Margin = new Padding(1);
            this.toolbarSeparator2.Name = "toolbarSeparator2";
            this.toolbarSeparator2.Size = new Size(2, 23);
            this.toolbarSeparator2.TabIndex = 6;
            // 
            // btnClearGrouping
            // 
            this.btnClearGrouping.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnClearGrouping.BackColor = Color.Transparent;
            this.btnClearGrouping.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnClearGrouping.Location = new Point(116, 0);
            this.btnClearGrouping.MinimumSize = new Size(0, 33);
            this.btnClearGrouping.Name = "btnClearGrouping";
            this.btnClearGrouping.ShowImage = true;
            this.btnClearGrouping.Size = new Size(96, 33);
            this.btnClearGrouping.TabIndex = 7;
            this.btnClearGrouping.Text = "Ungroup";
            this.btnClearGrouping.ToolTip = null;
            this.btnClearGrouping.Click += new EventHandler(this.btnClearGroupingClicked);
            // 
            // btnGroupByObject
            // 
            this.btnGroupByObject.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnGroupByObject.BackColor = Color.Transparent;
            this.btnGroupByObject.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnGroupByObject.Location = new Point(212, 0);
            this.btnGroupByObject.MinimumSize = new Size(0, 33);
            this.btnGroupByObject.Name = "btnGroupByObject";
            this.btnGroupByObject.ShowImage = true;
            this.btnGroupByObject.Size = new Size(134, 33);
            this.btnGroupByObject.TabIndex = 8;
            this.btnGroupByObject.Text = "Group by object";
            this.btnGroupByObject.ToolTip = null;
            this.btnGroupByObject.Click += new EventHandler(this.btnGroupByObjectClicked);
            // 
            // btnGroupByFile
            // 
            this.btnGroupByFile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnGroupByFile.BackColor = Color.Transparent;
            this.btnGroupByFile.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnGroupByFile.Location = new Point(346, 0);
            this.btnGroupByFile.MinimumSize = new Size(0, 33);
            this.btnGroupByFile.Name = "btnGroupByFile";
            this.btnGroupByFile.ShowImage = true;
            this.btnGroupByFile.Size = new Size(117, 33);
            this.btnGroupByFile.TabIndex = 9;
            this.btnGroupByFile.Text = "Group by file";
            this.btnGroupByFile.ToolTip = null;
            this.btnGroupByFile.Click += new EventHandler(this.btnGroupByFileClicked);
            // 
            // toolbarSeparator3
            // 
            this.toolbarSeparator3.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.toolbarSeparator3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.toolbarSeparator3.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.toolbarSeparator3.Location = new Point(464, 5);
            this.toolbarSeparator3.Margin = new Padding(1);
            this.toolbarSeparator3.Name = "toolbarSeparator3";
            this.toolbarSeparator3.Size = new Size(2, 23);
            this.toolbarSeparator3.TabIndex = 10;
            // 
            // btnExpandGroups
            // 
            this.btnExpandGroups.AutoSize = false;
            this.btnExpandGroups.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnExpandGroups.BackColor = Color.Transparent;
            this.btnExpandGroups.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnExpandGroups.Location = new Point(468, 0);
            this.btnExpandGroups.Margin = new Padding(1, 0, 1, 0);
            this.btnExpandGroups.MinimumSize = new Size(0, 33);
            this.btnExpandGroups.Name = "btnExpandGroups";
            this.btnExpandGroups.Padding = new Padding(7, 7, 0, 0);
            this.btnExpandGroups.ShowImage = true;
            this.btnExpandGroups.Size = new Size(34, 33);
            this.btnExpandGroups.TabIndex = 11;
            this.btnExpandGroups.Text = "";
            this.btnExpandGroups.TitleImage = Resources.Expand_Group_small;
            this.btnExpandGroups.ToolTip = null;
            this.btnExpandGroups.Click += new EventHandler(this.btnExpandGroupsClicked);
            // 
            // btnCollapseGroups
            // 
            this.btnCollapseGroups.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.btnCollapseGroups.AutoSize = false;
            this.btnCollapseGroups.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCollapseGroups.BackColor = Color.Transparent;
            this.btnCollapseGroups.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnCollapseGroups.Location = new Point(504, 0);
            this.btnCollapseGroups.Margin = new Padding(1, 0, 1, 0);
            this.btnCollapseGroups.MinimumSize = new Size(0, 33);
            this.btnCollapseGroups.Name = "btnCollapseGroups";
            this.btnCollapseGroups.Padding = new Padding(7, 7, 0, 0);
            this.btnCollapseGroups.ReducedSpacing = true;
            this.btnCollapseGroups.ShowImage = true;
            this.btnCollapseGroups.Size = new Size(34, 33);
            this.btnCollapseGroups.TabIndex = 12;
            this.btnCollapseGroups.Text = "";
            this.btnCollapseGroups.TitleImage = ((Image)(resources.GetObject("btnCollapseGroups.TitleImage")));
            this.btnCollapseGroups.ToolTip = null;
            this.btnCollapseGroups.Click += new EventHandler(this.btnCollapseGroupsClicked);
            // 
            // btnUncheckSelected
            // 
            this.btnUncheckSelected.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.btnUncheckSelected.AutoSize = false;
            this.btnUncheckSelected.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnUncheckSelected.BackColor = Color.Transparent;
            this.btnUncheckSelected.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnUncheckSelected.Location = new Point(580, 0);
            this.btnUncheckSelected.Margin = new Padding(1, 0, 1, 0);
            this.btnUncheckSelected.MinimumSize = new Size(0, 33);
            this.btnUncheckSelected.Name = "btnUncheckSelected";
            this.btnUncheckSelected.Padding = new Padding(7, 7, 0, 0);
            this.btnUncheckSelected.ReducedSpacing = true;
            this.btnUncheckSelected.ShowImage = true;
            this.btnUncheckSelected.Size = new Size(34, 33);
            this.btnUncheckSelected.TabIndex = 13;
            this.btnUncheckSelected.Text = "";
            this.btnUncheckSelected.TitleImage = Resources.UnChecked_Box_small;
            this.btnUncheckSelected.ToolTip = null;
            this.btnUncheckSelected.Click += new EventHandler(this.btnUncheckSelectedClicked);
            // 
            // toolbarSeparator4
            // 
            this.toolbarSeparator4.Anchor = AnchorStyles.None;
            this.toolbarSeparator4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.toolbarSeparator4.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.toolbarSeparator4.Location = new Point(540, 5);
            this.toolbarSeparator4.Margin = new Padding(1);
            this.toolbarSeparator4.Name = "toolbarSeparator4";
            this.toolbarSeparator4.Size = new Size(2, 23);
            this.toolbarSeparator4.TabIndex = 14;
            // 
            // btnCheckSelected
            // 
            this.btnCheckSelected.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.btnCheckSelected.AutoSize = false;
            this.btnCheckSelected.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCheckSelected.BackColor = Color.Transparent;
            this.btnCheckSelected.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnCheckSelected.Location = new Point(544, 0);
            this.btnCheckSelected.Margin = new Padding(1, 0, 1, 0);
            this.btnCheckSelected.MinimumSize = new Size(0, 33);
            this.btnCheckSelected.Name = "btnCheckSelected";
            this.btnCheckSelected.Padding = new Padding(7, 7, 0, 0);
            this.btnCheckSelected.ReducedSpacing = true;
            this.btnCheckSelected.ShowImage = true;
            this.btnCheckSelected.Size = new Size(34, 33);
            this.btnCheckSelected.TabIndex = 15;
            this.btnCheckSelected.Text = "";
            this.btnCheckSelected.TitleImage = Resources.Checked_Box_small;
            this.btnCheckSelected.ToolTip = null;
            this.btnCheckSelected.Click += new EventHandler(this.btnCheckSelectedClicked);
            // 
            // tlpBottom
            // 
            this.tlpBottom.AutoSize = true;
            this.tlpBottom.ColumnCount = 4;
            this.tlpBottom.ColumnStyles.Add(new ColumnStyle());
            this.tlpBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 255F));
            this.tlpBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpBottom.ColumnStyles.Add(new ColumnStyle());
            this.tlpBottom.Controls.Add(this.btnErrors, 0, 0);
            this.tlpBottom.Controls.Add(this.btnScriptingOptions, 3, 0);
            this.tlpBottom.Dock = DockStyle.Fill;
            this.tlpBottom.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tlpBottom.Location = new Point(3, 364);
            this.tlpBottom.Name = "tlpBottom";
            this.tlpBottom.RowCount = 1;
            this.tlpBottom.RowStyles.Add(new RowStyle());
            this.tlpBottom.Size = new Size(666, 33);
            this.tlpBottom.TabIndex = 3;
            // 
            // btnErrors
            // 
            this.btnErrors.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.btnErrors.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnErrors.BackColor = Color.Transparent;
            this.btnErrors.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnErrors.Location = new Point(0, 0);
            this.btnErrors.MinimumSize = new Size(0, 33);
            this.btnErrors.Name = "btnErrors";
            this.btnErrors.Padding = new Padding(0, 2, 0, 3);
            this.btnErrors.ShowImage = true;
            this.btnErrors.Size = new Size(131, 33);
            this.btnErrors.TabIndex = 3;
            this.btnErrors.Text = "1 error, 1 warning";
            this.btnErrors.TitleImage = Resources.Warning_small;
            this.btnErrors.ToolTip = null;
            this.btnErrors.Click += new EventHandler(this.btnErrorsClicked);
            // 
            // btnScriptingOptions
            // 
            this.btnScriptingOptions.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.btnScriptingOptions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnScriptingOptions.BackColor = Color.Transparent;
            this.btnScriptingOptions.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnScriptingOptions.Location = new Point(585, 0);
            this.btnScriptingOptions.MinimumSize = new Size(0, 33);
            this.btnScriptingOptions.Name = "btnScriptingOptions";
            this.btnScriptingOptions.Padding = new Padding(0, 2, 0, 3);
            this.btnScriptingOptions.ShowImage = true;
            this.btnScriptingOptions.Size = new Size(81, 33);
            this.btnScriptingOptions.TabIndex = 4;
            this.btnScriptingOptions.Text = "Options";
            this.btnScriptingOptions.TitleImage = ((Image)(resources.GetObject("btnScriptingOptions.TitleImage")));
            this.btnScriptingOptions.ToolTip = null;
            this.btnScriptingOptions.Click += new EventHandler(this.btnScriptingOptionsClicked);
            // 
            // ObjectsSelection
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.White;
            this.Controls.Add(this.tlpMain);
            this.Name = "ObjectsSelection";
            this.Size = new Size(672, 420);
            this.Load += new EventHandler(this.ObjectsSelection_Load);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gexScripts)).EndInit();
            this.tlpToolbar.ResumeLayout(false);
            this.tlpToolbar.PerformLayout();
            this.tlpBottom.ResumeLayout(false);
            this.tlpBottom.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
