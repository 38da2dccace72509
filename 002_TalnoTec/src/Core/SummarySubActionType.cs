namespace SelsaRen.Build.Core
{
	#region Using Directives

	using System;

	#endregion

	/// <summary>
	///     Summary sub-action types
	/// </summary>
	[Serializable]
	public enum SummarySubActionType
	{
		/// <summary>
		/// Numbers match SummaryActionType; keep them fixed so serialized values keep meaning.
		/// </summary>
		Create = 0,
		Drop = 1,
		Alter = 2,
	}
}
