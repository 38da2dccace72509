using SelsaRen.Common.UI.Controls;

namespace SelsaRen.Build.UI.Controls
{
    /// <summary>
    /// Page of options of the older screens that shows options of the project and saves them back
    /// </summary>
    internal class Option : AxUserControl
    {
        /// <summary>
        /// Shows the options of the project
        /// </summary>
        /// <param name="dontChangeDirty">Whether showing them leaves the project unchanged</param>
        public virtual void LoadOptions(bool dontChangeDirty)
        {
        }

        /// <summary>
        /// Saves the options shown to the project
        /// </summary>
        /// <param name="silentMode">Whether to save without telling the user what is wrong</param>
        /// <returns>Whether the options were valid and saved</returns>
        public virtual bool SaveOptions(bool silentMode)
        {
            return true;
        }
    }
}
