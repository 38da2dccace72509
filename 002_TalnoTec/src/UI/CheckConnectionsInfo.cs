/*
 * Shows a single connection-check step on a progress form and waits for a worker thread to end
 * before closing that step.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using SelsaRen.Build.Core;
using SelsaRen.Common.UI.Forms;
using ProgressBarForm = SelsaRen.Common.UI.Forms.ProgressForm;

namespace SelsaRen.Build.UI
{
	internal class CheckConnectionsInfo : IProgressInfo2
    {
		private ProgressBarForm m_pbf;
		private ProgressStage m_stage;
		private Thread m_worker;
		private DateTime m_prevUpdateProgress = DateTime.Now;
		
		#region Interface
		public ProgressBarForm ProgressForm
		{
			set
			{
				m_pbf = value;
				m_pbf.WorkingMessage = "Checking connections. Please wait...";
				m_pbf.ErrorMessage = "Checking connections failed.";
			}
		}

		public void CancelWork()
		{
			if (m_worker != null)
			{
				m_worker.Abort();
				if (m_worker.ThreadState != ThreadState.Unstarted)
				{
					m_worker.Join();
				}
			}
		}

		public string[] InitializeSteps()
		{
			return new string[] { "Checking connections" };
		}

		public void StartWork()
		{
		    m_worker.Name = "CheckingConnectionsThread";
            m_worker.Start();
			while (m_worker.IsAlive)
			{
				Thread.Sleep(500);
			}
			m_pbf.FinishStep();
		}
		#endregion

		#region Events

		/// <summary>
		/// A repeated stage is skipped. Otherwise the step starts sized to dbCount, and
		/// CheckingConnection is recorded whatever stage was passed, so from then on only a
		/// different stage value restarts the step.
		/// </summary>
		private void CheckerOnStageStart(ProgressStage stage, int dbCount)
		{
			if (stage == m_stage)
			{
				return;
			}

            m_pbf.WorkingMessage = "Checking connections. Please wait...";
			m_pbf.StartStep("Checking connections. Please wait...", dbCount, false);
			m_stage = ProgressStage.CheckingConnection;
			Application.DoEvents();
		}

		/// <summary>
		/// Forwards text and progress at most once per 100 ms, and updates arriving sooner are
		/// dropped.
		/// </summary>
		private void CheckerOnUpdateProgress(string text, int progress)
		{
			if (DateTime.Now.Subtract(m_prevUpdateProgress).TotalMilliseconds > 100)
			{
				m_pbf.SetStepProgress(text, progress);
				m_prevUpdateProgress = DateTime.Now;
			}
		}
		#endregion
	}
}
