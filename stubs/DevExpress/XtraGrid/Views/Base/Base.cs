// Stands in for DevExpress WinForms (DevExpress.XtraGrid.Views.Base): the base of grid views and the events with which
// a view asks its handlers for display texts, unbound values and custom drawing.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility
    {
        Auto,
        Always,
        Never
    }

    /// <summary>A view of a grid control's data.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public abstract GridControl GridControl { get; set; }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        /// <summary>The grid control's data source was set (reset) or its rows changed.</summary>
        internal abstract void OnDataChanged(bool reset);

        /// <summary>Shows the rows again (grouping, texts).</summary>
        internal abstract void Rebuild();
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int rowHandle)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
            RowHandle = rowHandle;
        }

        public GridColumn Column { get; }
        public object Value { get; }
        public int RowHandle { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public bool IsGetData
        {
            get { return true; }
        }

        public bool IsSetData
        {
            get { return false; }
        }

        public object Value { get; set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GridColumn column, int rowHandle, Rectangle bounds, GraphicsCache cache, string displayText)
        {
            Column = column;
            RowHandle = rowHandle;
            Bounds = bounds;
            Cache = cache;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }
        public int RowHandle { get; }
        public Rectangle Bounds { get; }
        public GraphicsCache Cache { get; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }

        public Graphics Graphics
        {
            get { return Cache.Graphics; }
        }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        public RowObjectCustomDrawEventArgs(int rowHandle, AppearanceObject appearance, Rectangle bounds, GraphicsCache cache,
            ObjectInfoArgs info, ObjectPainter painter)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
            Bounds = bounds;
            Cache = cache;
            Info = info;
            Painter = painter;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public GraphicsCache Cache { get; }
        public ObjectInfoArgs Info { get; }
        public ObjectPainter Painter { get; }
        public bool Handled { get; set; }

        public Graphics Graphics
        {
            get { return Cache.Graphics; }
        }
    }

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
}
