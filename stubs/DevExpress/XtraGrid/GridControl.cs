// Stands in for DevExpress WinForms (DevExpress.XtraGrid): the grid control, a DataGridView that its main view fills
// from the DataSource.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class ControlNavigator
    {
        public Padding Margin { get; set; }
    }

    public class GridControl : Control, ISupportInitialize
    {
        private object m_dataSource;
        private BaseView m_mainView;

        public GridControl()
        {
            Controls.Add(Grid);
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public DefaultBoolean AllowRestoreSelectionAndFocusedRow { get; set; }
        public object MenuManager { get; set; }

        /// <summary>A list (or list source) whose items are the rows.</summary>
        public object DataSource
        {
            get { return m_dataSource; }
            set
            {
                m_dataSource = value;
                m_mainView?.OnDataChanged(true);
            }
        }

        public BaseView MainView
        {
            get { return m_mainView; }
            set
            {
                m_mainView = value;
                if (value != null && value.GridControl != this)
                {
                    value.GridControl = this;
                }
            }
        }

        internal DataGridView Grid { get; } = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false,
            RowHeadersVisible = false,
            BackgroundColor = SystemColors.Window,
            BorderStyle = BorderStyle.None
        };

        public void ForceInitialize()
        {
            m_mainView?.Rebuild();
        }

        /// <summary>Reads the rows of the data source again, keeping the selection.</summary>
        public void RefreshDataSource()
        {
            m_mainView?.OnDataChanged(false);
        }

        public override void Refresh()
        {
            m_mainView?.Rebuild();
            base.Refresh();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            m_mainView?.Rebuild();
        }
    }
}
