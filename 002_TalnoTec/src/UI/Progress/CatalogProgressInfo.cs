using System;
using System.Collections.Generic;
using System.Threading;
using SelsaRen.Build.Core;
using SelsaRen.Common.UI;

namespace SelsaRen.Build.UI.Progress
{
    /// <summary>
    /// An <see cref="IProgressInfo"/> whose work is a work of the catalog: the handlers of <see cref="OnStartWork"/>.
    /// The catalog's steps and stages move the progress dialog to the matching step, its messages show as the
    /// progress of the step.
    /// </summary>
    internal abstract class CatalogProgressInfo : IProgressInfo
    {
        #region Fields

        /// <summary>
        /// Catalog whose work runs
        /// </summary>
        protected readonly Catalog m_catalog;
        private Thread m_worker;

        #endregion

        #region Constructors

        protected CatalogProgressInfo(Catalog catalog)
        {
            m_catalog = catalog;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Invoked on the worker thread: the work
        /// </summary>
        internal event Action OnStartWork;

        /// <inheritdoc/>
        public IProgressUpdate ProgressUpdate { get; set; }

        #endregion

        #region IProgressInfo Methods

        /// <inheritdoc/>
        public abstract List<string> InitializeSteps();

        /// <inheritdoc/>
        public bool StartWork()
        {
            m_worker = Thread.CurrentThread;
            Catalog.IsExecutionCanceled = false;
            m_catalog.OnStageStart += CatalogOnStageStart;
            m_catalog.OnUpdateSteps += CatalogOnUpdateSteps;
            m_catalog.OnUpdateProgress += CatalogOnUpdateProgress;
            m_catalog.OnUpdateProgress2 += CatalogOnUpdateProgress2;
            try
            {
                OnStartWork?.Invoke();
                return true;
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
                return false;
            }
            finally
            {
                m_catalog.OnStageStart -= CatalogOnStageStart;
                m_catalog.OnUpdateSteps -= CatalogOnUpdateSteps;
                m_catalog.OnUpdateProgress -= CatalogOnUpdateProgress;
                m_catalog.OnUpdateProgress2 -= CatalogOnUpdateProgress2;
            }
        }

        /// <inheritdoc/>
        public void CancelWork()
        {
            Catalog.IsExecutionCanceled = true;
            m_worker?.Abort();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the step a stage of the catalog starts
        /// </summary>
        /// <param name="stage">Stage</param>
        /// <returns>Index of the step; -1 when the stage starts none</returns>
        protected virtual int StepOf(ProgressStage stage)
        {
            return -1;
        }

        private void CatalogOnStageStart(ProgressStage stage, long countItems)
        {
            int step = StepOf(stage);
            if (step >= 0)
            {
                ProgressUpdate?.SetStep(step);
            }
        }

        private void CatalogOnUpdateSteps(int step)
        {
            ProgressUpdate?.SetStep(step - 1);
        }

        private void CatalogOnUpdateProgress(string text)
        {
            ProgressUpdate?.SetStepProgress(text);
        }

        private void CatalogOnUpdateProgress2(string text, int percent)
        {
            ProgressUpdate?.SetStepProgress(text, percent);
        }

        #endregion
    }
}
