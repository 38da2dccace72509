/*
 * Drives a progress form through the steps of a build while the build itself runs on a background
 * thread. InitializeSteps lists the steps from the project's source type and output type.
 * StartWork hooks the catalog's stage and progress events, runs the OnStartWork handlers on a new
 * thread, and polls until that thread ends; it then closes the last step and unhooks. Later stage
 * events finish the previous step and start the next, so the catalog must report its stages in the
 * same order as the listed steps.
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
	/// A <see cref="IProgressInfo2"/> that reports the progress of a build procedure
	/// </summary>
	internal class BuildProgressInfo : IProgressInfo2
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
		/// <summary>
		/// Time the last progress text was shown. It starts at construction, so texts arriving
		/// within 100 ms of construction are dropped as well.
		/// </summary>
		private DateTime m_prevUpdateProgress = DateTime.Now;

		#region Constructors and Destructors
		internal BuildProgressInfo(Catalog catalog)
		{
			m_catalog = catalog;
			m_stage = ProgressStage.Undefined;
		}
		#endregion

		#region Interface
		/// <summary>
		/// Must be set before StartWork or any catalog event, because every handler calls the form
		/// without a null check. Setting it also fixes the working and error messages the form
		/// shows.
		/// </summary>
		public ProgressBarForm ProgressForm
		{
			set
			{
				m_pbf = value;
				m_pbf.WorkingMessage = GuiStrings.BuildingProjectMessage3dts;
				m_pbf.ErrorMessage = GuiStrings.BuildingProjectFailed;
			}
		}

		public void CancelWork()
		{
			if (m_worker != null)
			{
				// Abort raises ThreadAbortException in the worker, and StartWorkInternal swallows
				// it, so a cancel is not reported as an error.
				m_worker.Abort();
				// Join throws ThreadStateException on a thread that was never started, so the wait
				// is skipped when the abort comes before Start.
				if (m_worker.ThreadState != ThreadState.Unstarted)
				{
					m_worker.Join();
				}
			}
		}

		/// <summary>
		/// Step names must line up one to one with the StartStep calls in CatalogOnStageStart. For
		/// example, a ScriptFile source with TSQL output gives four steps: reloading, parsing,
		/// investigating dependencies and generating script. A SourceControl source adds a
		/// retrieving step in front. Source or output types without a case add nothing.
		/// </summary>
		public string[] InitializeSteps()
		{
			List<string> result = new List<string>();

			switch (m_catalog.Project.Options.SourceType)
			{
				case DataSourceType.ScriptFile:
					result.Add(GuiStrings.ReloadingScriptFile);
					break;
				case DataSourceType.ScriptsFolder:
					result.Add(GuiStrings.ReloadingScriptFolder);
					break;
				case DataSourceType.Snapshot:
					result.Add(GuiStrings.ReloadingSnapshot);
					break;
				case DataSourceType.SourceControl:
					result.Add(GuiStrings.RetrievingFilesFromSourceControl);
					result.Add(GuiStrings.ReloadingScriptFolder);
					break;
			}

			result.Add(GuiStrings.ParsingObjects);
			result.Add(GuiStrings.InvestigatingDependencies);

			switch (m_catalog.Project.Options.OutputType)
			{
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
		/// Blocks the caller until the worker thread ends, checking every 500 ms. Handlers are
		/// attached before the thread starts so that no early stage is missed. They are detached
		/// afterwards so the same catalog does not drive this form again.
		/// </summary>
		public void StartWork()
		{
			m_catalog.OnStageStart += CatalogOnStageStart;
			m_catalog.OnUpdateProgress += CatalogOnUpdateProgress;

			m_worker = new Thread(StartWorkInternal);
			m_worker.Name = "BuildingThread";

			m_worker.Start();
			while (m_worker.IsAlive)
			{
				Thread.Sleep(500);
			}
			// No stage event marks the end of the final step, so the step started last is closed
			// here.
			m_pbf.FinishStep();
			m_catalog.OnStageStart -= CatalogOnStageStart;
			m_catalog.OnUpdateProgress -= CatalogOnUpdateProgress;
		}
		#endregion

		#region Events
		/// <summary>
		/// A stage equal to the one last recorded is ignored, so repeated notifications don't
		/// restart the current step; countItems is not used.
		/// </summary>
		private void CatalogOnStageStart(ProgressStage stage, long countItems)
		{
			if(stage == m_stage)
			{
				return;
			}
			switch(stage)
			{
				case ProgressStage.RetrievingFromSc:
					m_pbf.WorkingMessage = GuiStrings.RetrievingFilesFromSourceControlMessage3dts;
					m_pbf.StartStep(GuiStrings.RetrievingFilesFromSourceControlMessage3dts);
					break;
				case ProgressStage.Reloading:
					switch (m_catalog.Project.Options.SourceType)
					{
						case DataSourceType.ScriptFile:
							m_pbf.WorkingMessage = GuiStrings.PleaseWait;
							m_pbf.StartStep(GuiStrings.PleaseWait);
							break;
						case DataSourceType.ScriptsFolder:
							m_pbf.WorkingMessage = GuiStrings.PleaseWait;
							m_pbf.StartStep(GuiStrings.PleaseWait);
							break;
						case DataSourceType.Snapshot:
							m_pbf.WorkingMessage = GuiStrings.ReloadingSnapshotMessage3dts;
							m_pbf.StartStep(GuiStrings.ReloadingSnapshotMessage3dts);
							break;
						// Under source control the retrieving step came first, so it is finished
						// here. The other sources start with reloading and have no earlier step to
						// finish.
						case DataSourceType.SourceControl:
							m_pbf.FinishStep();
							m_pbf.WorkingMessage = GuiStrings.PleaseWait;
							m_pbf.StartStep(GuiStrings.PleaseWait);
							break;
					}
					m_stage = ProgressStage.Reloading;
					// Processes pending window messages so the new step text can be painted before
					// the stage's work goes on.
					Application.DoEvents();
					break;
				case ProgressStage.Parsing:
					m_pbf.FinishStep();
					m_pbf.WorkingMessage = GuiStrings.ParsingObjectsMessage3dts;
					m_pbf.StartStep(GuiStrings.ParsingObjectsMessage3dts);
					m_stage = ProgressStage.Parsing;
					Application.DoEvents();
					break;
				case ProgressStage.InvestigatingDependencies:
					m_pbf.FinishStep();
					m_pbf.WorkingMessage = GuiStrings.InvestigatingDependenciesMessage3dts;
					m_pbf.StartStep(GuiStrings.InvestigatingDependenciesMessage3dts);
					m_stage = ProgressStage.InvestigatingDependencies;
					Application.DoEvents();
					break;
				case ProgressStage.GenerationScript:
                    m_pbf.FinishStep();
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
		/// Limits text updates to one per 100 ms, and a text arriving sooner is dropped, not
		/// queued. For example, if the last text was shown at 0 ms, a text at 60 ms is skipped and
		/// one at 130 ms is shown and becomes the new reference.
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
		/// Runs on the worker thread. With no OnStartWork subscriber it returns at once, and
		/// StartWork then just finishes the first step.
		/// </summary>
		private void StartWorkInternal()
		{
			if (OnStartWork != null)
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
					// Any other failure goes to the form's error report. The thread then ends
					// normally, and StartWork still finishes the open step.
					m_pbf.ReportUnknownError(GuiStrings.ReloadingFailedMessage, ex.Message, ex);
				}
			}
		}
		#endregion
	}
}
