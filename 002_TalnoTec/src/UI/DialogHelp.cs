using System.Collections.Generic;
using System.IO;

namespace SelsaRen.Build.UI
{
	/// <summary>
	/// Class that helps in last opened folder path evaluation and working with it
	/// </summary>
	static class DialogHelp
	{
		/// <summary>
		/// Container for all dialogs that uses it and their last folder paths
		/// </summary>
		private static Dictionary<string, string> m_paths = new Dictionary<string, string>();

		/// <summary>
		/// Save last folder for given dialog
		/// </summary>
		/// <param name="filter">Dialogs filter</param>
		/// <param name="fileName">File where dialog was open</param>
		public static void AddToDictionary(string filter, string fileName)
		{
			// Keyed by filter alone, so all dialogs with the same filter share one last folder; a
			// null filter throws.
			if (m_paths.ContainsKey(filter))
			{
				m_paths[filter] = Path.GetDirectoryName(fileName);
			}
			else
			{
				m_paths.Add(filter, Path.GetDirectoryName(fileName));
			}
		}

		/// <summary>
		/// Get last folder for given dialog
		/// </summary>
		/// <param name="filter">Dialogs filter</param>
		/// <param name="initDir">Default directory</param>
		/// <returns>Path to be used as a last recently used</returns>
		public static string GetDirectory(string filter, string initDir)
		{
			string ret;
			// initDir is used only when the filter was never saved; a saved entry wins even if
			// GetDirectoryName returned null, as for a root path.
			if (m_paths.TryGetValue(filter, out ret))
			{
				return ret;
			}
			else
			{
				return initDir;
			}
		}
	}
}
