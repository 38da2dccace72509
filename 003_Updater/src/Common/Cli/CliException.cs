using System;

namespace SelsaRen.Common.Cli
{
    /// <summary>
    /// Exit codes of a command-line run
    /// </summary>
    public enum CliExitCode
    {
        SUCCESS = 0,
        GENERAL_ERROR = 1
    }

    /// <summary>
    /// An error of a command-line run that ends it with its own exit code
    /// </summary>
    public class CliException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CliException"/> class
        /// </summary>
        /// <param name="exitCode">Exit code the run ends with</param>
        /// <param name="message">Message printed for the user</param>
        public CliException(int exitCode, string message) : base(message)
        {
            ExitCode = exitCode;
        }

        /// <summary>
        /// Gets the exit code the run ends with
        /// </summary>
        public int ExitCode { get; }

        internal static CliException InvalidValue(CliSwitch cliSwitch, string value, string expected)
        {
            return new CliException((int)CliExitCode.GENERAL_ERROR,
                $"Invalid value '{value}' for the switch /{cliSwitch.LongName}: {expected}");
        }
    }
}
