namespace SelsaRen.Common.SourceControl.Interfaces
{
    /// <summary>
    /// Receives the progress of a long operation (static data update)
    /// </summary>
    public interface ISetProgress
    {
        /// <summary>
        /// Advances the current step by one
        /// </summary>
        void IncrementSubStep();

        /// <summary>
        /// Names the current step
        /// </summary>
        /// <param name="stepName">Step name</param>
        void SetStepProgress(string stepName);

        /// <summary>
        /// Starts a step
        /// </summary>
        /// <param name="stepName">Step name</param>
        /// <param name="totalCount">Number of sub-steps</param>
        /// <param name="useWaitingControl">Shows a waiting animation instead of a progress bar</param>
        void StartStepProgress(string stepName, int totalCount, bool useWaitingControl);
    }
}
