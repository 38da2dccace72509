using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Common.Db;

namespace SelsaRen.Build.UI.Forms
{
    /// <summary>
    /// Lists the messages of the last execution, errors in red
    /// </summary>
    public class ResultsForm : Form
    {
        #region Fields

        private readonly ListView m_list = new ListView
        {
            Dock = DockStyle.Fill,
            View = View.Details,
            HeaderStyle = ColumnHeaderStyle.None,
            FullRowSelect = true
        };

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the form, with no messages
        /// </summary>
        public ResultsForm()
        {
            Text = "Results";
            Size = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            m_list.Columns.Add(string.Empty, 600);
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            AcceptButton = ok;
            Controls.Add(m_list);
            Controls.Add(ok);
        }

        /// <summary>
        /// Creates the form
        /// </summary>
        /// <param name="messages">Messages to list; none when null</param>
        public ResultsForm(List<BaseServerMessage> messages) : this()
        {
            foreach (BaseServerMessage message in messages ?? new List<BaseServerMessage>())
            {
                Add(message.Message.Trim(), message.IsError);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Sets errors to list, as the older screens' error form does
        /// </summary>
        public List<string> Errors
        {
            set
            {
                Text = "Errors";
                value.ForEach(error => Add(error, true));
            }
        }

        #endregion

        #region Methods

        private void Add(string text, bool isError)
        {
            m_list.Items.Add(new ListViewItem(text) { ForeColor = isError ? Color.Red : m_list.ForeColor });
        }

        #endregion
    }
}
