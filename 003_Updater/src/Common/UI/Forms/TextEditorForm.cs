using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SelsaRen.Common.UI.Forms
{
    /// <summary>
    /// Languages whose syntax <see cref="TextEditorForm"/> colours
    /// </summary>
    public enum SyntaxHighlightLanguage
    {
        SQL
    }

    /// <summary>
    /// Read-only viewer of a text file, with the syntax of its language coloured
    /// </summary>
    public class TextEditorForm : Form
    {
        #region Fields

        /// <summary>
        /// T-SQL comments, strings and keywords
        /// </summary>
        private static readonly Regex s_sqlTokens = new Regex(
            @"(?<comment>--[^\n]*|/\*.*?\*/)|(?<string>N?'(?:[^']|'')*')|\b(?<keyword>ADD|ALTER|AND|AS|ASC|BEGIN|BY|CASE|" +
            @"CHECK|COLLATE|COMMIT|CONSTRAINT|CREATE|DATABASE|DECLARE|DEFAULT|DELETE|DESC|DROP|ELSE|END|EXEC|EXECUTE|" +
            @"EXISTS|FOREIGN|FROM|FUNCTION|GO|GRANT|IF|IN|INDEX|INSERT|INTO|IS|JOIN|KEY|NOT|NULL|ON|OR|PRIMARY|PRINT|" +
            @"PROCEDURE|REFERENCES|RETURN|RETURNS|ROLLBACK|SCHEMA|SELECT|SET|TABLE|THEN|TRANSACTION|TRIGGER|UNIQUE|" +
            @"UPDATE|USE|VALUES|VIEW|WHEN|WHERE|WITH)\b",
            RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);

        private readonly RichTextBox m_text = new RichTextBox
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            BackColor = SystemColors.Window,
            WordWrap = false,
            Font = new Font(FontFamily.GenericMonospace, 9f)
        };

        private readonly SyntaxHighlightLanguage m_language;

        #endregion

        #region Constructors

        private TextEditorForm(string text, string caption, Icon icon, SyntaxHighlightLanguage language)
        {
            Text = caption;
            if (icon != null)
            {
                Icon = icon;
            }
            ShowInTaskbar = false;
            Size = new Size(800, 600);
            Controls.Add(m_text);
            m_text.Text = text;
            m_language = language;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows a file in a viewer window and returns
        /// </summary>
        /// <param name="owner">Window the viewer belongs to, may be null</param>
        /// <param name="fileName">Path of the file</param>
        /// <param name="encoding">Encoding of the file, null to detect it</param>
        /// <param name="caption">Caption of the window, null for the file name</param>
        /// <param name="icon">Icon of the window, null for the default</param>
        /// <param name="language">Language of the text</param>
        public static void ShowFile(IWin32Window owner, string fileName, Encoding encoding, string caption, Icon icon, SyntaxHighlightLanguage language)
        {
            string text = encoding == null ? File.ReadAllText(fileName) : File.ReadAllText(fileName, encoding);
            new TextEditorForm(text, caption ?? Path.GetFileName(fileName), icon, language).Show(owner);
        }

        /// <summary>
        /// Colours the syntax once the viewer shows (Mono drops the colours given before)
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (m_language == SyntaxHighlightLanguage.SQL)
            {
                HighlightSql();
            }
            m_text.Select(0, 0);
        }

        private void HighlightSql()
        {
            // The box holds the text with "\n" line ends: the positions are taken from its own text
            foreach (Match token in s_sqlTokens.Matches(m_text.Text))
            {
                m_text.Select(token.Index, token.Length);
                m_text.SelectionColor = token.Groups["comment"].Success ? Color.Green
                    : token.Groups["string"].Success ? Color.Red : Color.Blue;
            }
        }

        #endregion
    }
}
