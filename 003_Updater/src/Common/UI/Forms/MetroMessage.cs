using System;
using System.Windows.Forms;
using SelsaRen.Common.Extensions.CommonTypes;
using SelsaRen.Common.Misc;

namespace SelsaRen.Common.UI.Forms
{
    /// <summary>
    /// The product's message boxes, captioned with the product name
    /// </summary>
    public static class MetroMessage
    {
        #region Methods

        /// <summary>
        /// Shows a message; from a work thread, on the thread of the owner
        /// </summary>
        /// <param name="owner">Window the message box belongs to, may be null</param>
        /// <param name="text">Message</param>
        /// <param name="buttons">Buttons to show</param>
        /// <param name="icon">Icon to show</param>
        /// <returns>Button the user chose</returns>
        public static DialogResult Show(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Control control = owner as Control;
            if (control != null && control.InvokeRequired)
            {
                return (DialogResult)control.Invoke(new Func<DialogResult>(() => Show(owner, text, buttons, icon)));
            }
            return MessageBox.Show(owner, text, ProductInfo.Instance.ProductName, buttons, icon);
        }

        /// <summary>
        /// Shows a message
        /// </summary>
        /// <param name="owner">Window the message box belongs to, may be null</param>
        /// <param name="text">Message</param>
        /// <param name="buttons">Buttons to show</param>
        /// <param name="icon">Icon to show</param>
        /// <returns>Button the user chose</returns>
        public static DialogResult Message(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, buttons, icon);
        }

        /// <summary>
        /// Asks a question
        /// </summary>
        /// <param name="owner">Window the message box belongs to, may be null</param>
        /// <param name="text">Question</param>
        /// <param name="buttons">Possible answers</param>
        /// <returns>Answer of the user</returns>
        public static DialogResult Question(IWin32Window owner, string text, MessageBoxButtons buttons)
        {
            return Show(owner, text, buttons, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Shows an information
        /// </summary>
        /// <param name="owner">Window the message box belongs to, may be null</param>
        /// <param name="text">Information</param>
        /// <returns>Button the user chose</returns>
        public static DialogResult Info(IWin32Window owner, string text)
        {
            return Show(owner, text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows a warning with an OK button
        /// </summary>
        /// <param name="owner">Window the message box belongs to, may be null</param>
        /// <param name="text">Warning</param>
        /// <returns>Button the user chose</returns>
        public static DialogResult Warning(IWin32Window owner, string text)
        {
            return Show(owner, text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shows a warning
        /// </summary>
        /// <param name="owner">Window the message box belongs to, may be null</param>
        /// <param name="text">Warning</param>
        /// <param name="buttons">Buttons to show</param>
        /// <returns>Button the user chose</returns>
        public static DialogResult Warning(IWin32Window owner, string text, MessageBoxButtons buttons)
        {
            return Show(owner, text, buttons, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shows the message of an error and of the errors that caused it
        /// </summary>
        /// <param name="owner">Window the message box belongs to, may be null</param>
        /// <param name="exception">The error</param>
        /// <returns>Button the user chose</returns>
        public static DialogResult Exception(IWin32Window owner, Exception exception)
        {
            return Show(owner, exception.GetFullMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows a message without an owner window
        /// </summary>
        /// <param name="text">Message</param>
        /// <param name="buttons">Buttons to show</param>
        /// <param name="icon">Icon to show</param>
        /// <returns>Button the user chose</returns>
        public static DialogResult Message(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, buttons, icon);
        }

        /// <summary>
        /// Asks a question without an owner window
        /// </summary>
        /// <param name="text">Question</param>
        /// <param name="buttons">Possible answers</param>
        /// <returns>Answer of the user</returns>
        public static DialogResult Question(string text, MessageBoxButtons buttons)
        {
            return Question(null, text, buttons);
        }

        /// <summary>
        /// Shows an information without an owner window
        /// </summary>
        /// <param name="text">Information</param>
        /// <returns>Button the user chose</returns>
        public static DialogResult Info(string text)
        {
            return Info(null, text);
        }

        /// <summary>
        /// Shows a warning without an owner window
        /// </summary>
        /// <param name="text">Warning</param>
        /// <param name="buttons">Buttons to show</param>
        /// <returns>Button the user chose</returns>
        public static DialogResult Warning(string text, MessageBoxButtons buttons)
        {
            return Warning(null, text, buttons);
        }

        /// <summary>
        /// Shows the message of an error without an owner window
        /// </summary>
        /// <param name="exception">The error</param>
        /// <returns>Button the user chose</returns>
        public static DialogResult Exception(Exception exception)
        {
            return Exception(null, exception);
        }

        #endregion
    }
}
