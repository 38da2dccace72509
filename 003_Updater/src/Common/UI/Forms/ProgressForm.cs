using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using SelsaRen.Common.Misc;

namespace SelsaRen.Common.UI.Forms
{
    /// <summary>
    /// Modal dialog that runs the work of an <see cref="IProgressInfo"/> off the UI thread and shows its steps and
    /// progress; it closes when the work ends
    /// </summary>
    public class ProgressForm : Form, IProgressUpdate
    {
        #region Fields

        private readonly IProgressInfo m_info;
        private readonly List<Label> m_steps = new List<Label>();
        private readonly Label m_stepProgress = new Label { AutoSize = true };
        private readonly ProgressBar m_progressBar = new ProgressBar { Style = ProgressBarStyle.Marquee, Width = 360 };
        private readonly Button m_cancel = new Button { Text = "Cancel", Anchor = AnchorStyles.Right };
        private readonly Font m_boldFont;
        private volatile bool m_workEnded;
        private bool m_result;
        private Exception m_error;

        #endregion

        #region Constructors

        private ProgressForm(IProgressInfo info, bool allowCancel, string caption, string message)
        {
            m_info = info;
            Text = caption ?? ProductInfo.Instance.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);
            m_boldFont = new Font(Font, FontStyle.Bold);

            FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
            panel.Controls.Add(new Label { Text = message ?? "Please wait...", AutoSize = true, Font = m_boldFont });
            foreach (string step in info.InitializeSteps() ?? new List<string>())
            {
                Label label = new Label { Text = step, AutoSize = true };
                m_steps.Add(label);
                panel.Controls.Add(label);
            }
            panel.Controls.Add(m_stepProgress);
            panel.Controls.Add(m_progressBar);
            if (allowCancel)
            {
                m_cancel.Click += (sender, e) =>
                {
                    m_cancel.Enabled = false;
                    m_stepProgress.Text = "Cancelling...";
                    m_info.CancelWork();
                };
                panel.Controls.Add(m_cancel);
            }
            Controls.Add(panel);
            ShowStep(0);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs the work of a progress info with a progress dialog, without a cancel button
        /// </summary>
        /// <param name="owner">Window the dialog belongs to, may be null</param>
        /// <param name="info">The work</param>
        /// <returns>Whether the work succeeded</returns>
        public static bool ShowProgress(IWin32Window owner, IProgressInfo info)
        {
            return ShowProgress(owner, info, false);
        }

        /// <summary>
        /// Runs the work of a progress info with a progress dialog
        /// </summary>
        /// <param name="owner">Window the dialog belongs to, may be null</param>
        /// <param name="info">The work</param>
        /// <param name="allowCancel">Whether the dialog has a Cancel button, which calls <see cref="IProgressInfo.CancelWork"/></param>
        /// <returns>Whether the work succeeded</returns>
        public static bool ShowProgress(IWin32Window owner, IProgressInfo info, bool allowCancel)
        {
            return ShowProgress(owner, info, allowCancel, null, null);
        }

        /// <summary>
        /// Runs the work of a progress info with a progress dialog. An error the work throws is thrown again
        /// here once the dialog has closed.
        /// </summary>
        /// <param name="owner">Window the dialog belongs to, may be null</param>
        /// <param name="info">The work</param>
        /// <param name="allowCancel">Whether the dialog has a Cancel button, which calls <see cref="IProgressInfo.CancelWork"/></param>
        /// <param name="caption">Caption of the dialog, null for the product name</param>
        /// <param name="message">Text above the steps, null for "Please wait..."</param>
        /// <returns>Whether the work succeeded</returns>
        public static bool ShowProgress(IWin32Window owner, IProgressInfo info, bool allowCancel, string caption, string message)
        {
            using (ProgressForm form = new ProgressForm(info, allowCancel, caption, message))
            {
                info.ProgressUpdate = form;
                form.ShowDialog(owner);
                if (form.m_error != null)
                {
                    ExceptionDispatchInfo.Capture(form.m_error).Throw();
                }
                return form.m_result;
            }
        }

        /// <inheritdoc/>
        public void SetStep(int step)
        {
            Post(() => ShowStep(step));
        }

        /// <inheritdoc/>
        public void SetStepProgress(string text)
        {
            Post(() => m_stepProgress.Text = text);
        }

        /// <inheritdoc/>
        public void SetStepProgress(string text, int percent)
        {
            Post(() =>
            {
                m_stepProgress.Text = text;
                m_progressBar.Style = ProgressBarStyle.Continuous;
                m_progressBar.Value = Math.Max(0, Math.Min(100, percent));
            });
        }

        /// <summary>
        /// Starts the work once the dialog shows
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Thread worker = new Thread(RunWork) { IsBackground = true, Name = "ProgressWork" };
            worker.SetApartmentState(ApartmentState.STA);
            worker.Start();
        }

        /// <summary>
        /// Keeps the dialog open until the work ends
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            e.Cancel = !m_workEnded;
            base.OnFormClosing(e);
        }

        private void RunWork()
        {
            try
            {
                m_result = m_info.StartWork();
            }
            catch (Exception e)
            {
                m_error = e;
            }
            m_workEnded = true;
            BeginInvoke(new Action(Close));
        }

        private void ShowStep(int step)
        {
            for (int i = 0; i < m_steps.Count; i++)
            {
                m_steps[i].Font = i == step ? m_boldFont : Font;
                m_steps[i].ForeColor = i < step ? SystemColors.GrayText : ForeColor;
            }
            m_stepProgress.Text = string.Empty;
            m_progressBar.Style = ProgressBarStyle.Marquee;
        }

        private void Post(Action action)
        {
            if (InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        #endregion
    }
}
