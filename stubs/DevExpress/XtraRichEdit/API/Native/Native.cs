// Stands in for DevExpress WinForms (DevExpress.XtraRichEdit.API.Native): the document of a rich edit control, whose
// ranges of characters can be coloured.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit.API.Native
{
    public class DocumentPosition
    {
        internal DocumentPosition(int position)
        {
            ToInt = position;
        }

        internal int ToInt { get; }
    }

    public class DocumentRange
    {
        internal DocumentRange(int start, int length)
        {
            Start = new DocumentPosition(start);
            Length = length;
        }

        public DocumentPosition Start { get; }
        public int Length { get; }
    }

    /// <summary>Character settings of a range (or, as default, of the whole document).</summary>
    public class CharacterProperties
    {
        private readonly Action<CharacterProperties> m_changed;
        private float? m_fontSize;
        private string m_fontName;

        internal CharacterProperties(DocumentRange range, Action<CharacterProperties> changed)
        {
            Range = range;
            m_changed = changed;
        }

        public Color? ForeColor { get; set; }

        public float? FontSize
        {
            get { return m_fontSize; }
            set
            {
                m_fontSize = value;
                m_changed?.Invoke(this);
            }
        }

        public string FontName
        {
            get { return m_fontName; }
            set
            {
                m_fontName = value;
                m_changed?.Invoke(this);
            }
        }

        internal DocumentRange Range { get; }
    }

    /// <summary>The text of a RichTextBox seen as a document. Colours given before the box shows (which Mono drops when
    /// it shows) are given again each time it shows; another text clears them.</summary>
    public class Document
    {
        private readonly RichTextBox m_box;
        private readonly List<CharacterProperties> m_coloured = new List<CharacterProperties>();
        private string m_colouredText;

        internal Document(RichTextBox box)
        {
            m_box = box;
            DefaultCharacterProperties = new CharacterProperties(null, SetDefaultFont);
            box.VisibleChanged += (sender, e) =>
            {
                if (box.Visible)
                {
                    m_coloured.ForEach(Colour);
                }
            };
        }

        public CharacterProperties DefaultCharacterProperties { get; }

        public DocumentPosition CaretPosition
        {
            get { return new DocumentPosition(m_box.SelectionStart); }
            set { m_box.Select(Math.Min(value.ToInt, m_box.TextLength), 0); }
        }

        public DocumentRange CreateRange(int start, int length)
        {
            return new DocumentRange(start, length);
        }

        public DocumentPosition CreatePosition(int start)
        {
            return new DocumentPosition(start);
        }

        public CharacterProperties BeginUpdateCharacters(DocumentRange range)
        {
            return new CharacterProperties(range, null);
        }

        public void EndUpdateCharacters(CharacterProperties properties)
        {
            if (properties.ForeColor != null)
            {
                m_coloured.Add(properties);
                m_colouredText = m_box.Text;
                Colour(properties);
            }
        }

        public void SetPageBackground(Color color, bool applyToDocument)
        {
            m_box.BackColor = color;
        }

        internal void OnTextChanged()
        {
            if (m_box.Text != m_colouredText)
            {
                m_coloured.Clear();
            }
        }

        private void Colour(CharacterProperties properties)
        {
            int start = m_box.SelectionStart;
            int length = m_box.SelectionLength;
            m_box.Select(properties.Range.Start.ToInt, properties.Range.Length);
            m_box.SelectionColor = properties.ForeColor.Value;
            m_box.Select(start, length);
        }

        private void SetDefaultFont(CharacterProperties properties)
        {
            var font = new Font(properties.FontName ?? m_box.Font.Name, properties.FontSize ?? m_box.Font.Size);
            if (!font.Equals(m_box.Font))
            {
                m_box.Font = font;
            }
        }
    }
}
