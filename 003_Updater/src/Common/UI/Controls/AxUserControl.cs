using System;
using System.Windows.Forms;

namespace SelsaRen.Common.UI.Controls
{
    /// <summary>
    /// Handler of <see cref="AxUserControl.OptionsChanged"/>
    /// </summary>
    public delegate void OptionsChangedEvent();

    /// <summary>
    /// Page of options of the older screens: it tells when the user changes an option
    /// </summary>
    public class AxUserControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Whether <see cref="SetDirty"/> raises <see cref="OptionsChanged"/>; false while the page shows options it loads
        /// </summary>
        protected bool doNotify = true;

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the user changes an option of the page
        /// </summary>
        public event OptionsChangedEvent OptionsChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Sets the texts of the page in the language of the user interface; called when the page loads
        /// </summary>
        protected virtual void ApplyUILanguage()
        {
        }

        /// <summary>
        /// Tells that an option changed, unless the page is loading its options
        /// </summary>
        protected void SetDirty()
        {
            if (doNotify)
            {
                OptionsChanged?.Invoke();
            }
        }

        /// <summary>
        /// Applies the language of the user interface
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                ApplyUILanguage();
            }
            base.OnLoad(e);
        }

        #endregion
    }
}
