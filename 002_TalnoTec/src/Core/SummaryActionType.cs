namespace SelsaRen.Build.Core
{
	#region Using Directives

	using System;

	#endregion

	/// <summary>
	///     Summary action types
	/// </summary>
	[Serializable]
	public enum SummaryActionType
	{
		/// <summary>
		/// Values are explicit because serialized enums store the number; renumbering changes
		/// stored meanings.
		/// </summary>
		Create = 0,
		Drop = 1,
		Alter = 2,
	}
}
