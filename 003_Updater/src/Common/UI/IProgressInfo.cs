using System.Collections.Generic;

namespace SelsaRen.Common.UI
{
    /// <summary>
    /// A long work run by <see cref="Forms.ProgressForm"/>, described as a list of steps
    /// </summary>
    public interface IProgressInfo
    {
        /// <summary>
        /// Gets or sets where the work reports its progress; set by the progress dialog before the work starts
        /// </summary>
        IProgressUpdate ProgressUpdate { get; set; }

        /// <summary>
        /// Does the work; called off the UI thread
        /// </summary>
        /// <returns>Whether the work succeeded</returns>
        bool StartWork();

        /// <summary>
        /// Asks the running work to stop; called on the UI thread when the user cancels
        /// </summary>
        void CancelWork();

        /// <summary>
        /// Gets the names of the steps of the work, in order
        /// </summary>
        /// <returns>Step names</returns>
        List<string> InitializeSteps();
    }
}
