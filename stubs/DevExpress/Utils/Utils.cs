// Stands in for DevExpress WinForms (DevExpress.Utils): tool tips, image collections and appearance settings,
// built on System.Windows.Forms. Appearance settings only change looks here: they are kept, fonts are applied.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public enum Locations
    {
        Default,
        Left,
        Top,
        Right,
        Bottom
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }

    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap
    }

    /// <summary>Which appearance values are in use (kept, looks only).</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Colours and font of a control part; a font set here is applied to the owning control.</summary>
    public class AppearanceObject
    {
        private Font m_font;

        internal event Action FontChanged;

        public Font Font
        {
            get { return m_font; }
            set
            {
                m_font = value;
                FontChanged?.Invoke();
            }
        }

        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public void Assign(AppearanceObject source)
        {
            Font = source.Font;
            BackColor = source.BackColor;
            BorderColor = source.BorderColor;
            ForeColor = source.ForeColor;
        }

        public void FillRectangle(GraphicsCache cache, Rectangle bounds)
        {
            using (var brush = new SolidBrush(BackColor.IsEmpty ? SystemColors.Control : BackColor))
            {
                cache.Graphics.FillRectangle(brush, bounds);
            }
        }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    /// <summary>The collections of the stand-in: AddRange, and the owner told of each item added and of each change.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        internal event Action<int, T> Added;
        internal event Action Changed;

        public void AddRange(T[] items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Added?.Invoke(index, item);
            Changed?.Invoke();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            Added?.Invoke(index, item);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke();
        }
    }

    public class ToolTipItemCollection : Collection<ToolTipItem>
    {
        public void Add(string text)
        {
            Add(new ToolTipItem { Text = text });
        }
    }

    /// <summary>A tool tip of several lines (title and text items), shown as one plain tool tip.</summary>
    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();

        internal string Text
        {
            get { return string.Join(Environment.NewLine, Items.Select(i => i.Text)); }
        }
    }

    /// <summary>Images kept by index and by key.</summary>
    public class ImageCollection : Component
    {
        internal readonly ImageList List = new ImageList { ColorDepth = ColorDepth.Depth32Bit };

        public Size ImageSize
        {
            get { return List.ImageSize; }
            set { List.ImageSize = value; }
        }

        public void Clear()
        {
            List.Images.Clear();
        }

        public void AddImage(Image image)
        {
            List.Images.Add(image);
        }

        public void AddImage(Image image, string key)
        {
            List.Images.Add(key, image);
        }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; }
        public string Text { get; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
        {
            SelectedControl = control;
            ControlMousePosition = position;
        }

        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Asks its handlers, while the mouse moves over a control, which text to show as tool tip.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip m_toolTip = new ToolTip();
        private string m_shown;

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        internal void Attach(Control control)
        {
            control.MouseMove += Control_MouseMove;
            control.MouseLeave += Control_MouseLeave;
        }

        internal void Detach(Control control)
        {
            control.MouseMove -= Control_MouseMove;
            control.MouseLeave -= Control_MouseLeave;
            Control_MouseLeave(control, EventArgs.Empty);
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            var control = (Control)sender;
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, e.Location);
            GetActiveObjectInfo?.Invoke(this, args);
            string text = args.Info?.Text;
            if (text == m_shown)
            {
                return;
            }

            m_shown = text;
            if (string.IsNullOrEmpty(text))
            {
                m_toolTip.Hide(control);
            }
            else
            {
                m_toolTip.Show(text, control, e.X, e.Y + 20);
            }
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            m_shown = null;
            m_toolTip.Hide((Control)sender);
        }
    }

    /// <summary>One shared tool tip for the controls' ToolTip and SuperTip texts, read when the mouse enters.</summary>
    internal static class ControlToolTips
    {
        private static readonly ToolTip s_toolTip = new ToolTip();
        private static readonly Dictionary<Control, Func<string>> s_texts = new Dictionary<Control, Func<string>>();

        internal static void Set(Control control, Func<string> text)
        {
            if (!s_texts.ContainsKey(control))
            {
                control.MouseEnter += (sender, e) => s_toolTip.SetToolTip(control, s_texts[control]());
                control.Disposed += (sender, e) => s_texts.Remove(control);
            }

            s_texts[control] = text;
        }
    }
}
