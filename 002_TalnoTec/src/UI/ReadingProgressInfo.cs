using SelsaRen.Build.Core;
using SelsaRen.Build.Core.Enums;
using SelsaRen.Build.Properties;
using SelsaRen.Build.UI.Progress;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Build.UI
{
    /// <summary>
    /// A <see cref="IProgressInfo2"/> that reports the progress of reading a catalog from its source, by the steps of
    /// <see cref="ReloadingProgressInfo"/>
    /// </summary>
    internal class ReadingProgressInfo : IProgressInfo2
    {
        private readonly ReloadingProgressInfo m_reloading;

        /// <summary>
        /// Invokes when the worker thread is started
        /// </summary>
        internal event DelegateOnStartWork OnStartWork;

        internal delegate bool DelegateOnStartWork();

        internal ReadingProgressInfo(Catalog catalog, DataSourceType sourceType)
        {
            m_reloading = new ReloadingProgressInfo(catalog, sourceType);
            m_reloading.OnStartWork += () => OnStartWork?.Invoke();
        }

        public ProgressForm ProgressForm
        {
            set
            {
                m_reloading.ProgressUpdate = value;
                value.ErrorMessage = GuiStrings.ReloadingFailedMessage;
            }
        }

        public void CancelWork()
        {
            m_reloading.CancelWork();
        }

        public string[] InitializeSteps()
        {
            return m_reloading.InitializeSteps().ToArray();
        }

        public void StartWork()
        {
            m_reloading.StartWork();
        }
    }
}
