// Stands in for DevExpress WinForms (DevExpress.XtraEditors): forms, user controls, buttons, labels and editors,
// built on the System.Windows.Forms controls. EditValue can be data-bound (EditValueChanged tells the binding).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText
    {
        None,
        LeftTop,
        LeftCenter,
        LeftBottom,
        RightCenter,
        TopCenter,
        BottomCenter
    }

    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>Skinned borders only change looks: the painter is made on request and paints nothing.</summary>
        protected virtual FormPainter CreateFormBorderPainter()
        {
            return new FormPainter(this, LookAndFeel);
        }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.FontChanged += () => Font = Appearance.Font;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class SimpleButtonImageOptions
    {
        private readonly Button m_owner;
        private ImageAlignToText m_imageToTextAlignment;

        internal SimpleButtonImageOptions(Button owner)
        {
            m_owner = owner;
        }

        public Image Image
        {
            get { return m_owner.Image; }
            set { m_owner.Image = value; }
        }

        public ImageAlignToText ImageToTextAlignment
        {
            get { return m_imageToTextAlignment; }
            set
            {
                m_imageToTextAlignment = value;
                m_owner.TextImageRelation = value == ImageAlignToText.None ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
            }
        }
    }

    public class SimpleButton : Button
    {
        private string m_toolTip;
        private SuperToolTip m_superTip;

        public SimpleButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public SimpleButtonImageOptions ImageOptions { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles ButtonStyle { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public object StyleController { get; set; }

        public bool AllowFocus
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        public string ToolTip
        {
            get { return m_toolTip; }
            set
            {
                m_toolTip = value;
                ControlToolTips.Set(this, () => m_toolTip);
            }
        }

        public SuperToolTip SuperTip
        {
            get { return m_superTip; }
            set
            {
                m_superTip = value;
                ControlToolTips.Set(this, () => m_superTip?.Text);
            }
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.FontChanged += () => Font = Appearance.Font;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
        public bool LineVisible { get; set; }
    }

    /// <summary>A check box; EditValue is its checked state.</summary>
    public class CheckEdit : CheckBox
    {
        private string m_toolTip;

        public CheckEdit()
        {
            Properties.Changed += ApplyProperties;
            Properties.Appearance.FontChanged += () => Font = Properties.Appearance.Font;
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value is bool && (bool)value; }
        }

        public string ToolTip
        {
            get { return m_toolTip; }
            set
            {
                m_toolTip = value;
                ControlToolTips.Set(this, () => m_toolTip);
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>In a radio group a click checks this one and clears the others of the group.</summary>
        protected override void OnClick(EventArgs e)
        {
            if (Properties.RadioGroupIndex >= 0 && !Checked)
            {
                Checked = true;
                foreach (var other in Parent?.Controls.OfType<CheckEdit>() ?? Enumerable.Empty<CheckEdit>())
                {
                    if (other != this && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                    {
                        other.Checked = false;
                    }
                }
            }

            base.OnClick(e);
        }

        private void ApplyProperties()
        {
            if (Properties.Caption != null)
            {
                Text = Properties.Caption;
            }

            AutoCheck = Properties.RadioGroupIndex < 0;
        }
    }

    /// <summary>A single-line text box; EditValue is its text. Clicks on the text raise Click.</summary>
    public class TextEdit : UserControl
    {
        private readonly TextBox m_box = new TextBox { Dock = DockStyle.Fill };
        private string m_toolTip;

        public TextEdit()
        {
            Properties = CreateProperties();
            Properties.ReadOnlyChanged += () => m_box.ReadOnly = Properties.ReadOnly;
            Controls.Add(m_box);
            Height = m_box.PreferredHeight;
            m_box.TextChanged += (sender, e) => OnTextChanged(e);
            m_box.Click += (sender, e) => OnClick(e);
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemTextEdit Properties { get; }

        public override string Text
        {
            get { return m_box.Text; }
            set { m_box.Text = value; }
        }

        public object EditValue
        {
            get { return m_box.Text; }
            set { m_box.Text = value?.ToString() ?? string.Empty; }
        }

        public bool ReadOnly
        {
            get { return m_box.ReadOnly; }
            set { m_box.ReadOnly = value; }
        }

        public override Color ForeColor
        {
            get { return m_box.ForeColor; }
            set { m_box.ForeColor = value; }
        }

        public override Color BackColor
        {
            get { return m_box.BackColor; }
            set { m_box.BackColor = value; }
        }

        public int SelectionStart
        {
            get { return m_box.SelectionStart; }
            set { m_box.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return m_box.SelectionLength; }
            set { m_box.SelectionLength = value; }
        }

        public string ToolTip
        {
            get { return m_toolTip; }
            set
            {
                m_toolTip = value;
                ControlToolTips.Set(m_box, () => m_toolTip);
            }
        }

        protected virtual RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A text edit with buttons at its right; a button raises ButtonClick and Click.</summary>
    public class ButtonEdit : TextEdit
    {
        public ButtonEdit()
        {
            Properties.Buttons.Changed += CreateButtons;
        }

        public event ButtonPressedEventHandler ButtonClick;

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemButtonEdit();
        }

        private void CreateButtons()
        {
            foreach (var old in Controls.OfType<Button>().ToList())
            {
                Controls.Remove(old);
            }

            foreach (var editorButton in Properties.Buttons)
            {
                var button = new Button { Dock = DockStyle.Right, Width = Height + 2, Text = "..." };
                editorButton.ImageOptions.Changed += () =>
                {
                    button.Image = editorButton.ImageOptions.Image;
                    button.Text = button.Image == null ? "..." : string.Empty;
                };
                button.Click += (sender, e) =>
                {
                    ButtonClick?.Invoke(this, new ButtonPressedEventArgs(editorButton));
                    OnClick(e);
                };
                Controls.Add(button);
            }
        }
    }

    /// <summary>Radio buttons for the Properties items, laid out in Properties.Columns columns.</summary>
    public class RadioGroup : Control
    {
        private int m_selectedIndex = -1;

        public RadioGroup()
        {
            Properties.Changed += CreateButtons;
        }

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();

        public int SelectedIndex
        {
            get { return m_selectedIndex; }
            set
            {
                m_selectedIndex = value;
                var buttons = Controls.OfType<RadioButton>().ToList();
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].Checked = i == value;
                }
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var buttons = Controls.OfType<RadioButton>().ToList();
            int columns = Math.Max(1, Properties.Columns);
            int rows = Math.Max(1, (buttons.Count + columns - 1) / columns);
            int width = ClientSize.Width / columns;
            int height = ClientSize.Height / rows;
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].Bounds = new Rectangle(i % columns * width, i / columns * height, width, height);
            }
        }

        private void CreateButtons()
        {
            Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                var button = new RadioButton { Text = Properties.Items[i].Description, Checked = i == m_selectedIndex };
                button.CheckedChanged += (sender, e) =>
                {
                    if (button.Checked)
                    {
                        m_selectedIndex = index;
                    }
                };
                Controls.Add(button);
            }

            PerformLayout();
        }
    }

    public class XtraFolderBrowserDialog : Component
    {
        public bool UseParentFormIcon { get; set; }
        public string SelectedPath { get; set; }

        public DialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = SelectedPath ?? string.Empty })
            {
                var result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    SelectedPath = dialog.SelectedPath;
                }

                return result;
            }
        }
    }
}
