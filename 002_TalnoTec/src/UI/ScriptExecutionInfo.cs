/*
 * Two progress helpers for running a script against a database. ScriptExecutionProgressInfo lists
 * an executing step, plus an inserting step when the main form's project includes static data. Its
 * StartWork hooks the catalog's stage and counted progress events and runs the OnStartWork
 * handlers on a new thread with the database info given at construction. It then blocks, polling
 * until that thread ends. ScriptExecutionInfo only holds a worker reference and offers to abort it
 * and wait.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using SelsaRen.Build.Core;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Common.Db;
using SelsaRen.Common.UI.Forms;
using ProgressBarForm = SelsaRen.Common.UI.Forms.ProgressForm;

namespace SelsaRen.Build.UI
{
    /// <summary>
    /// Offers only cancelling of its worker thread: Abort, then Join unless the thread was never
    /// started.
    /// </summary>
    public class ScriptExecutionInfo
    {
        private DateTime m_prevUpdateProgress = DateTime.Now;
        private Thread m_worker;

		#region Interface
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
		#endregion
    }

    /// <summary>
    /// A <see cref="IProgressInfo2"/> that reports in the progress of the script execution process
    /// </summary>
    internal class ScriptExecutionProgressInfo : IProgressInfo2
    {
        /// <summary>
        /// Invokes when the worker thread is started
        /// </summary>
        internal event DelegateOnStartWork OnStartWork;

        /// <summary>
        /// Handlers receive the database info passed to the constructor.
        /// </summary>
        internal delegate void DelegateOnStartWork(IDatabaseInfo dbi);

        private Catalog m_catalog;
        private Thread m_worker;
        private ProgressBarForm m_pbf;
        /// <summary>
        /// Reset to zero at each stage start and incremented on every progress event, including
        /// events not shown.
        /// </summary>
        private long m_currentProgress;
        private IDatabaseInfo m_dbi;
        private DateTime m_prevUpdateProgress = DateTime.Now;

        #region Constructors and Destructors
        internal ScriptExecutionProgressInfo(Catalog catalog, IDatabaseInfo dbi)
        {
            m_catalog = catalog;
            m_dbi = dbi;
        }
        #endregion

        #region Interface
        public ProgressBarForm ProgressForm
        {
            set
            {
                m_pbf = value;
                m_pbf.WorkingMessage = "Executing script. Please wait...";
            }
        }

        public void CancelWork()
        {
            if (m_worker != null)
            {
                m_worker.Abort();
                m_worker.Join();
            }
        }

        /// <summary>
        /// The static data step is chosen from MainForm.Instance's project, not from the catalog
        /// given to the constructor, so both must agree for steps to match stages. For example,
        /// with IncludeStaticData set the list is executing script, then inserting static data.
        /// </summary>
        public string[] InitializeSteps()
        {
            List<string> result = new List<string>();
            result.Add("Executing script");
            if (Forms.MainForm.Instance.Project.Options.IncludeStaticData)
            {
                result.Add("Inserting static data");
            }
            return result.ToArray();
        }

        public void StartWork()
        {
            m_catalog.OnStageStart += ScriptOnStageStart;
            m_catalog.OnUpdateProgress2 += ScriptOnUpdateProgress;

            m_worker = new Thread(StartWorkInternal);
            m_worker.Name = "ScriptExecutionThread";
            m_worker.Start();
            while (m_worker.IsAlive)
            {
                Thread.Sleep(500);
            }
            m_pbf.FinishStep();
            m_catalog.OnStageStart -= ScriptOnStageStart;
            m_catalog.OnUpdateProgress2 -= ScriptOnUpdateProgress;
        }
        #endregion

        #region Events
        /// <summary>
        /// Repeated stages are not filtered here. countItems is cast to int and becomes the step's
        /// item total. ExecutionScript opens the first step, and InsertingStaticData finishes it
        /// and opens the second.
        /// </summary>
        private void ScriptOnStageStart(ProgressStage stage, long countItems)
        {
            m_currentProgress = 0;
            switch (stage)
            {
                case ProgressStage.ExecutionScript:
                    m_pbf.StartStep(
                            "Executing synchronization script. Please wait...",
                            (int)countItems, 
                            false);
                    break;
                case ProgressStage.InsertingStaticData:
                    m_pbf.FinishStep();
                    m_pbf.WorkingMessage = "Inserting static data. Please wait...";
                    m_pbf.StartStep("Inserting static data", (int)countItems, true);
                    break;
            }
        }

        /// <summary>
        /// Text and progress value reach the form at most once per 100 ms, while the counter below
        /// still counts every call.
        /// </summary>
        private void ScriptOnUpdateProgress(string text, int progress)
        {
            if (DateTime.Now.Subtract(m_prevUpdateProgress).TotalMilliseconds > 100)
            {
                m_pbf.SetStepProgress(text, progress);
                m_prevUpdateProgress = DateTime.Now;
            }
            m_currentProgress++;
        }

        private void StartWorkInternal()
        {
            if (OnStartWork != null)
            {
                try
                {
                    OnStartWork(m_dbi);
                }
                catch (ThreadAbortException)
                {
                }
                catch (Exception ex)
                {
                    // Failures other than an abort are reported with no detail text. The thread
                    // then ends, and StartWork finishes the open step.
                    m_pbf.ReportUnknownError("Script execution failed", null, ex);
                }
            }
        }
        #endregion
    }
}
