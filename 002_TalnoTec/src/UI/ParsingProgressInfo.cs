/*
 * Drives a progress form through parsing, dependency investigation and summary collection while
 * the OnStartWork handlers run on a background thread. The listed steps depend on whether parsing
 * is skipped. StartWork hooks the catalog's stage and progress events, polls the worker every 500
 * ms until it ends, then finishes the last step and unhooks. Stage events map onto steps in order,
 * and the GenerationScript stage opens the slot of the summaries step.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using SelsaRen.Build.Core;
using SelsaRen.Build.Properties;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Common.UI.Forms;
using ProgressBarForm = SelsaRen.Common.UI.Forms.ProgressForm;

namespace SelsaRen.Build.UI
{
	/// <summary>
	/// A <see cref="IProgressInfo2"/> that reports in the progress of the objects parsing process
	/// </summary>
	internal class ParsingProgressInfo : IProgressInfo2
	{
		/// <summary>
		/// Invokes when the worker thread is started
		/// </summary>
		internal event DelegateOnStartWork OnStartWork;

		internal delegate void DelegateOnStartWork();

		private Catalog m_catalog;
		private ProgressBarForm m_pbf;
		private DateTime m_prevUpdateProgress = DateTime.Now;
		private ProgressStage m_stage;
		private Thread m_worker;
		/// <summary>
		/// When true, no parsing step is listed, and the investigating stage opens the first step
		/// instead of finishing an earlier one.
		/// </summary>
		private bool m_withoutParse;

		#region Constructors and Destructors
		internal ParsingProgressInfo(Catalog catalog, bool withoutParse)
		{
			m_catalog = catalog;
			m_stage = ProgressStage.Undefined;
			m_withoutParse = withoutParse;
		}
		#endregion

		#region Interface
		public ProgressBarForm ProgressForm
		{
			set
			{
				m_pbf = value;
				m_pbf.WorkingMessage = GuiStrings.InvestigatingDependenciesAndSummariesMessage3dts;
				m_pbf.ErrorMessage = GuiStrings.InvestigatingDependenciesSummariesFailed;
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

		/// <summary>
		/// Gives three steps with parsing and two without. The count must match the StartStep calls
		/// in CatalogOnStageStart.
		/// </summary>
		public string[] InitializeSteps()
		{
			List<string> result = new List<string>();

			if (!m_withoutParse)
			{
				result.Add(GuiStrings.ParsingObjects);
			}
			result.Add(GuiStrings.InvestigatingDependencies);
			result.Add(GuiStrings.CollectingSummaries);
			return result.ToArray();
		}

		public void StartWork()
		{
			m_catalog.OnStageStart += CatalogOnStageStart;
			m_catalog.OnUpdateProgress += CatalogOnUpdateProgress;

            m_worker = new Thread(StartWorkInternal);
		    m_worker.Name = "ParsingThread";
            m_worker.Start();
			while (m_worker.IsAlive)
			{
				Thread.Sleep(500);
			}
            m_pbf.FinishStep();
            m_catalog.OnStageStart -= CatalogOnStageStart;
            m_catalog.OnUpdateProgress -= CatalogOnUpdateProgress;
		}
		#endregion

		#region Events
		/// <summary>
		/// Every stage shows the same generic wait text, and only the step position moves on. A
		/// stage equal to the recorded one is ignored.
		/// </summary>
		private void CatalogOnStageStart(ProgressStage stage, long countItems)
		{
			if(stage == m_stage)
			{
				return;
			}
			switch(stage)
			{
				case ProgressStage.Parsing:
					m_pbf.WorkingMessage = GuiStrings.PleaseWait;
					m_pbf.StartStep(GuiStrings.PleaseWait);
					m_stage = ProgressStage.Parsing;
					Application.DoEvents();
					break;
				case ProgressStage.InvestigatingDependencies:
					// Without parsing this is the first step, so there is no earlier step to
					// finish.
					if (!m_withoutParse)
					{
						m_pbf.FinishStep();
					}
					m_pbf.WorkingMessage = GuiStrings.PleaseWait;
					m_pbf.StartStep(GuiStrings.PleaseWait);
					m_stage = ProgressStage.InvestigatingDependencies;
					Application.DoEvents();
					break;
				case ProgressStage.GenerationScript:
					m_pbf.FinishStep();
					m_pbf.WorkingMessage = GuiStrings.PleaseWait;
					m_pbf.StartStep(GuiStrings.PleaseWait);
					m_stage = ProgressStage.GenerationScript;
					Application.DoEvents();
					break;
			}
		}

		/// <summary>
		/// Text updates within 100 ms of the last shown one are dropped.
		/// </summary>
		private void CatalogOnUpdateProgress(string text)
		{
			if (DateTime.Now.Subtract(m_prevUpdateProgress).TotalMilliseconds > 100)
			{
				m_pbf.SetStepProgress(text);
				m_prevUpdateProgress = DateTime.Now;
			}
		}

		private void StartWorkInternal()
		{
			if(OnStartWork != null)
			{
				try
				{
					OnStartWork();
				}
				catch (ThreadAbortException)
				{
				}
				catch (Exception ex)
				{
					// The report is made on the worker thread. The thread then ends, and StartWork
					// finishes the open step as usual.
					m_pbf.ReportUnknownError("Parsing failed", ex.Message, ex);
				}
			}
		}		
		#endregion
	}
}
