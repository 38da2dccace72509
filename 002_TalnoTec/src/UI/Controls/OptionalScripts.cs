/*
 * Shows the project's optional script paths in a grid and lets the user add, remove, reorder and
 * replace them. Each edit changes Project.Options.OptionalScripts first, sets needReload, calls
 * LoadOptions to rebuild the grid rows, then calls SetDirty. LoadOptions turns each stored path
 * into an OptionalScriptItem whose 1-based Order is the entry's list position, and the move and
 * replace handlers use Order - 1 to find that entry again. CheckFilePaths marks rows whose file no
 * longer exists with a warning image. SaveOptions writes nothing and returns true, because edits
 * already go into the project options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Common.Metro;
using SelsaRen.Common.UI.Controls;
using SelsaRen.Common.UI;
using Janus.Windows.GridEX;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Build.UI.Controls
{
	/// <summary>
	/// Optional scripts that will be run
	/// </summary>
    internal class OptionalScripts : AxUserControl
	{
		#region Constants

		/// <summary>
		/// URL string for file extensions
		/// </summary>
		private const string URL = ".url";

		#endregion

        #region Fields

        private IContainer components;
        private AxMetroButton btnAddScript;
        private AxMetroButton btnRemoveScript;
        private AxMetroButton btnMoveUp;
        private AxMetroButton btnMoveDown;
        private GridEX gexScripts;
        private TableLayoutPanel tlpToolbar;
        private Label toolbarSeparator1;
        private TableLayoutPanel tlpMain;
        private ToolTip toolTipOptionsScripts;

        #endregion

        #region Properties
        /// <summary>
        /// Current project
        /// </summary>
        public Core.BuildProject Project
        {
            get
            {
                // Read from the main form on every access, so handlers always edit whichever
                // project the main form currently holds.
                return Forms.MainForm.Instance.Project;
            }
        }

	    #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public OptionalScripts()
        {
            // Tooltips are attached after InitializeComponent because the buttons and the ToolTip
            // component are created there.
            InitializeComponent();
            InitializeTooltips();
        }
	    #endregion

        #region Methods

        /// <summary>
        /// Resets the column auto-size mode and fits the columns to the current rows, so widths
        /// follow file names added or removed since the last load.
        /// </summary>
        private void InitializeView()
        {
            //resize columns
            gexScripts.ColumnAutoSizeMode = default(ColumnAutoSizeMode);
            gexScripts.AutoSizeColumns();
        }

        private void InitializeTooltips()
        {
            ToolTipHelper.SetContainerTooltip(toolTipOptionsScripts, btnAddScript, Properties.Tooltips.AddScripts);
            ToolTipHelper.SetContainerTooltip(toolTipOptionsScripts, btnRemoveScript, Properties.Tooltips.RemoveSelectedScript);
            ToolTipHelper.SetContainerTooltip(toolTipOptionsScripts, btnMoveDown, Properties.Tooltips.MoveDownSelectedScript);
            ToolTipHelper.SetContainerTooltip(toolTipOptionsScripts, btnMoveUp, Properties.Tooltips.MoveUpSelectedScript);
        }

        protected override void ApplyUILanguage()
        {
            base.ApplyUILanguage();

            btnAddScript.Text = Properties.GuiStrings.AddScripts3dts;
            btnRemoveScript.Text = Properties.GuiStrings.RemoveScript;
            btnMoveUp.Text = Properties.GuiStrings.MoveUp;
            btnMoveDown.Text = Properties.GuiStrings.MoveDown;

            // Caption indexes follow the column order of the design-time layout: 0 is the order
            // number, 1 the file name, 2 the folder.
            gexScripts.RootTable.Columns[0].Caption = Properties.GuiStrings.ID;
            gexScripts.RootTable.Columns[1].Caption = Properties.GuiStrings.FileName;
            gexScripts.RootTable.Columns[2].Caption = Properties.GuiStrings.Folder;
        }

        /// <summary>
        /// Starts true so the first LoadOptions fills the grid; every edit sets it back to true
        /// before calling LoadOptions, otherwise the reload would stop early.
        /// </summary>
        private bool needReload = true;
        /// <summary>
        /// Do scripts need to be reloaded
        /// </summary>
        public bool NeedReload
        {
            get
            {
                return needReload;
            }
            set
            {
                needReload = value;
            }
        }
		/// <summary>
		/// Loads data from project options
		/// </summary>
		public void LoadOptions()
		{
            //clear grid
            gexScripts.DataSource = null;

			// In the designer the method stops here, so Project and the main form are never read.
			if(!DesignMode)
			{
                if (!needReload)
                {
                    return;
                }

                // Rows are rebuilt from the project list on every reload rather than patched. For
                // example, "C:\s\a.sql" at index 0 becomes Order 1, FileName "a.sql",
                // DirectoryName "C:\s".
                List<OptionalScriptItem> items = new List<OptionalScriptItem>();
				//load optional scripts
				for(int i = 0; i < Project.Options.OptionalScripts.Count; i++)
				{
				    FileInfo file = new FileInfo(Project.Options.OptionalScripts[i]);
					items.Add(new OptionalScriptItem((i + 1), file.Name, file.DirectoryName));
				}
				gexScripts.DataSource = items;
                // Refetch makes the grid read the newly assigned list.
                gexScripts.Refetch();

                // Check for path to file
			    CheckFilePaths();

			    // Cleared only after a full load, so later calls skip rebuilding until an edit
			    // sets the flag again.
			    needReload = false;

                //resize columns
                gexScripts.ColumnAutoSizeMode = default(ColumnAutoSizeMode);
                gexScripts.ColumnAutoResize = true;
			}
		}

		/// <summary>
		/// Saves options to project
		/// </summary>
        /// <param name="silentMode">Takes into account whether forms display messages</param>
		/// <returns>True if save was successful</returns>
		public bool SaveOptions(bool silentMode)
		{
			return true;
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Changes icon to script icon
		/// </summary>
		/// <param name="sender">Grid</param>
		/// <param name="e">Event data</param>
		private void gexScripts_FormattingRow(object sender, RowLoadEventArgs e)
		{
            // Column 1 holds the file name, so every formatted row gets the script icon beside it.
            e.Row.Cells[1].Image = Properties.Resources.Script_small;
		}

		/// <summary>
		/// Browse for script file
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event data</param>
		private void SelectScriptFile(object sender, EventArgs e)
		{
			//browse for file
			OpenFileDialog browse = new OpenFileDialog();
			browse.Title = Properties.GuiStrings.ChooseScriptFileName;
			browse.Filter = "SQL scripts (*.sql)|*.sql|All files (*.*)|*.*";
            browse.InitialDirectory = GuiOptions.Instance.PathToOptionalScripts;
		    // With multiple selection, each chosen file goes through AddScriptFile on its own,
		    // which reloads the grid once per file.
		    browse.Multiselect = true;

			if(browse.ShowDialog() == DialogResult.OK)
			{
                // Files with a ".url" extension, compared case-insensitively, are skipped. The
                // folder of the last accepted file becomes the starting folder for the next
                // browse.
                foreach (string fileName in browse.FileNames)
                {
                    // Ignore URL links.
                    if (string.Compare(Path.GetExtension(fileName), URL, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        GuiOptions.Instance.PathToOptionalScripts = Path.GetDirectoryName(fileName);
                        AddScriptFile(fileName);
                    }
                }
			}
		}

		/// <summary>
		/// Adds file to list
		/// </summary>
		/// <param name="filename">File name</param>
		private void AddScriptFile(string filename)
		{
			// Full paths are compared case-insensitively. A duplicate shows a warning and returns
			// before the list, the grid or the dirty state change.
			for(int i=0; i < Project.Options.OptionalScripts.Count; i++)
				if(string.Compare(Project.Options.OptionalScripts[i], filename, true) == 0)
				{
					MetroMessage.Warning(string.Format(Properties.GuiStrings.ScriptAlreadyExistsInList, filename), 
                        MessageBoxButtons.OK);
					return;
				}
			
			// New scripts are appended, so they get the highest Order.
			Project.Options.OptionalScripts.Add(filename);
            needReload = true;
            //reload options
            LoadOptions();
            SetDirty();

            // Initialize view again. Called to reset columns autosizing
            // when new file is added.
		    InitializeView();
		}

		/// <summary>
		/// Removes selected file from the list
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event data</param>
		private void RemoveScriptFile(object sender, EventArgs e)
		{
			// Remove needs at least one selected row; otherwise the user gets a warning and
			// nothing is asked.
			if(gexScripts.SelectedItems == null || gexScripts.SelectedItems.Count == 0)
			{
				MetroMessage.Warning(Properties.GuiStrings.PleaseSelectScriptFileToRemove, 
                    MessageBoxButtons.OK);
				return;
			}
			// Any answer other than Yes leaves the list unchanged.
			if(MetroMessage.Warning(Properties.GuiStrings.RemoveScriptConfirmation, 
                MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;

			// Entries are matched by folder and file name, case-insensitively, not by Order.
			// Earlier removals shift list indexes, so matching by name keeps later selections
			// pointing at the right entry. Only the first matching entry is removed for each
			// selected row.
			for(int sel=0; sel < gexScripts.SelectedItems.Count; sel++)
			{
                OptionalScriptItem item = gexScripts.SelectedItems[sel].GetRow().DataRow as OptionalScriptItem;
				if(item != null)
				{
					//search through items
					for(int i=0; i < Project.Options.OptionalScripts.Count; i++)
					{
						FileInfo file = new FileInfo(Project.Options.OptionalScripts[i]);
						if(string.Compare(file.DirectoryName, item.DirectoryName, true) == 0 
							&& string.Compare(file.Name, item.FileName, true) == 0)
						{
							Project.Options.OptionalScripts.RemoveAt(i);
							break;
						}
					}
				}
			}
            // A single reload happens after all selected rows have been processed.
            needReload = true;
            //reload options
            LoadOptions();
            SetDirty();
            // Reinitialize view for column autosizing
            InitializeView();
		}

		/// <summary>
		/// Moves selected script down the list
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event data</param>
		private void MoveScriptDown(object sender, EventArgs e)
		{
			// Moving works on exactly one selected row.
			if(gexScripts.SelectedItems == null || gexScripts.SelectedItems.Count != 1)
				return;

			// The last grid row cannot move down.
			if(gexScripts.SelectedItems[0].GetRow().RowIndex >= gexScripts.RowCount - 1)
				return;

            //index of current script
		    int i = ((OptionalScriptItem)gexScripts.SelectedItems[0].GetRow().DataRow).Order - 1;
		    // The list index comes from Order rather than the grid row index, because sorting can
		    // reorder rows. For example, Order 2 gives i = 1, which is swapped with index 2; the
		    // last list entry is refused.
		    if (i >= Project.Options.OptionalScripts.Count - 1)
		        return;
            //store script
		    string filename = Project.Options.OptionalScripts[i];
            //move script down
            Project.Options.OptionalScripts[i] = Project.Options.OptionalScripts[i + 1];
            Project.Options.OptionalScripts[i + 1] = filename;
            needReload = true;
            //reload options
		    LoadOptions();
            SetDirty();
            // Reselects the grid row at i + 1, the script's new place in list order, so repeated
            // clicks keep moving the same script.
            gexScripts.SelectedItems.Clear();
            gexScripts.SelectedItems.Add(i + 1);
		}

		/// <summary>
		/// Moves selected script up the list
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event data</param>
		private void MoveScriptUp(object sender, EventArgs e)
		{
			// Moving works on exactly one selected row.
			if(gexScripts.SelectedItems == null || gexScripts.SelectedItems.Count != 1)
				return;

			// The first grid row cannot move up.
			if(gexScripts.SelectedItems[0].GetRow().RowIndex == 0)
				return;

		    //index of current script
		    int i = ((OptionalScriptItem)gexScripts.SelectedItems[0].GetRow().DataRow).Order - 1;
		    // Order 1 gives i = 0, which has nothing above it. For example, Order 3 gives i = 2,
		    // which is swapped with index 1.
		    if (i <= 0)
		        return;
            //store script
		    string filename = Project.Options.OptionalScripts[i];
            //move script up
            Project.Options.OptionalScripts[i] = Project.Options.OptionalScripts[i - 1];
            Project.Options.OptionalScripts[i - 1] = filename;
            needReload = true;
            //reload options
		    LoadOptions();
            SetDirty();
            // Reselects the grid row at i - 1 so repeated clicks keep moving the same script.
            gexScripts.SelectedItems.Clear();
            gexScripts.SelectedItems.Add(i - 1);
		}

		/// <summary>
		/// Checks user interface
		/// </summary>
		private void CheckInterface()
		{
			//check remove button
			if(gexScripts.SelectedItems == null || gexScripts.SelectedItems.Count == 0)
				btnRemoveScript.Enabled = false;
			else
				btnRemoveScript.Enabled = true;

			//move up button
			if(gexScripts.SelectedItems == null || gexScripts.SelectedItems.Count != 1 || gexScripts.SelectedItems[0].GetRow().RowIndex == 0)
				btnMoveUp.Enabled = false;
			else
				btnMoveUp.Enabled = true;

			//move down button
			if(gexScripts.SelectedItems == null || gexScripts.SelectedItems.Count != 1 || gexScripts.SelectedItems[0].GetRow().RowIndex >= gexScripts.RowCount - 1)
				btnMoveDown.Enabled = false;
			else
				btnMoveDown.Enabled = true;

		    // After the button states are updated, missing-file markers are applied again to the
		    // current rows.
		    CheckFilePaths();
		}

		/// <summary>
		/// Loads options at form load
		/// </summary>
		/// <param name="sender">Control sender</param>
		/// <param name="e">Event data</param>
		private void OptionalScripts_Load(object sender, EventArgs e)
		{
			// First fill of the grid; needReload is still true at this point, so the rows are
			// built.
			LoadOptions();
		}

        /// <summary>
        /// Handles the selection change of the grid
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event data</param>
        private void gexScripts_SelectionChanged(object sender, EventArgs e)
        {
        }

        // Rechecks file paths after the list is sorted
        private void GexScriptsSortKeysChanged(object sender, EventArgs e)
        {
            CheckFilePaths();
        }

        /// <summary>
        /// Check every file on path
        /// </summary>
        /// <returns>True if all files exist</returns>
	    public bool CheckFilePaths()
	    {
            // An empty grid returns true, and one missing file is enough to return false. Rows
            // whose file exists are left as they are.
            bool passedValidation = true;
	        foreach (GridEXRow row in gexScripts.GetRows())
	        {
                OptionalScriptItem item = row.DataRow as OptionalScriptItem;
                if (item != null)
                {
                    // The path is rebuilt from the row's folder and name, which LoadOptions split
                    // out of the stored path.
                    var path = Path.Combine(item.DirectoryName, item.FileName);
                    if (!File.Exists(path))
                    {
                        // The marker goes on cell 0 with a fresh format style, a warning image and
                        // a tooltip naming the missing path.
                        row.Cells[0].FormatStyle = new GridEXFormatStyle();
                        row.Cells[0].Image = Properties.Resources.Warning_small;
                        row.Cells[0].ToolTipText = 
                            string.Format(Properties.GuiStrings.FileNotFound, path);
                        
                        passedValidation = false;
                    }
                }
            }

	        return passedValidation;
	    }

        /// <summary>
        /// Allow user to change script on path if something went wrong.
        /// </summary>
        /// <param name="sender">Grid</param>
        /// <param name="e">Event data</param>
        private void GexScriptsRowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Double-clicking a row replaces that one script with a newly chosen file at the same
            // position.
            GridEXRow row = e.Row;
            OptionalScriptItem item = row.DataRow as OptionalScriptItem;
            if (item == null)
            {
                return;
            }

            OpenFileDialog browse = new OpenFileDialog
            {
                Title = Properties.GuiStrings.ChooseScriptFileName,
                Filter = "SQL scripts (*.sql)|*.sql|All files (*.*)|*.*",
                InitialDirectory = GuiOptions.Instance.PathToOptionalScripts,
                Multiselect = false
            };

            if (browse.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string fileName = browse.FileName;
            GuiOptions.Instance.PathToOptionalScripts = Path.GetDirectoryName(fileName);

            // Keeps the old Order so the replacement takes the same list slot; Order - 1 indexes
            // both lists below.
            OptionalScriptItem newItem = new OptionalScriptItem(item.Order, Path.GetFileName(fileName),
                Path.GetDirectoryName(fileName));

            List<OptionalScriptItem> dataSource =
                row.GridEX.DataSource as List<OptionalScriptItem>;

            // If the grid is not bound to a List<OptionalScriptItem>, neither list is changed and
            // nothing is marked dirty; only the grid is refreshed.
            if (dataSource != null)
            {
                dataSource[item.Order - 1] = newItem;
                // The project list receives the full path, and the grid row receives the name and
                // folder split apart, matching how LoadOptions builds rows.
                Project.Options.OptionalScripts[item.Order - 1] = fileName;
                SetDirty();
            }

            // Refetch picks up the replaced item in the bound list, and Refresh redraws the grid.
            row.GridEX.Refetch();
            row.GridEX.Refresh();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns the tooltip component.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar and grid and wires the four buttons to the add, remove and move
        /// handlers. It connects the grid's double-click, formatting, sort and selection events,
        /// and Load to OptionalScripts_Load. Grid columns come from the design-time layout string
        /// in the resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gexScripts_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionalScripts));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpToolbar = new System.Windows.Forms.TableLayoutPanel();
            this.btnAddScript = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnRemoveScript = new SelsaRen.Common.Metro.AxMetroButton();
            this.toolbarSeparator1 = new System.Windows.Forms.Label();
            this.btnMoveUp = new SelsaRen.Common.Metro.AxMetroButton();
            this.btnMoveDown = new SelsaRen.Common.Metro.AxMetroButton();
            this.gexScripts = new Janus.Windows.GridEX.GridEX();
            this.toolTipOptionsScripts = new System.Windows.Forms.ToolTip(this.components);
            this.tlpMain.SuspendLayout();
            this.tlpToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gexScripts)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.tlpToolbar, 0, 0);
            this.tlpMain.Controls.Add(this.gexScripts, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(497, 132);
            this.tlpMain.TabIndex = 1;
            // 
            // tlpToolbar
            // 
            this.tlpToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpToolbar.AutoSize = true;
            this.tlpToolbar.ColumnCount = 6;
            this.tlpToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpToolbar.Controls.Add(this.btnAddScript, 0, 0);
            this.tlpToolbar.Controls.Add(this.btnRemoveScript, 1, 0);
            this.tlpToolbar.Controls.Add(this.toolbarSeparator1, 2, 0);
            this.tlpToolbar.Controls.Add(this.btnMoveUp, 3, 0);
            this.tlpToolbar.Controls.Add(this.btnMoveDown, 4, 0);
            this.tlpToolbar.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tlpToolbar.Location = new System.Drawing.Point(1, 1);
            this.tlpToolbar.Margin = new System.Windows.Forms.Padding(1);
            this.tlpToolbar.Name = "tlpToolbar";
            this.tlpToolbar.RowCount = 1;
            this.tlpToolbar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpToolbar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpToolbar.Size = new System.Drawing.Size(495, 33);
            this.tlpToolbar.TabIndex = 1;
            // 
            // btnAddScript
            // 
            this.btnAddScript.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddScript.BackColor = System.Drawing.Color.Transparent;
            this.btnAddScript.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAddScript.Location = new System.Drawing.Point(0, 0);
            this.btnAddScript.MinimumSize = new System.Drawing.Size(0, 33);
            this.btnAddScript.Name = "btnAddScript";
            this.btnAddScript.ShowImage = true;
            this.btnAddScript.Size = new System.Drawing.Size(61, 33);
            this.btnAddScript.TabIndex = 0;
            this.btnAddScript.Text = "Add";
            this.btnAddScript.TitleImage = global::SelsaRen.Build.Properties.Resources.Script_Add_small;
            this.btnAddScript.ToolTip = null;
            this.btnAddScript.Click += new System.EventHandler(this.SelectScriptFile);
            // 
            // btnRemoveScript
            // 
            this.btnRemoveScript.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRemoveScript.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoveScript.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnRemoveScript.Location = new System.Drawing.Point(61, 0);
            this.btnRemoveScript.MinimumSize = new System.Drawing.Size(0, 33);
            this.btnRemoveScript.Name = "btnRemoveScript";
            this.btnRemoveScript.ShowImage = true;
            this.btnRemoveScript.Size = new System.Drawing.Size(82, 33);
            this.btnRemoveScript.TabIndex = 1;
            this.btnRemoveScript.Text = "Remove";
            this.btnRemoveScript.TitleImage = global::SelsaRen.Build.Properties.Resources.Script_Remove_small;
            this.btnRemoveScript.ToolTip = null;
            this.btnRemoveScript.Click += new System.EventHandler(this.RemoveScriptFile);
            // 
            // toolbarSeparator1
            // 
            this.toolbarSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.toolbarSeparator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.toolbarSeparator1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolbarSeparator1.Location = new System.Drawing.Point(144, 5);
            this.toolbarSeparator1.Margin = new System.Windows.Forms.Padding(1);
            this.toolbarSeparator1.Name = "toolbarSeparator1";
            this.toolbarSeparator1.Size = new System.Drawing.Size(2, 22);
            this.toolbarSeparator1.TabIndex = 2;
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMoveUp.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveUp.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnMoveUp.Location = new System.Drawing.Point(147, 0);
            this.btnMoveUp.MinimumSize = new System.Drawing.Size(0, 33);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.ShowImage = true;
            this.btnMoveUp.Size = new System.Drawing.Size(54, 33);
            this.btnMoveUp.TabIndex = 0;
            this.btnMoveUp.Text = "Up";
            this.btnMoveUp.TitleImage = global::SelsaRen.Build.Properties.Resources.Script_Up_small;
            this.btnMoveUp.ToolTip = null;
            this.btnMoveUp.Click += new System.EventHandler(this.MoveScriptUp);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMoveDown.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveDown.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnMoveDown.Location = new System.Drawing.Point(201, 0);
            this.btnMoveDown.MinimumSize = new System.Drawing.Size(0, 33);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.ShowImage = true;
            this.btnMoveDown.Size = new System.Drawing.Size(70, 33);
            this.btnMoveDown.TabIndex = 0;
            this.btnMoveDown.Text = "Down";
            this.btnMoveDown.TitleImage = global::SelsaRen.Build.Properties.Resources.Script_Down_small;
            this.btnMoveDown.ToolTip = null;
            this.btnMoveDown.Click += new System.EventHandler(this.MoveScriptDown);
            // 
            // gexScripts
            // 
            this.gexScripts.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gexScripts.ColumnAutoResize = true;
            gexScripts_DesignTimeLayout.LayoutString = resources.GetString("gexScripts_DesignTimeLayout.LayoutString");
            this.gexScripts.DesignTimeLayout = gexScripts_DesignTimeLayout;
            this.gexScripts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gexScripts.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gexScripts.GroupByBoxVisible = false;
            this.gexScripts.Location = new System.Drawing.Point(3, 38);
            this.gexScripts.Name = "gexScripts";
            this.gexScripts.Size = new System.Drawing.Size(491, 97);
            this.gexScripts.TabIndex = 0;
            this.gexScripts.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.GexScriptsRowDoubleClick);
            this.gexScripts.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexScripts_FormattingRow);
            this.gexScripts.SortKeysChanged += new System.EventHandler(this.GexScriptsSortKeysChanged);
            this.gexScripts.SelectionChanged += new System.EventHandler(this.gexScripts_SelectionChanged);
            // 
            // OptionalScripts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "OptionalScripts";
            this.Size = new System.Drawing.Size(497, 132);
            this.Load += new System.EventHandler(this.OptionalScripts_Load);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpToolbar.ResumeLayout(false);
            this.tlpToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gexScripts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

		#region Helper class

        /// <summary>
        /// Read-only row bound to the grid. Order is the 1-based position of the script in the
        /// project list when the row was built, and it becomes stale if the list changes without a
        /// reload.
        /// </summary>
        internal class OptionalScriptItem
        {
            private int m_order = 0;
            private string m_fileName = string.Empty;
            private string m_directoryName = string.Empty;

            public OptionalScriptItem(int order, string fileName, string directoryName)
            {
                m_order = order;
                m_fileName = fileName;
                m_directoryName = directoryName;
            }

            public int Order
            {
                get
                {
                    return m_order;
                }
            }

            public string FileName
            {
                get
                {
                    return m_fileName;
                }
            }

            public string DirectoryName
            {
                get
                {
                    return m_directoryName;
                }
            }
        }
		#endregion
	}
}
