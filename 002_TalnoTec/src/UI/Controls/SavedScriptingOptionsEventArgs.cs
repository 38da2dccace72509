using System;

namespace SelsaRen.Build.UI.Controls
{
    /// <summary>
    /// Data of <see cref="ScriptingOptions.OnSavedOptions"/>
    /// </summary>
    internal class SavedScriptingOptionsEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SavedScriptingOptionsEventArgs"/> class
        /// </summary>
        /// <param name="saved">Whether the scripting options were saved</param>
        public SavedScriptingOptionsEventArgs(bool saved)
        {
            Saved = saved;
        }

        /// <summary>
        /// Gets whether the scripting options were saved
        /// </summary>
        public bool Saved { get; }
    }
}
