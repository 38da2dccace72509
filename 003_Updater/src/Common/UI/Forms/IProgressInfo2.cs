namespace SelsaRen.Common.UI.Forms
{
    /// <summary>
    /// A long work of the older screens run by <see cref="ProgressForm"/>: it reports to the dialog itself, step by step
    /// </summary>
    public interface IProgressInfo2
    {
        /// <summary>
        /// Sets the dialog the work reports to; set before the dialog shows
        /// </summary>
        ProgressForm ProgressForm { set; }

        /// <summary>
        /// Asks the running work to stop; called on the UI thread when the user cancels
        /// </summary>
        void CancelWork();

        /// <summary>
        /// Gets the names of the steps of the work, in order
        /// </summary>
        /// <returns>Step names</returns>
        string[] InitializeSteps();

        /// <summary>
        /// Does the work, reporting to the dialog; called off the UI thread
        /// </summary>
        void StartWork();
    }
}
