// Stands in for DevExpress WinForms (DevExpress.XtraEditors.Repository): the settings of an editor, in the editor's
// Properties or as a grid column's editor.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private bool m_readOnly;

        internal event Action ReadOnlyChanged;

        public bool ReadOnly
        {
            get { return m_readOnly; }
            set
            {
                m_readOnly = value;
                ReadOnlyChanged?.Invoke();
            }
        }

        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        /// <summary>The image drawn before the text (in grid cells that use this editor).</summary>
        public Image ContextImage { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public NotifyingCollection<EditorButton> Buttons { get; } = new NotifyingCollection<EditorButton>();
    }

    public class RepositoryItemImageEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string m_caption;
        private int m_radioGroupIndex = -1;

        internal event Action Changed;

        public string Caption
        {
            get { return m_caption; }
            set
            {
                m_caption = value;
                Changed?.Invoke();
            }
        }

        /// <summary>Not -1: the check edit acts as a radio button of that group among its siblings.</summary>
        public int RadioGroupIndex
        {
            get { return m_radioGroupIndex; }
            set
            {
                m_radioGroupIndex = value;
                Changed?.Invoke();
            }
        }

        public CheckStyles CheckStyle { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int m_columns;

        internal event Action Changed;

        public RepositoryItemRadioGroup()
        {
            Items.Changed += () => Changed?.Invoke();
        }

        public NotifyingCollection<RadioGroupItem> Items { get; } = new NotifyingCollection<RadioGroupItem>();

        public int Columns
        {
            get { return m_columns; }
            set
            {
                m_columns = value;
                Changed?.Invoke();
            }
        }

        public bool EnableFocusRect { get; set; }
    }
}
