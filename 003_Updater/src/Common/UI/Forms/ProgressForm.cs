using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using SelsaRen.Common.Extensions.CommonTypes;
using SelsaRen.Common.Misc;
using SelsaRen.Common.Updater.Logging;

namespace SelsaRen.Common.UI.Forms
{
    /// <summary>
    /// Modal dialog that runs the work of an <see cref="IProgressInfo"/> or an <see cref="IProgressInfo2"/> off the UI
    /// thread and shows its steps and progress; it closes when the work ends
    /// </summary>
    public class ProgressForm : Form, IProgressUpdate
    {
        #region Fields

        private readonly IProgressInfo m_info;
        private readonly IProgressInfo2 m_info2;
        private readonly Label m_workingMessage;
        private readonly List<Label> m_steps = new List<Label>();
        private readonly Label m_stepProgress = new Label { AutoSize = true };
        private readonly ProgressBar m_progressBar = new ProgressBar { Style = ProgressBarStyle.Marquee, Width = 360 };
        private readonly Button m_cancel = new Button { Text = "Cancel", Anchor = AnchorStyles.Right };
        private readonly Font m_boldFont;
        private volatile bool m_workEnded;
        private bool m_result;
        private Exception m_error;
        private string m_reportedError;
        private int m_finishedSteps;
        private int m_stepMaximum = 100;
        private bool m_cancelled;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressForm"/> class that runs the work of an
        /// <see cref="IProgressInfo2"/> when shown. <see cref="Form.ShowDialog()"/> returns OK when the work succeeds,
        /// Abort when it reports an error (which the dialog shows) and Cancel when the user cancels it.
        /// </summary>
        /// <param name="caption">Caption of the dialog</param>
        /// <param name="info">The work</param>
        public ProgressForm(string caption, IProgressInfo2 info) : this(info.InitializeSteps(), true, caption, null)
        {
            m_info2 = info;
        }

        private ProgressForm(IProgressInfo info, bool allowCancel, string caption, string message)
            : this(info.InitializeSteps(), allowCancel, caption, message)
        {
            m_info = info;
        }

        private ProgressForm(IEnumerable<string> steps, bool allowCancel, string caption, string message)
        {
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
            m_workingMessage = new Label { Text = message ?? "Please wait...", AutoSize = true, Font = m_boldFont };
            panel.Controls.Add(m_workingMessage);
            foreach (string step in steps ?? new List<string>())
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
                    m_cancelled = true;
                    if (m_info2 != null)
                    {
                        m_info2.CancelWork();
                    }
                    else
                    {
                        m_info.CancelWork();
                    }
                };
                panel.Controls.Add(m_cancel);
            }
            Controls.Add(panel);
            ShowStep(0);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the text above the steps
        /// </summary>
        public string WorkingMessage
        {
            get { return m_workingMessage.Text; }
            set { Post(() => m_workingMessage.Text = value); }
        }

        /// <summary>
        /// Gets or sets the text shown first when the work reports an error
        /// </summary>
        public string ErrorMessage { get; set; }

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

        /// <summary>
        /// Shows what the current step is doing and how far it is
        /// </summary>
        /// <param name="text">Text to show</param>
        /// <param name="percent">Part of the step done: 0 to 100, or 0 to the count of items given to
        /// <see cref="StartStep(string, int, bool)"/></param>
        public void SetStepProgress(string text, int percent)
        {
            int maximum = m_stepMaximum;
            Post(() =>
            {
                m_stepProgress.Text = text;
                m_progressBar.Style = ProgressBarStyle.Continuous;
                m_progressBar.Value = Math.Max(0, Math.Min(100, maximum > 0 ? percent * 100 / maximum : 100));
            });
        }

        /// <summary>
        /// Makes the step after the finished ones the current one
        /// </summary>
        /// <param name="text">What the step is doing</param>
        public void StartStep(string text)
        {
            StartStep(text, 100, false);
        }

        /// <summary>
        /// Makes the step after the finished ones the current one, which goes through a count of items
        /// </summary>
        /// <param name="text">What the step is doing</param>
        /// <param name="count">Count of items the step goes through, the maximum of <see cref="SetStepProgress(string, int)"/></param>
        /// <param name="showProgress">Whether the progress bar shows how far the step is from the start</param>
        public void StartStep(string text, int count, bool showProgress)
        {
            m_stepMaximum = count;
            int step = m_finishedSteps;
            Post(() =>
            {
                ShowStep(step);
                m_stepProgress.Text = text;
                if (showProgress)
                {
                    m_progressBar.Style = ProgressBarStyle.Continuous;
                    m_progressBar.Value = 0;
                }
            });
        }

        /// <summary>
        /// Ends the current step
        /// </summary>
        public void FinishStep()
        {
            int step = ++m_finishedSteps;
            Post(() => ShowStep(step));
        }

        /// <summary>
        /// Reports that the work failed; the dialog shows the error when the work ends
        /// </summary>
        /// <param name="title">What failed</param>
        /// <param name="message">Why, may be null</param>
        /// <param name="exception">The error</param>
        public void ReportUnknownError(string title, string message, Exception exception)
        {
            Logger.Exception(exception);
            m_reportedError = string.Join(Environment.NewLine, new[] { ErrorMessage, title, message ?? exception.GetFullMessage() }
                .Where(text => !string.IsNullOrEmpty(text)));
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
                if (m_info2 != null)
                {
                    m_info2.StartWork();
                }
                else
                {
                    m_result = m_info.StartWork();
                }
            }
            catch (Exception e)
            {
                m_error = e;
            }
            m_workEnded = true;
            BeginInvoke(m_info2 != null ? new Action(EndWork2) : new Action(Close));
        }

        private void EndWork2()
        {
            if (m_error != null)
            {
                ReportUnknownError(Text, null, m_error);
            }
            if (m_reportedError != null)
            {
                MetroMessage.Show(this, m_reportedError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            DialogResult = m_reportedError != null ? DialogResult.Abort : m_cancelled ? DialogResult.Cancel : DialogResult.OK;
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
