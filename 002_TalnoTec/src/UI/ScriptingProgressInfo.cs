/*
 * Drives a progress form through the output steps of a scripting run: generating a script, then
 * preparing a solution for project outputs and compiling it for executables. StartWork hooks the
 * catalog's stage and progress events, runs the OnStartWork handlers on a new thread, and polls
 * every 500 ms until that thread ends. It then finishes the last step and unhooks. Stage events
 * after the first finish the previous step, so the catalog must report stages in the listed order.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.Properties;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Common.UI.Forms;
using ProgressBarForm = SelsaRen.Common.UI.Forms.ProgressForm;

namespace SelsaRen.Build.UI
{
	/// <summary>
	/// A <see cref="IProgressInfo2"/> that reports in the progress of the scripting project
	/// </summary>
	internal class ScriptingProgressInfo : IProgressInfo2
	{
		/// <summary>
		/// Invokes when the worker thread is started
		/// </summary>
		internal event DelegateOnStartWork OnStartWork;

		internal delegate void DelegateOnStartWork();

		private Catalog m_catalog;
		private ProgressBarForm m_pbf;
		private ProgressStage m_stage;
		private Thread m_worker;
		private DateTime m_prevUpdateProgress = DateTime.Now;

		#region Constructors and Destructors
		internal ScriptingProgressInfo(Catalog catalog)
		{
			m_catalog = catalog;
			m_stage = ProgressStage.Undefined;
		}
		#endregion

		#region Interface
		public ProgressBarForm ProgressForm
		{
			set
			{
				m_pbf = value;
				m_pbf.WorkingMessage = GuiStrings.ScriptingObjectsMessage3dts;
				m_pbf.ErrorMessage = GuiStrings.ScriptingFailedMessage;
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
		/// Database and TSQL output both give one step, CSProject gives two and NETExecutable
		/// three. For NETExecutable the steps are generating script, preparing solution and
		/// compiling solution, matched in turn by the GenerationScript, GenerationSolution and
		/// CompilationSolution stages.
		/// </summary>
		public string[] InitializeSteps()
		{
			List<string> result = new List<string>();

			switch (m_catalog.Project.Options.OutputType)
			{
				case OutputType.Database:
					result.Add(GuiStrings.GeneratingScript);
					break;
				case OutputType.TSQL:
					result.Add(GuiStrings.GeneratingScript);
					break;
				case OutputType.CSProject:
					result.Add(GuiStrings.GeneratingScript);
					result.Add(GuiStrings.PreparingSolution);
					break;
                case OutputType.NETExecutable:
                    result.Add(GuiStrings.GeneratingScript);
                    result.Add(GuiStrings.PreparingSolution);
                    result.Add(GuiStrings.CompilingSolution);
                    break;
			}
			return result.ToArray();
		}

		/// <summary>
		/// Handlers are attached before the worker starts and detached after it ends. Meanwhile the
		/// caller blocks, polling every 500 ms.
		/// </summary>
		public void StartWork()
		{
			m_catalog.OnStageStart += CatalogOnStageStart;
			m_catalog.OnUpdateProgress += CatalogOnUpdateProgress;

            m_worker = new Thread(StartWorkInternal);
		    m_worker.Name = "ComparingThread";
            m_worker.Start();
			while (m_worker.IsAlive)
			{
				Thread.Sleep(500);
			}
            // The final step has no closing stage event, so it is finished here once the thread
            // ends.
            m_pbf.FinishStep();
            m_catalog.OnStageStart -= CatalogOnStageStart;
            m_catalog.OnUpdateProgress -= CatalogOnUpdateProgress;
		}
		#endregion

		#region Events
		/// <summary>
		/// A stage equal to the recorded one is ignored. GenerationScript opens the first step, so
		/// it finishes nothing.
		/// </summary>
		private void CatalogOnStageStart(ProgressStage stage, long countItems)
		{
			if(stage == m_stage)
			{
				return;
			}
			switch(stage)
			{
				case ProgressStage.GenerationScript:
					m_pbf.WorkingMessage = GuiStrings.GeneratingScriptMessage3dts;
					m_pbf.StartStep(GuiStrings.GeneratingScriptMessage3dts);
					m_stage = ProgressStage.GenerationScript;
					Application.DoEvents();
					break;
				case ProgressStage.GenerationSolution:
					m_pbf.FinishStep();
					m_pbf.WorkingMessage = GuiStrings.PreparingSolutionMessage3dts;
					m_pbf.StartStep(GuiStrings.PreparingSolutionMessage3dts);
					m_stage = ProgressStage.GenerationSolution;
					Application.DoEvents();
					break;
				case ProgressStage.CompilationSolution:
					m_pbf.FinishStep();
					m_pbf.WorkingMessage = GuiStrings.CompilingSolutionMessage3dts;
					m_pbf.StartStep(GuiStrings.CompilingSolutionMessage3dts);
					m_stage = ProgressStage.CompilationSolution;
					Application.DoEvents();
					break;
			}
		}

		/// <summary>
		/// Text updates within 100 ms of the last shown one are dropped, not queued.
		/// </summary>
		private void CatalogOnUpdateProgress(string text)
		{
			if (DateTime.Now.Subtract(m_prevUpdateProgress).TotalMilliseconds > 100)
			{
				m_pbf.SetStepProgress(text);
				m_prevUpdateProgress = DateTime.Now;
			}
		}

		/// <summary>
		/// Runs on the worker thread and returns at once when there is no subscriber. Exceptions
		/// from the handlers are neither caught nor reported here.
		/// </summary>
		private void StartWorkInternal()
		{
			if(OnStartWork != null)
			{
				OnStartWork();
			}
		}
		#endregion
	}
}
