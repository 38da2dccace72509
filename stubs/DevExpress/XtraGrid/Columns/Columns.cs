// Stands in for DevExpress WinForms (DevExpress.XtraGrid.Columns): the columns of a grid view, their grouping and sorting.
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool ShowInExpressionEditor { get; set; } = true;
    }

    /// <summary>A column: a bound field or (UnboundType set) values asked from the view's CustomUnboundColumnData.</summary>
    public class GridColumn
    {
        private bool m_visible;
        private int m_visibleIndex = -1;
        private int m_groupIndex = -1;

        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public int Width { get; set; } = 75;
        public RepositoryItem ColumnEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                if (value && m_visibleIndex < 0)
                {
                    m_visibleIndex = View == null ? 0 : View.Columns.Max(c => c.m_visibleIndex) + 1;
                }

                View?.OnColumnChanged();
            }
        }

        /// <summary>The place among the shown columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get { return m_visible ? m_visibleIndex : -1; }
            set
            {
                m_visibleIndex = value;
                m_visible = value >= 0;
                View?.OnColumnChanged();
            }
        }

        /// <summary>The level at which the view groups its rows by this column; -1: not grouped.</summary>
        public int GroupIndex
        {
            get { return m_groupIndex; }
            set
            {
                m_groupIndex = value;
                View?.OnColumnChanged();
            }
        }

        internal GridView View { get; set; }

        public void Group()
        {
            GroupIndex = View?.GroupCount ?? 0;
        }

        public void UnGroup()
        {
            GroupIndex = -1;
        }

        internal void SetGroupIndex(int groupIndex)
        {
            m_groupIndex = groupIndex;
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
}
