// Stands in for DevExpress WinForms (DevExpress.XtraBars.Navigation): a frame showing one of its pages at a time, and
// an accordion of elements (a painted list) whose items raise Click.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public enum ScrollBarMode
    {
        Default,
        Auto,
        Hidden
    }

    public enum ElementStyle
    {
        Group,
        Item
    }

    public enum HeaderElementType
    {
        Text,
        Image,
        HeaderControl,
        ContextButtons
    }

    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase oldPage, NavigationPageBase page)
        {
            OldPage = oldPage;
            Page = page;
        }

        public NavigationPageBase OldPage { get; }
        public NavigationPageBase Page { get; }
    }

    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    public class TransitionAnimationProperties
    {
        public int FrameCount { get; set; }
    }

    public class NavigationPageBase : Panel
    {
        public string Caption { get; set; }
    }

    public class NavigationPage : NavigationPageBase
    {
    }

    /// <summary>Shows the selected page only; each change of page raises SelectedPageChanged.</summary>
    public class NavigationFrame : Control, ISupportInitialize
    {
        private NavigationPageBase m_selectedPage;

        public NavigationFrame()
        {
            Pages.Added += (index, page) => OnPageAdded(page);
        }

        public event SelectedPageChangedEventHandler SelectedPageChanged;

        public NotifyingCollection<NavigationPageBase> Pages { get; } = new NotifyingCollection<NavigationPageBase>();
        public TransitionAnimationProperties TransitionAnimationProperties { get; } = new TransitionAnimationProperties();

        public NavigationPageBase SelectedPage
        {
            get { return m_selectedPage; }
            set
            {
                if (value == m_selectedPage)
                {
                    return;
                }

                var old = m_selectedPage;
                m_selectedPage = value;
                ShowSelected();
                SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(old, value));
            }
        }

        /// <summary>The index of the selected page; setting an index outside the pages does nothing.</summary>
        public int SelectedPageIndex
        {
            get { return Pages.IndexOf(m_selectedPage); }
            set
            {
                if (value >= 0 && value < Pages.Count)
                {
                    SelectedPage = Pages[value];
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void OnPageAdded(NavigationPageBase page)
        {
            if (m_selectedPage == null)
            {
                m_selectedPage = page;
            }

            ShowSelected();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
            e.Control.Visible = e.Control == m_selectedPage;
        }

        private void ShowSelected()
        {
            foreach (var page in Controls.OfType<NavigationPageBase>())
            {
                page.Visible = page == m_selectedPage;
            }
        }
    }

    public class HeaderElementInfo
    {
        public HeaderElementInfo(HeaderElementType type)
        {
            Type = type;
        }

        public HeaderElementType Type { get; }
    }

    /// <summary>A group (its header toggles Expanded) or an item (raises Click) of an accordion.</summary>
    public class AccordionControlElement : Component
    {
        private bool m_expanded;

        public AccordionControlElement()
        {
            Elements.Added += (index, element) => element.Changed += () => Changed?.Invoke();
            Elements.Changed += () => Changed?.Invoke();
        }

        public event EventHandler Click;

        public string Name { get; set; }
        public string Text { get; set; }
        public bool HeaderVisible { get; set; } = true;
        public ElementStyle Style { get; set; }
        public NotifyingCollection<AccordionControlElement> Elements { get; } = new NotifyingCollection<AccordionControlElement>();
        public List<HeaderElementInfo> HeaderTemplate { get; } = new List<HeaderElementInfo>();

        public bool Expanded
        {
            get { return m_expanded; }
            set
            {
                m_expanded = value;
                Changed?.Invoke();
            }
        }

        internal event Action Changed;

        internal void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The elements one per line, items indented under their group, the selected item highlighted.</summary>
    public class AccordionControl : Control, ISupportInitialize
    {
        private const int LINE_HEIGHT = 28;
        private AccordionControlElement m_selectedElement;

        public AccordionControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Elements.Added += (index, element) => element.Changed += Invalidate;
            Elements.Changed += Invalidate;
        }

        public NotifyingCollection<AccordionControlElement> Elements { get; } = new NotifyingCollection<AccordionControlElement>();
        public bool AllowItemSelection { get; set; }
        public ScrollBarMode ScrollBarMode { get; set; }

        public AccordionControlElement SelectedElement
        {
            get { return m_selectedElement; }
            set
            {
                m_selectedElement = value;
                Invalidate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = 0;
            foreach (var line in Lines())
            {
                var rect = new Rectangle(0, y, ClientSize.Width, LINE_HEIGHT);
                if (line.Key == m_selectedElement && AllowItemSelection)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
                }

                var color = line.Key == m_selectedElement && AllowItemSelection ? SystemColors.HighlightText : SystemColors.ControlText;
                rect.X += 8 + line.Value * 12;
                rect.Width -= 8 + line.Value * 12;
                TextRenderer.DrawText(e.Graphics, line.Key.Text, Font, rect, color, TextFormatFlags.VerticalCenter);
                y += LINE_HEIGHT;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var element = Lines().Skip(e.Y / LINE_HEIGHT).Select(l => l.Key).FirstOrDefault();
            if (element == null)
            {
                return;
            }

            if (element.Style == ElementStyle.Item)
            {
                SelectedElement = element;
                element.OnClick();
            }
            else
            {
                element.Expanded = !element.Expanded;
            }
        }

        /// <summary>The shown elements with their indent level.</summary>
        private IEnumerable<KeyValuePair<AccordionControlElement, int>> Lines()
        {
            return Lines(Elements, 0);
        }

        private static IEnumerable<KeyValuePair<AccordionControlElement, int>> Lines(IEnumerable<AccordionControlElement> elements, int level)
        {
            foreach (var element in elements)
            {
                int childLevel = level;
                if (element.HeaderVisible)
                {
                    yield return new KeyValuePair<AccordionControlElement, int>(element, level);
                    childLevel++;
                }

                if (element.Expanded || !element.HeaderVisible)
                {
                    foreach (var line in Lines(element.Elements, childLevel))
                    {
                        yield return line;
                    }
                }
            }
        }
    }
}
