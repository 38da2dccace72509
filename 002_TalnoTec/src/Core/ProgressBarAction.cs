namespace SelsaRen.Build.Core
{
	/// <summary>
	/// Action types for progress bar
	/// </summary>
	public enum ProgressBarAction
	{
		/// <summary>
		/// No action - ignores call
		/// </summary>
		None,
		/// <summary>
		/// Starts next step in progress bar
		/// </summary>
		StartStep,
		/// <summary>
		/// Updates progress of current step
		/// </summary>
		SetStepProgress
	}
}
