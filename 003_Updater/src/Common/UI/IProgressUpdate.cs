namespace SelsaRen.Common.UI
{
    /// <summary>
    /// Receives the progress of an <see cref="IProgressInfo"/>'s work; may be called from any thread
    /// </summary>
    public interface IProgressUpdate
    {
        /// <summary>
        /// Makes a step the current one; the steps before it are done
        /// </summary>
        /// <param name="step">Index of the step in <see cref="IProgressInfo.InitializeSteps"/> (0 = first)</param>
        void SetStep(int step);

        /// <summary>
        /// Shows what the current step is doing
        /// </summary>
        /// <param name="text">Text to show</param>
        void SetStepProgress(string text);

        /// <summary>
        /// Shows what the current step is doing and how far it is
        /// </summary>
        /// <param name="text">Text to show</param>
        /// <param name="percent">Part of the step done, 0 to 100</param>
        void SetStepProgress(string text, int percent);
    }
}
