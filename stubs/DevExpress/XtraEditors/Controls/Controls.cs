// Stands in for DevExpress WinForms (DevExpress.XtraEditors.Controls): editor buttons, radio items and border kinds.
using System;
using System.Drawing;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Border kinds: looks only.</summary>
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003
    }

    public enum CheckStyles
    {
        Standard,
        Radio,
        Native
    }

    public enum ButtonPredefines
    {
        Ellipsis,
        Glyph,
        Combo,
        Close
    }

    public class EditorButtonImageOptions
    {
        private Image m_image;

        internal event Action Changed;

        public Image Image
        {
            get { return m_image; }
            set
            {
                m_image = value;
                Changed?.Invoke();
            }
        }
    }

    /// <summary>A button shown at the right of a button edit.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
        public EditorButtonImageOptions ImageOptions { get; } = new EditorButtonImageOptions();
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; }
        public string Description { get; }
    }
}
