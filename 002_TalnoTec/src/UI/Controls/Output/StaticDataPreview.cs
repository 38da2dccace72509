using DevExpress.XtraEditors;
using SelsaRen.Build.Core;

namespace SelsaRen.Build.UI.Controls.Output
{
    /// <summary>
    /// Wizard page listing the static data of the source tables (Tables\StaticData), a check each for the data to insert
    /// </summary>
    public class StaticDataPreview : XtraUserControl
    {
        #region Fields

        private DevExpress.XtraGrid.GridControl gcStaticData;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStaticData;
        private DevExpress.XtraGrid.Columns.GridColumn colTableName;
        private DevExpress.XtraGrid.Columns.GridColumn colRowCount;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public StaticDataPreview()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the static data of the project's source
        /// </summary>
        public void ApplyOptions()
        {
            BuildHelper.PrepareStaticData();
        }

        /// <summary>
        /// Shows the static data tables, checked as they are to be inserted
        /// </summary>
        public void UpdateStaticData()
        {
            gcStaticData.DataSource = BuildHelper.StaticDataUpdaterHelperObj.StaticDataObjects;
            gvStaticData.ClearSelection();
            for (int i = 0; i < gvStaticData.DataRowCount; i++)
            {
                if (((StaticDataObject)gvStaticData.GetRow(i)).Checked)
                {
                    gvStaticData.SelectRow(i);
                }
            }
        }

        /// <summary>
        /// Marks the checked tables as the ones whose data is inserted
        /// </summary>
        public void CheckSelectedObjects()
        {
            for (int i = 0; i < gvStaticData.DataRowCount; i++)
            {
                ((StaticDataObject)gvStaticData.GetRow(i)).Checked = gvStaticData.IsRowSelected(i);
            }
        }

        /// <summary>
        /// Reads the static data of the project's source (the older wizard's name of <see cref="ApplyOptions"/>)
        /// </summary>
        public void LoadOptions()
        {
            ApplyOptions();
        }

        /// <summary>
        /// Shows the static data tables (the older wizard's name of <see cref="UpdateStaticData"/>)
        /// </summary>
        public void refreshData()
        {
            UpdateStaticData();
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.gcStaticData = new DevExpress.XtraGrid.GridControl();
            this.gvStaticData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTableName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRowCount = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcStaticData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStaticData)).BeginInit();
            this.SuspendLayout();
            // 
            // gcStaticData
            // 
            this.gcStaticData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcStaticData.MainView = this.gvStaticData;
            this.gcStaticData.Name = "gcStaticData";
            this.gcStaticData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStaticData});
            // 
            // gvStaticData
            // 
            this.gvStaticData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTableName,
            this.colRowCount});
            this.gvStaticData.GridControl = this.gcStaticData;
            this.gvStaticData.Name = "gvStaticData";
            this.gvStaticData.OptionsBehavior.Editable = false;
            this.gvStaticData.OptionsSelection.MultiSelect = true;
            this.gvStaticData.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvStaticData.OptionsView.ShowGroupPanel = false;
            this.gvStaticData.OptionsView.ShowIndicator = false;
            // 
            // colTableName
            // 
            this.colTableName.Caption = "Table";
            this.colTableName.FieldName = "TableName";
            this.colTableName.Name = "colTableName";
            this.colTableName.Visible = true;
            this.colTableName.VisibleIndex = 0;
            this.colTableName.Width = 400;
            // 
            // colRowCount
            // 
            this.colRowCount.Caption = "Rows";
            this.colRowCount.FieldName = "RowCount";
            this.colRowCount.Name = "colRowCount";
            this.colRowCount.Visible = true;
            this.colRowCount.VisibleIndex = 1;
            this.colRowCount.Width = 100;
            // 
            // StaticDataPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gcStaticData);
            this.Name = "StaticDataPreview";
            this.Size = new System.Drawing.Size(611, 404);
            ((System.ComponentModel.ISupportInitialize)(this.gcStaticData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStaticData)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
