// Stands in for Janus WinForms (Janus.Windows.GridEX): a grid on a DataGridView. It shows the items of its data source
// (a list, or a table of a DataSet named by DataMember) as records with a check box, their public properties as the
// columns, grouped under header rows by the column of RootTable.Groups; a click on a column header sorts the records.
// The look settings (card view, borders, focus, layout string...) are kept without effect.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public enum InheritableBoolean
    {
        Default,
        True,
        False
    }

    public enum BorderStyle
    {
        Default,
        None,
        Flat,
        Sunken,
        Raised
    }

    public enum CellToolTip
    {
        NoToolTip,
        TruncatedText,
        DelayedDisplay
    }

    public enum ButtonAppearance
    {
        Regular,
        Flat
    }

    public enum TabKeyBehavior
    {
        ColumnNavigation,
        ControlNavigation
    }

    public enum View
    {
        TableView,
        CardView
    }

    public enum SelectionMode
    {
        SingleSelection,
        MultipleSelection
    }

    public enum FocusStyle
    {
        None,
        Solid
    }

    public enum ColumnAutoSizeMode
    {
        AllCellsAndHeader,
        DataSource,
        Header
    }

    public enum RowType
    {
        Record,
        GroupHeader
    }

    public enum TextAlignment
    {
        Empty,
        Near,
        Center,
        Far
    }

    public class GridEXLayout
    {
        public string LayoutString { get; set; }
    }

    public class GridEXFormatStyle
    {
    }

    public class GridEXEditorsControlStyle
    {
        public ButtonAppearance ButtonAppearance { get; set; }
    }

    public class GridEXColumn
    {
        internal GridEXColumn(GridEXTable table, int index, string dataMember, string caption)
        {
            Table = table;
            Index = index;
            DataMember = dataMember;
            Caption = caption;
        }

        public int Index { get; }
        public string DataMember { get; }
        internal GridEXTable Table { get; }
        private string m_caption;

        public string Caption
        {
            get { return m_caption; }
            set
            {
                m_caption = value;
                Table.Grid.ShowCaption(this);
            }
        }
    }

    public class GridEXGroup
    {
        public GridEXGroup(GridEXColumn column)
        {
            Column = column;
            GroupPrefix = column.Caption + ": ";
        }

        public GridEXColumn Column { get; }
        public string GroupPrefix { get; set; }
    }

    public class GridEXGroupCollection : Collection<GridEXGroup>
    {
        private readonly GridEX m_grid;

        internal GridEXGroupCollection(GridEX grid)
        {
            m_grid = grid;
        }

        public GridEXGroup Add(GridEXColumn column)
        {
            GridEXGroup group = new GridEXGroup(column);
            Add(group);
            return group;
        }

        protected override void InsertItem(int index, GridEXGroup item)
        {
            base.InsertItem(index, item);
            m_grid.Refetch();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            m_grid.Refetch();
        }
    }

    public class GridEXTable
    {
        internal GridEXTable(GridEX grid)
        {
            Grid = grid;
            Groups = new GridEXGroupCollection(grid);
        }

        internal GridEX Grid { get; }
        public List<GridEXColumn> Columns { get; } = new List<GridEXColumn>();
        public GridEXGroupCollection Groups { get; }
    }

    public class GridEXCell
    {
        public object Value { get; internal set; }
        public Image Image { get; set; }
        public GridEXFormatStyle FormatStyle { get; set; }
        public string ToolTipText { get; set; }
    }

    public class GridEXRow
    {
        private readonly List<GridEXRow> m_children = new List<GridEXRow>();
        private bool m_checked;

        internal GridEXRow(GridEX grid, object dataRow, GridEXGroup group, string groupCaption)
        {
            GridEX = grid;
            DataRow = dataRow;
            Group = group;
            GroupCaption = groupCaption;
            RowType = group == null ? RowType.Record : RowType.GroupHeader;
            foreach (GridEXColumn column in grid.RootTable.Columns)
            {
                Cells.Add(new GridEXCell { Value = dataRow == null ? null : grid.GetValue(dataRow, column) });
            }
        }

        public GridEX GridEX { get; }
        public object DataRow { get; }
        public RowType RowType { get; }
        public GridEXGroup Group { get; }
        public string GroupCaption { get; set; }
        public Image GroupImage { get; set; }
        public List<GridEXCell> Cells { get; } = new List<GridEXCell>();
        public int RowIndex { get; internal set; } = -1;
        internal bool Expanded { get; set; } = true;
        internal List<GridEXRow> Children => m_children;

        // A group header is checked when all its records are; checking it checks them
        public bool IsChecked
        {
            get { return RowType == RowType.Record ? m_checked : m_children.Count > 0 && m_children.All(child => child.IsChecked); }
            set
            {
                if (RowType == RowType.GroupHeader)
                {
                    m_children.ForEach(child => child.IsChecked = value);
                    GridEX.ShowRow(this);
                }
                else if (m_checked != value)
                {
                    m_checked = value;
                    GridEX.ShowRow(this);
                    GridEX.OnRowCheckStateChanged(new RowCheckStateChangeEventArgs(this));
                }
            }
        }

        public GridEXRow[] GetChildRows()
        {
            return m_children.ToArray();
        }
    }

    public class GridEXSelectedItem
    {
        private readonly GridEXRow m_row;

        internal GridEXSelectedItem(GridEXRow row)
        {
            m_row = row;
        }

        public GridEXRow GetRow()
        {
            return m_row;
        }
    }

    public class GridEXSelectedItemCollection
    {
        private readonly GridEX m_grid;

        internal GridEXSelectedItemCollection(GridEX grid)
        {
            m_grid = grid;
        }

        public int Count => m_grid.Inner.SelectedRows.Count;

        public GridEXSelectedItem this[int index] => new GridEXSelectedItem(m_grid.SelectedRows()[index]);

        public void Clear()
        {
            m_grid.Inner.ClearSelection();
        }

        // Selects the row shown at a position
        public void Add(int position)
        {
            if (position >= 0 && position < m_grid.Inner.Rows.Count)
            {
                m_grid.Inner.Rows[position].Selected = true;
            }
        }
    }

    public class RowLoadEventArgs : EventArgs
    {
        public RowLoadEventArgs(GridEXRow row)
        {
            Row = row;
        }

        public GridEXRow Row { get; }
    }

    public class RowActionEventArgs : EventArgs
    {
        public RowActionEventArgs(GridEXRow row)
        {
            Row = row;
        }

        public GridEXRow Row { get; }
    }

    public class RowCheckStateChangeEventArgs : EventArgs
    {
        public RowCheckStateChangeEventArgs(GridEXRow row)
        {
            Row = row;
        }

        public GridEXRow Row { get; }
        public bool IsChecked => Row.IsChecked;
    }

    public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);

    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);

    public delegate void RowCheckStateChangeEventHandler(object sender, RowCheckStateChangeEventArgs e);

    public class GridEX : UserControl, ISupportInitialize
    {
        private readonly List<GridEXRow> m_rows = new List<GridEXRow>();
        private readonly List<GridEXRow> m_shown = new List<GridEXRow>();
        private object m_dataSource;
        private GridEXColumn m_sortColumn;
        private SelectionMode m_selectionMode;

        public GridEX()
        {
            RootTable = new GridEXTable(this);
            SelectedItems = new GridEXSelectedItemCollection(this);
            Inner.Columns.Add(new DataGridViewCheckBoxColumn { Width = 24, SortMode = DataGridViewColumnSortMode.NotSortable });
            Inner.CellContentClick += ViewCellContentClick;
            Inner.CellDoubleClick += (sender, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    RowDoubleClick?.Invoke(this, new RowActionEventArgs(m_shown[e.RowIndex]));
                }
            };
            Inner.ColumnHeaderMouseClick += ViewColumnHeaderMouseClick;
            Inner.CellPainting += ViewCellPainting;
            Inner.SelectionChanged += (sender, e) => SelectionChanged?.Invoke(this, EventArgs.Empty);
            Inner.KeyUp += (sender, e) => OnKeyUp(e);
            Controls.Add(Inner);
        }

        public event RowLoadEventHandler FormattingRow;
        public event RowActionEventHandler RowDoubleClick;
        public event RowCheckStateChangeEventHandler RowCheckStateChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler SortKeysChanged;

        internal DataGridView Inner { get; } = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false,
            BackgroundColor = SystemColors.Window
        };

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridEXTable RootTable { get; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridEXSelectedItemCollection SelectedItems { get; }

        public object DataSource
        {
            get { return m_dataSource; }
            set
            {
                m_dataSource = value;
                Refetch();
            }
        }

        public string DataMember { get; set; }

        public GridEXRow CurrentRow => Inner.CurrentRow == null ? null : m_shown[Inner.CurrentRow.Index];

        public int RowCount => m_shown.Count;

        public bool ColumnAutoResize
        {
            get { return Inner.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill; }
            set { Inner.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }

        public SelectionMode SelectionMode
        {
            get { return m_selectionMode; }
            set
            {
                m_selectionMode = value;
                Inner.MultiSelect = value == SelectionMode.MultipleSelection;
            }
        }

        public bool AllowCardSizing { get; set; }
        public InheritableBoolean AllowEdit { get; set; }
        public new BorderStyle BorderStyle { get; set; }
        public bool CardBorders { get; set; }
        public bool CardHeaders { get; set; }
        public int CardSpacing { get; set; }
        public int CardWidth { get; set; }
        public CellToolTip CellToolTip { get; set; }
        public bool CenterSingleCard { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public GridEXLayout DesignTimeLayout { get; set; }
        public GridEXEditorsControlStyle EditorsControlStyle { get; } = new GridEXEditorsControlStyle();
        public FocusStyle FocusStyle { get; set; }
        public bool GroupByBoxVisible { get; set; }
        public Color Office2007CustomColor { get; set; }
        public bool ShowEmptyFields { get; set; }
        public TabKeyBehavior TabKeyBehavior { get; set; }
        public View View { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // Takes the columns from the properties of the data source's items
        public void RetrieveStructure()
        {
            AddColumns();
            Refetch();
        }

        private void AddColumns()
        {
            RootTable.Columns.Clear();
            while (Inner.Columns.Count > 1)
            {
                Inner.Columns.RemoveAt(1);
            }
            foreach (PropertyDescriptor property in ItemProperties(Items()))
            {
                Inner.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = property.DisplayName, SortMode = DataGridViewColumnSortMode.Programmatic });
                RootTable.Columns.Add(new GridEXColumn(RootTable, RootTable.Columns.Count, property.Name, property.DisplayName));
            }
        }

        // Reads the records again from the data source, groups and shows them
        public void Refetch()
        {
            m_rows.Clear();
            IList items = Items();
            if (items != null && items.Count > 0 && RootTable.Columns.Count == 0)
            {
                AddColumns();
            }
            List<GridEXRow> records = (items ?? new object[0]).Cast<object>().Select(item => new GridEXRow(this, item, null, null)).ToList();
            if (m_sortColumn != null)
            {
                records = records.OrderBy(row => Convert.ToString(row.Cells[m_sortColumn.Index].Value)).ToList();
            }
            if (RootTable.Groups.Count == 0)
            {
                m_rows.AddRange(records);
            }
            else
            {
                GridEXGroup group = RootTable.Groups[0];
                foreach (IGrouping<string, GridEXRow> values in records.GroupBy(row => Convert.ToString(row.Cells[group.Column.Index].Value)).OrderBy(values => values.Key))
                {
                    GridEXRow header = new GridEXRow(this, null, group, group.GroupPrefix + values.Key);
                    header.Children.AddRange(values);
                    m_rows.Add(header);
                }
            }
            Render();
        }

        public GridEXRow[] GetRows()
        {
            return m_rows.ToArray();
        }

        public GridEXRow GetRow()
        {
            return CurrentRow;
        }

        public bool MoveNext()
        {
            int next = Inner.CurrentRow == null ? 0 : Inner.CurrentRow.Index + 1;
            if (next >= Inner.Rows.Count)
            {
                return false;
            }
            Inner.CurrentCell = Inner.Rows[next].Cells[Inner.Columns.Count > 1 ? 1 : 0];
            return true;
        }

        public void AutoSizeColumns()
        {
            Inner.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        public void CollapseGroups()
        {
            ExpandGroups(false);
        }

        public void ExpandGroups()
        {
            ExpandGroups(true);
        }

        internal object GetValue(object item, GridEXColumn column)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(item)[column.DataMember];
            return property?.GetValue(item);
        }

        internal GridEXRow[] SelectedRows()
        {
            return Inner.SelectedRows.Cast<DataGridViewRow>().OrderBy(row => row.Index).Select(row => m_shown[row.Index]).ToArray();
        }

        internal void ShowCaption(GridEXColumn column)
        {
            if (column.Index + 1 < Inner.Columns.Count)
            {
                Inner.Columns[column.Index + 1].HeaderText = column.Caption;
            }
        }

        internal void ShowRow(GridEXRow row)
        {
            int index = m_shown.IndexOf(row);
            if (index >= 0)
            {
                Inner.Rows[index].Cells[0].Value = row.IsChecked;
            }
            if (row.RowType == RowType.Record)
            {
                GridEXRow header = m_rows.FirstOrDefault(group => group.Children.Contains(row));
                if (header != null)
                {
                    ShowRow(header);
                }
            }
        }

        internal void OnRowCheckStateChanged(RowCheckStateChangeEventArgs e)
        {
            RowCheckStateChanged?.Invoke(this, e);
        }

        // The items of the data source: a list, or the rows of a table (of a DataSet, named by DataMember)
        private IList Items()
        {
            object source = m_dataSource;
            DataSet set = source as DataSet;
            if (set != null)
            {
                source = string.IsNullOrEmpty(DataMember) ? set.Tables[0] : set.Tables[DataMember];
            }
            IListSource listSource = source as IListSource;
            return listSource != null ? listSource.GetList() : source as IList;
        }

        private static PropertyDescriptorCollection ItemProperties(IList items)
        {
            ITypedList typed = items as ITypedList;
            if (typed != null)
            {
                return typed.GetItemProperties(null);
            }
            Type type = items?.GetType().GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>))
                .Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
            return type != null ? TypeDescriptor.GetProperties(type)
                : items != null && items.Count > 0 ? TypeDescriptor.GetProperties(items[0]) : PropertyDescriptorCollection.Empty;
        }

        private void ExpandGroups(bool expanded)
        {
            m_rows.ForEach(row => row.Expanded = expanded);
            Render();
        }

        private void Render()
        {
            Inner.Rows.Clear();
            m_shown.Clear();
            foreach (GridEXRow row in m_rows)
            {
                AddRow(row);
                if (row.RowType == RowType.GroupHeader && row.Expanded)
                {
                    row.Children.ForEach(AddRow);
                }
            }
        }

        private void AddRow(GridEXRow row)
        {
            row.RowIndex = m_shown.Count;
            FormattingRow?.Invoke(this, new RowLoadEventArgs(row));
            object[] values = new object[Inner.Columns.Count];
            values[0] = row.IsChecked;
            for (int i = 1; i < values.Length; i++)
            {
                values[i] = row.RowType == RowType.GroupHeader ? (i == 1 ? (row.Expanded ? "- " : "+ ") + row.GroupCaption : null) : row.Cells[i - 1].Value;
            }
            int index = Inner.Rows.Add(values);
            m_shown.Add(row);
            for (int i = 1; i < values.Length && row.RowType == RowType.Record; i++)
            {
                Inner.Rows[index].Cells[i].ToolTipText = row.Cells[i - 1].ToolTipText ?? string.Empty;
            }
            if (row.RowType == RowType.GroupHeader)
            {
                Inner.Rows[index].DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
            }
        }

        private Image CellImage(int rowIndex, int columnIndex)
        {
            GridEXRow row = m_shown[rowIndex];
            return row.RowType == RowType.GroupHeader ? (columnIndex == 1 ? row.GroupImage : null) : row.Cells[columnIndex - 1].Image;
        }

        private void ViewCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            GridEXRow row = m_shown[e.RowIndex];
            if (e.ColumnIndex == 0)
            {
                row.IsChecked = !row.IsChecked;
            }
            else if (row.RowType == RowType.GroupHeader)
            {
                row.Expanded = !row.Expanded;
                Render();
            }
        }

        private void ViewColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex > 0)
            {
                m_sortColumn = RootTable.Columns[e.ColumnIndex - 1];
                Refetch();
                SortKeysChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // Draws the image of a cell before its text
        private void ViewCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            Image image = e.RowIndex >= 0 && e.ColumnIndex > 0 ? CellImage(e.RowIndex, e.ColumnIndex) : null;
            if (image == null)
            {
                return;
            }
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            Rectangle bounds = e.CellBounds;
            using (Brush back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
            {
                e.Graphics.FillRectangle(back, bounds);
            }
            e.Paint(bounds, DataGridViewPaintParts.Border);
            int size = Math.Min(image.Height, bounds.Height - 2);
            e.Graphics.DrawImage(image, bounds.X + 2, bounds.Y + (bounds.Height - size) / 2, size, size);
            Rectangle text = new Rectangle(bounds.X + size + 4, bounds.Y, bounds.Width - size - 4, bounds.Height);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, text,
                selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.Handled = true;
        }
    }
}
