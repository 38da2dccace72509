// Stands in for DevExpress WinForms (DevExpress.XtraTreeList): a TreeView whose nodes show the value of the first
// column, with state images, hit tests and tool tips asked from its ToolTipController.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool ShowInExpressionEditor { get; set; }
    }

    public class TreeListColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node; the value of column 0 is its text, its state image is shown before it.</summary>
    public class TreeListNode : TreeNode
    {
        private readonly Dictionary<int, object> m_values = new Dictionary<int, object>();

        public new int StateImageIndex
        {
            get { return ImageIndex; }
            set
            {
                ImageIndex = value;
                SelectedImageIndex = value;
            }
        }

        public void SetValue(int columnIndex, object value)
        {
            m_values[columnIndex] = value;
            if (columnIndex == 0)
            {
                Text = value?.ToString();
            }
        }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    public class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object obj)
        {
            Node = node;
            Column = column;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum ScrollVisibility
    {
        Never,
        Always,
        Auto
    }

    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus
    }

    public enum LineStyle
    {
        None,
        Percent50,
        Dark,
        Light,
        Solid,
        Tabbed
    }

    public enum HitInfoType
    {
        None,
        Cell,
        Empty
    }

    public class TreeListHitInfo
    {
        internal TreeListHitInfo(HitInfoType hitInfoType, TreeListNode node, TreeListColumn column)
        {
            HitInfoType = hitInfoType;
            Node = node;
            Column = column;
        }

        public HitInfoType HitInfoType { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
    }

    public class TreeListOptionsCustomization
    {
        public bool AllowBandMoving { get; set; }
        public bool AllowColumnMoving { get; set; }
        public bool AllowColumnResizing { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool ShowBandsInCustomizationForm { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool ShowAutoFilterRowItem { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
    }

    public class TreeListOptionsView
    {
        public bool AutoWidth { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public bool ShowColumns { get; set; }
        public bool ShowHorzLines { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowVertLines { get; set; }
    }

    public class TreeList : TreeView, ISupportInitialize
    {
        private object m_stateImageList;
        private ToolTipController m_toolTipController;

        public NotifyingCollection<TreeListColumn> Columns { get; } = new NotifyingCollection<TreeListColumn>();
        public object DataSource { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public LineStyle TreeLineStyle { get; set; }

        public int TreeLevelWidth
        {
            get { return Indent; }
            set { Indent = value; }
        }

        /// <summary>An ImageCollection (or ImageList) of the nodes' state images.</summary>
        public new object StateImageList
        {
            get { return m_stateImageList; }
            set
            {
                m_stateImageList = value;
                ImageList = (value as ImageCollection)?.List ?? value as ImageList;
            }
        }

        public ToolTipController ToolTipController
        {
            get { return m_toolTipController; }
            set
            {
                m_toolTipController?.Detach(this);
                m_toolTipController = value;
                m_toolTipController?.Attach(this);
            }
        }

        /// <summary>Adds a node under the parent (or at the root); the data, if an array, gives the column values.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var node = new TreeListNode { Tag = tag };
            var values = nodeData as object[];
            for (int i = 0; values != null && i < values.Length; i++)
            {
                node.SetValue(i, values[i]);
            }

            (parentNode?.Nodes ?? Nodes).Add(node);
            return node;
        }

        public void ClearNodes()
        {
            Nodes.Clear();
        }

        public void ForceInitialize()
        {
        }

        public void BestFitColumns(bool applyAutoWidth)
        {
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var hit = HitTest(point);
            bool onNode = hit.Node != null && (hit.Location == TreeViewHitTestLocations.Label || hit.Location == TreeViewHitTestLocations.Image);
            var column = Columns.Count > 0 ? Columns[0] : null;
            return onNode ? new TreeListHitInfo(HitInfoType.Cell, (TreeListNode)hit.Node, column) : new TreeListHitInfo(HitInfoType.Empty, null, null);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
