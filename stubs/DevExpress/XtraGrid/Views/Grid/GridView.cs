// Stands in for DevExpress WinForms (DevExpress.XtraGrid.Views.Grid): the grid view, which fills its grid control's
// DataGridView with the rows of the data source: sorted, grouped by the columns' GroupIndex (group rows that expand
// and collapse), with display texts asked from CustomColumnDisplayText (the <image=...> tags of DevExpress HTML are
// dropped), unbound values from CustomUnboundColumnData, cell editors from CustomRowCellEdit and custom drawing by
// CustomDrawCell and CustomDrawGroupRow.
// Row handles: data rows are numbered 0.. in data source order, group rows -1, -2, ... With MultiSelect the selection
// is a set of data rows, shown and changed by a check box column in CheckBoxRowSelect mode; otherwise the selected row
// is the focused one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode
    {
        RowSelect,
        CellSelect,
        CheckBoxRowSelect
    }

    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus
    }

    /// <summary>Asks for the editor of one cell; the column's editor unless a handler sets another.</summary>
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public int CheckBoxSelectorColumnWidth { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class GridOptionsView
    {
        public int BestFitMaxRowCount { get; set; } = -1;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public bool ShowIndicator { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
    }

    public class GridView : BaseView
    {
        private static readonly Regex s_imageTags = new Regex(@"<image=[^>]*>\s?", RegexOptions.IgnoreCase);
        private static readonly GridGroupRowPainter s_groupPainter = new GridGroupRowPainter();

        private readonly List<object> m_rows = new List<object>();
        private readonly HashSet<int> m_selected = new HashSet<int>();
        private readonly HashSet<string> m_collapsed = new HashSet<string>();
        private readonly List<GroupRow> m_groups = new List<GroupRow>();
        private readonly List<GroupRow> m_topGroups = new List<GroupRow>();
        private readonly List<int> m_display = new List<int>();
        private readonly Dictionary<int, int> m_gridRowOfHandle = new Dictionary<int, int>();
        private GridControl m_gridControl;
        private int m_focusedRowHandle = int.MinValue;
        private bool m_initializing;
        private bool m_rebuilding;

        public GridView()
        {
            Columns.Added += (index, column) => column.View = this;
            Columns.Changed += OnColumnChanged;
            PaintAppearance.Row.BackColor = SystemColors.Window;
            PaintAppearance.GroupRow.BackColor = SystemColors.Control;
            PaintAppearance.HorzLine.BackColor = SystemColors.ControlLight;
        }

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event SelectionChangedEventHandler SelectionChanged;

        public NotifyingCollection<GridColumn> Columns { get; } = new NotifyingCollection<GridColumn>();
        public NotifyingCollection<GridColumnSortInfo> SortInfo { get; } = new NotifyingCollection<GridColumnSortInfo>();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances PaintAppearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public int DetailHeight { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";
        public ImageCollection HtmlImages { get; set; }
        public string PaintStyleName { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }

        public override GridControl GridControl
        {
            get { return m_gridControl; }
            set
            {
                if (value == m_gridControl)
                {
                    return;
                }

                m_gridControl = value;
                var grid = value.Grid;
                grid.RowPrePaint += Grid_RowPrePaint;
                grid.CellPainting += Grid_CellPainting;
                grid.CellMouseClick += Grid_CellMouseClick;
                grid.CurrentCellChanged += Grid_CurrentCellChanged;
                grid.ColumnWidthChanged += Grid_ColumnWidthChanged;
                if (value.MainView != this)
                {
                    value.MainView = this;
                }

                OnDataChanged(true);
            }
        }

        public int DataRowCount
        {
            get { return m_rows.Count; }
        }

        /// <summary>The rows shown: group rows and the data rows of expanded groups.</summary>
        public int RowCount
        {
            get { return m_display.Count; }
        }

        /// <summary>The number of grouped columns (set by the designer; the columns' GroupIndex decide).</summary>
        public int GroupCount
        {
            get { return Columns.Count(c => c.GroupIndex >= 0); }
            set { }
        }

        public int FocusedRowHandle
        {
            get { return m_focusedRowHandle; }
            set
            {
                m_focusedRowHandle = value;
                ShowFocusedRow();
            }
        }

        private bool CheckBoxes
        {
            get { return OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect; }
        }

        public override void BeginInit()
        {
            m_initializing = true;
        }

        public override void EndInit()
        {
            m_initializing = false;
            Rebuild();
        }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < m_rows.Count ? m_rows[rowHandle] : null;
        }

        /// <summary>Row handles here are data source indexes, whatever the sorting.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            return rowHandle;
        }

        public int GetRowHandle(int dataSourceIndex)
        {
            return dataSourceIndex;
        }

        public object GetFocusedRow()
        {
            return GetRow(m_focusedRowHandle);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var row = GetRow(rowHandle);
            if (row == null)
            {
                return null;
            }

            if (column.UnboundType != UnboundColumnType.Bound)
            {
                var e = new CustomColumnDataEventArgs(column, rowHandle, row);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }

            return TypeDescriptor.GetProperties(row).Find(column.FieldName, true)?.GetValue(row);
        }

        public bool IsGroupRow(int rowHandle)
        {
            return rowHandle < 0 && GetGroup(rowHandle) != null;
        }

        public bool IsValidRowHandle(int rowHandle)
        {
            return GetRow(rowHandle) != null || IsGroupRow(rowHandle);
        }

        /// <summary>A data row: in the selection; a group row: all its data rows are.</summary>
        public bool IsRowSelected(int rowHandle)
        {
            if (rowHandle >= 0)
            {
                return OptionsSelection.MultiSelect ? m_selected.Contains(rowHandle) : rowHandle == m_focusedRowHandle;
            }

            var group = GetGroup(rowHandle);
            return group != null && group.Rows.Count > 0 && group.Rows.All(IsRowSelected);
        }

        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect)
            {
                return GetRow(m_focusedRowHandle) != null ? new[] { m_focusedRowHandle } : new int[0];
            }

            return m_selected.OrderBy(h => h).ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            SetSelected(rowHandle >= 0 ? new[] { rowHandle } : GetGroup(rowHandle)?.Rows ?? Enumerable.Empty<int>(), true);
        }

        public void SelectAll()
        {
            SetSelected(Enumerable.Range(0, m_rows.Count), true);
        }

        public void ClearSelection()
        {
            SetSelected(Enumerable.Range(0, m_rows.Count), false);
        }

        public void ExpandAllGroups()
        {
            m_collapsed.Clear();
            Rebuild();
        }

        public void CollapseAllGroups()
        {
            m_collapsed.UnionWith(m_groups.Select(g => g.Key));
            Rebuild();
        }

        public void ClearGrouping()
        {
            foreach (var column in Columns)
            {
                column.SetGroupIndex(-1);
            }

            Rebuild();
        }

        /// <summary>Sizes the columns to their contents (or to the grid's width with ColumnAutoWidth).</summary>
        public void BestFitColumns(bool applyAutoWidth = false)
        {
            if (m_gridControl == null)
            {
                return;
            }

            var grid = m_gridControl.Grid;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            foreach (DataGridViewColumn gridColumn in grid.Columns)
            {
                if (gridColumn.Tag is GridColumn column)
                {
                    grid.AutoResizeColumn(gridColumn.Index, DataGridViewAutoSizeColumnMode.AllCells);
                    if (Enumerable.Range(0, m_rows.Count).Any(handle => (CellEdit(handle, column) as RepositoryItemTextEdit)?.ContextImage != null))
                    {
                        gridColumn.Width += 20;
                    }
                }
            }

            ApplyOptions();
        }

        public GridViewInfo GetViewInfo()
        {
            return new GridViewInfo(this);
        }

        internal void OnColumnChanged()
        {
            Rebuild();
        }

        internal override void OnDataChanged(bool reset)
        {
            m_rows.Clear();
            var source = m_gridControl?.DataSource;
            var list = (source as IListSource)?.GetList() ?? source as IEnumerable;
            if (list != null)
            {
                m_rows.AddRange(list.Cast<object>());
            }

            if (reset)
            {
                m_selected.Clear();
                m_focusedRowHandle = m_rows.Count > 0 ? 0 : int.MinValue;
            }
            else
            {
                m_selected.RemoveWhere(h => h >= m_rows.Count);
            }

            Rebuild();
        }

        /// <summary>Groups and sorts the rows and fills the grid with the rows shown.</summary>
        internal override void Rebuild()
        {
            if (m_gridControl == null || m_initializing)
            {
                return;
            }

            var grouped = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
            var values = new Dictionary<GridColumn, object[]>();
            Func<GridColumn, object[]> valuesOf = column =>
            {
                if (!values.ContainsKey(column))
                {
                    values[column] = Enumerable.Range(0, m_rows.Count).Select(h => GetRowCellValue(h, column)).ToArray();
                }

                return values[column];
            };

            var sorted = Enumerable.Range(0, m_rows.Count).OrderBy(h => 0);
            foreach (var column in grouped)
            {
                sorted = sorted.ThenBy(h => valuesOf(column)[h], Comparer.Instance);
            }

            foreach (var info in SortInfo.Where(i => i.Column.GroupIndex < 0 && i.SortOrder != ColumnSortOrder.None))
            {
                sorted = info.SortOrder == ColumnSortOrder.Ascending
                    ? sorted.ThenBy(h => valuesOf(info.Column)[h], Comparer.Instance)
                    : sorted.ThenByDescending(h => valuesOf(info.Column)[h], Comparer.Instance);
            }

            m_groups.Clear();
            m_topGroups.Clear();
            m_display.Clear();
            var handles = sorted.ToList();
            if (grouped.Count == 0)
            {
                m_display.AddRange(handles);
            }
            else
            {
                m_topGroups.AddRange(BuildGroups(handles, grouped, 0, string.Empty, valuesOf));
                AddShown(m_topGroups);
            }

            FillGrid();
        }

        private GroupRow GetGroup(int rowHandle)
        {
            int index = -rowHandle - 1;
            return index >= 0 && index < m_groups.Count ? m_groups[index] : null;
        }

        private List<GroupRow> BuildGroups(List<int> handles, List<GridColumn> grouped, int level, string parentKey,
            Func<GridColumn, object[]> valuesOf)
        {
            var groups = new List<GroupRow>();
            var column = grouped[level];
            foreach (var part in handles.GroupBy(h => valuesOf(column)[h]))
            {
                var group = new GroupRow
                {
                    Column = column,
                    Level = level,
                    Value = part.Key,
                    Rows = part.ToList(),
                    Key = parentKey + "/" + part.Key
                };
                m_groups.Add(group);
                group.Handle = -m_groups.Count;
                if (level + 1 < grouped.Count)
                {
                    group.Children = BuildGroups(group.Rows, grouped, level + 1, group.Key, valuesOf);
                }

                groups.Add(group);
            }

            return groups;
        }

        private void AddShown(List<GroupRow> groups)
        {
            foreach (var group in groups)
            {
                m_display.Add(group.Handle);
                if (m_collapsed.Contains(group.Key))
                {
                    continue;
                }

                if (group.Children != null)
                {
                    AddShown(group.Children);
                }
                else
                {
                    m_display.AddRange(group.Rows);
                }
            }
        }

        /// <summary>The text shown for a value of the column, as the handlers make it, without image tags.</summary>
        private string DisplayText(GridColumn column, object value, int rowHandle)
        {
            var e = new CustomColumnDisplayTextEventArgs(column, value, value?.ToString() ?? string.Empty, rowHandle);
            CustomColumnDisplayText?.Invoke(this, e);
            return s_imageTags.Replace(e.DisplayText ?? string.Empty, string.Empty);
        }

        private string GroupText(GroupRow group)
        {
            string format = s_imageTags.Replace(GroupFormat.Replace("[#image]", string.Empty), string.Empty);
            return string.Format(format, group.Column.Caption, DisplayText(group.Column, group.Value, group.Handle), string.Empty).Trim();
        }

        private void FillGrid()
        {
            var grid = m_gridControl.Grid;
            m_rebuilding = true;
            try
            {
                int firstRow = grid.FirstDisplayedScrollingRowIndex;
                grid.Rows.Clear();
                grid.Columns.Clear();
                if (CheckBoxes)
                {
                    int width = OptionsSelection.CheckBoxSelectorColumnWidth > 0 ? OptionsSelection.CheckBoxSelectorColumnWidth : 30;
                    grid.Columns.Add(new DataGridViewCheckBoxColumn
                    {
                        MinimumWidth = 2,
                        Width = width,
                        Resizable = DataGridViewTriState.False,
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.None
                    });
                }

                var shown = Columns.Where(c => c.Visible && c.GroupIndex < 0).OrderBy(c => c.VisibleIndex).ToList();
                foreach (var column in shown)
                {
                    grid.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        HeaderText = column.Caption,
                        MinimumWidth = Math.Max(2, column.MinWidth),
                        Width = Math.Max(Math.Max(2, column.MinWidth), column.Width),
                        SortMode = DataGridViewColumnSortMode.NotSortable,
                        Tag = column
                    });
                }

                var rows = new List<DataGridViewRow>();
                m_gridRowOfHandle.Clear();
                foreach (int handle in m_display)
                {
                    var row = new DataGridViewRow { Tag = handle };
                    row.CreateCells(grid);
                    int cell = 0;
                    if (CheckBoxes)
                    {
                        row.Cells[cell++].Value = IsRowSelected(handle);
                    }

                    foreach (var column in shown)
                    {
                        row.Cells[cell++].Value = handle >= 0 ? DisplayText(column, GetRowCellValue(handle, column), handle) : string.Empty;
                    }

                    m_gridRowOfHandle[handle] = rows.Count;
                    rows.Add(row);
                }

                grid.Rows.AddRange(rows.ToArray());
                ApplyOptions();
                if (firstRow >= 0 && firstRow < grid.RowCount)
                {
                    grid.FirstDisplayedScrollingRowIndex = firstRow;
                }
            }
            finally
            {
                m_rebuilding = false;
            }

            ShowFocusedRow();
        }

        private void ApplyOptions()
        {
            var grid = m_gridControl.Grid;
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.CellBorderStyle = OptionsView.ShowHorizontalLines == DefaultBoolean.False
                ? DataGridViewCellBorderStyle.None : DataGridViewCellBorderStyle.SingleHorizontal;
            grid.ScrollBars = VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.Both;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        }

        private void ShowFocusedRow()
        {
            if (m_gridControl == null || !m_gridRowOfHandle.TryGetValue(m_focusedRowHandle, out int index))
            {
                return;
            }

            var grid = m_gridControl.Grid;
            var cell = grid.Rows[index].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            if (cell != null && grid.CurrentCell != cell)
            {
                m_rebuilding = true;
                grid.CurrentCell = cell;
                m_rebuilding = false;
            }
        }

        private void SetSelected(IEnumerable<int> handles, bool selected)
        {
            var changed = handles.Where(h => h >= 0 && h < m_rows.Count && m_selected.Contains(h) != selected).ToList();
            if (changed.Count == 0)
            {
                return;
            }

            foreach (int handle in changed)
            {
                if (selected)
                {
                    m_selected.Add(handle);
                }
                else
                {
                    m_selected.Remove(handle);
                }

                if (CheckBoxes && m_gridRowOfHandle.TryGetValue(handle, out int index))
                {
                    m_gridControl.Grid.Rows[index].Cells[0].Value = selected;
                }
            }

            m_gridControl?.Grid.Invalidate();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, changed.Count == 1 ? changed[0] : int.MinValue));
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            var row = m_gridControl.Grid.CurrentRow;
            if (!m_rebuilding && row?.Tag is int handle)
            {
                m_focusedRowHandle = handle;
            }
        }

        private void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (e.Column.Tag is GridColumn column)
            {
                column.Width = e.Column.Width;
            }
        }

        /// <summary>A click on a check box changes the selection; a click elsewhere on a group row expands or collapses it.</summary>
        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || !(m_gridControl.Grid.Rows[e.RowIndex].Tag is int handle))
            {
                return;
            }

            bool onCheckBox = CheckBoxes && e.ColumnIndex == 0;
            if (handle >= 0)
            {
                if (onCheckBox)
                {
                    SetSelected(new[] { handle }, !m_selected.Contains(handle));
                }

                return;
            }

            var group = GetGroup(handle);
            if (onCheckBox && OptionsSelection.ShowCheckBoxSelectorInGroupRow != DefaultBoolean.False)
            {
                SetSelected(group.Rows, !IsRowSelected(handle));
            }
            else
            {
                if (!m_collapsed.Remove(group.Key))
                {
                    m_collapsed.Add(group.Key);
                }

                Rebuild();
            }
        }

        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var grid = m_gridControl.Grid;
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(grid.Rows[e.RowIndex].Tag is int handle) || handle < 0
                || !(grid.Columns[e.ColumnIndex].Tag is GridColumn column))
            {
                return;
            }

            var args = new RowCellCustomDrawEventArgs(column, handle, e.CellBounds, new GraphicsCache(e.Graphics), e.FormattedValue as string);
            CustomDrawCell?.Invoke(this, args);
            var image = (CellEdit(handle, column) as RepositoryItemTextEdit)?.ContextImage;
            if (args.Handled)
            {
                e.Handled = true;
            }
            else if (image != null)
            {
                bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground | DataGridViewPaintParts.Border);
                var bounds = e.CellBounds;
                int size = Math.Min(image.Height, bounds.Height - 2);
                e.Graphics.DrawImage(image, new Rectangle(bounds.Left + 2, bounds.Top + (bounds.Height - size) / 2, size, size));
                var textBounds = Rectangle.FromLTRB(bounds.Left + size + 6, bounds.Top, bounds.Right, bounds.Bottom);
                TextRenderer.DrawText(e.Graphics, args.DisplayText, e.CellStyle.Font, textBounds,
                    selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                e.Handled = true;
            }
        }

        /// <summary>The editor of a cell: the column's, unless a CustomRowCellEdit handler gives another.</summary>
        private RepositoryItem CellEdit(int handle, GridColumn column)
        {
            var args = new CustomRowCellEditEventArgs(handle, column, column.ColumnEdit);
            CustomRowCellEdit?.Invoke(this, args);
            return args.RepositoryItem;
        }

        /// <summary>Group rows are painted whole: by the CustomDrawGroupRow handlers or else by the group row painter.</summary>
        private void Grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            var grid = m_gridControl.Grid;
            if (!(grid.Rows[e.RowIndex].Tag is int handle) || handle >= 0)
            {
                return;
            }

            var group = GetGroup(handle);
            var cache = new GraphicsCache(e.Graphics);
            var info = new GridGroupRowInfo
            {
                Cache = cache,
                Bounds = e.RowBounds,
                GroupText = GroupText(group),
                GroupValueText = group.Value?.ToString() ?? string.Empty,
                Level = group.Level,
                Expanded = !m_collapsed.Contains(group.Key),
                Checked = IsRowSelected(handle),
                Font = grid.Font
            };
            if (CheckBoxes && OptionsSelection.ShowCheckBoxSelectorInGroupRow != DefaultBoolean.False)
            {
                info.CheckBounds = grid.GetCellDisplayRectangle(0, e.RowIndex, false);
            }

            var appearance = new AppearanceObject();
            appearance.Assign(PaintAppearance.GroupRow);
            var args = new RowObjectCustomDrawEventArgs(handle, appearance, e.RowBounds, cache, info, s_groupPainter);
            CustomDrawGroupRow?.Invoke(this, args);
            if (!args.Handled)
            {
                appearance.FillRectangle(cache, e.RowBounds);
                s_groupPainter.DrawObject(info);
            }

            e.Handled = true;
        }

        /// <summary>Orders values of any kind: comparable ones by value, others by text, empty ones first.</summary>
        private class Comparer : IComparer<object>
        {
            public static readonly Comparer Instance = new Comparer();

            public int Compare(object x, object y)
            {
                if (x is IComparable comparable && y != null && x.GetType() == y.GetType())
                {
                    return comparable.CompareTo(y);
                }

                return string.Compare(x?.ToString(), y?.ToString(), StringComparison.CurrentCulture);
            }
        }

        private class GroupRow
        {
            public int Handle;
            public int Level;
            public GridColumn Column;
            public object Value;
            public string Key;
            public List<int> Rows;
            public List<GroupRow> Children;
        }
    }
}
