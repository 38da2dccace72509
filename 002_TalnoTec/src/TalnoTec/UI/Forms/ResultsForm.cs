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
        #region Constructors

        /// <summary>
        /// Creates the form
        /// </summary>
        /// <param name="messages">Messages to list; none when null</param>
        public ResultsForm(List<BaseServerMessage> messages)
        {
            Text = "Results";
            Size = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            var list = new ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                HeaderStyle = ColumnHeaderStyle.None,
                FullRowSelect = true
            };
            list.Columns.Add(string.Empty, 600);
            foreach (BaseServerMessage message in messages ?? new List<BaseServerMessage>())
            {
                list.Items.Add(new ListViewItem(message.Message.Trim()) { ForeColor = message.IsError ? Color.Red : list.ForeColor });
            }

            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            AcceptButton = ok;
            Controls.Add(list);
            Controls.Add(ok);
        }

        #endregion
    }
}
