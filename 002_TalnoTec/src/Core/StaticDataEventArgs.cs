using System;

namespace SelsaRen.Build.Core
{
    /// <summary>
    /// A static data message for the progress bar of the window
    /// </summary>
    public class GuiStaticDataEventArgs : EventArgs
    {
        public GuiStaticDataEventArgs(string message, int rowCount, bool showWaitControl, ProgressBarAction progressBarAction)
        {
            Message = message;
            RowCount = rowCount;
            ShowWaitControl = showWaitControl;
            ProgressBarAction = progressBarAction;
        }

        public string Message { get; }

        public int RowCount { get; }

        public bool ShowWaitControl { get; }

        public ProgressBarAction ProgressBarAction { get; }
    }

    /// <summary>
    /// A static data message for the command line
    /// </summary>
    public class CliStaticDataEventArgs : EventArgs
    {
        public CliStaticDataEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    /// <summary>
    /// The user cancelled the operation
    /// </summary>
    [Serializable]
    public class CancelledByUserException : Exception
    {
        public CancelledByUserException() : base("Operation canceled by user")
        {
        }
    }
}
