using System;
using System.Collections.Generic;
using SelsaRen.Common.Updater.Logging;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Controls;

namespace SelsaRen.Build.UI
{
	/// <summary>
	/// Class that provides info about progress for SelsaRen.Build
	/// </summary>
	class ProgressInfo : IProgressInfo
	{
		#region Fields

		/// <summary>
		/// The actions.
		/// </summary>
		List<Action> m_actions;
		List<string> m_steps;

		#endregion
		#region Properties

		/// <summary>
		/// Progress changed callback.
		/// </summary>
		public IProgressUpdate ProgressUpdate { get; set; }

		#endregion

		#region IProgressInfo Methods

		/// <summary>
		/// Progress info constructor.
		/// </summary>
		/// <param name="actions">The actions (parts of progress).</param>
		/// <param name="steps">List of steps</param>
		public ProgressInfo(List<Action> actions, List<string> steps)
		{
			m_actions = actions;
			m_steps = steps;
		}

		/// <summary>
		/// Start executing some long work.
		/// </summary>
		/// <returns>Is everything OK?</returns>
		public bool StartWork()
		{
			try
			{
				for (int i = 0; i < m_actions.Count; i++)
				{
					Action action = m_actions[i];
					if (action != null)
						action();
				}

				return true;
			}
			catch (Exception e)
			{
				Logger.Exception(e);

				return false;
			}
		}

		/// <summary>
		/// Cancel executing of the long work.
		/// </summary>
		public void CancelWork()
		{
		}

		/// <summary>
		/// Gets the list of all steps.
		/// </summary>
		/// <returns>List of steps.</returns>
		public List<string> InitializeSteps()
		{
			return m_steps;
		}

		#endregion
	}
}
