using System;

namespace SelsaRen.Common.Cli
{
    /// <summary>
    /// Base of a program's command line: builds its switches, shows the help for /? or parses the
    /// arguments, then validates and processes. Errors end the run with their exit code.
    /// </summary>
    public abstract class CliProcessor
    {
        #region Fields

        private bool m_verbose;

        #endregion

        #region Methods

        /// <summary>
        /// Runs the command line
        /// </summary>
        /// <param name="args">Arguments, each /name or /name:value</param>
        /// <returns>Exit code of the run</returns>
        public int Run(string[] args)
        {
            try
            {
                CliSwitchCollection switches = CreateSwitches();
                if (Array.IndexOf(args, "/?") >= 0)
                {
                    WriteHelp(switches);
                    return (int)CliExitCode.SUCCESS;
                }
                switches.Parse(args);
                m_verbose = (bool)switches.Verbose.Value;
                InitializeAndValidateOptions(switches);
                return Process();
            }
            catch (CliException e)
            {
                System.Console.Error.WriteLine(e.Message);
                return e.ExitCode;
            }
        }

        /// <summary>
        /// Writes a line to the output
        /// </summary>
        /// <param name="line">Text of the line</param>
        public void WriteLine(string line)
        {
            System.Console.WriteLine(line);
        }

        /// <summary>
        /// Writes a line to the output when verbose output is asked for (/v)
        /// </summary>
        /// <param name="line">Text of the line</param>
        public void WriteVerboseLine(string line)
        {
            if (m_verbose)
            {
                WriteLine(line);
            }
        }

        /// <summary>
        /// Creates the switches of the program
        /// </summary>
        /// <returns>Switches by category</returns>
        protected abstract CliSwitchCollection CreateSwitches();

        /// <summary>
        /// Takes the parsed switches before the processing
        /// </summary>
        /// <param name="switches">Switches created by <see cref="CreateSwitches"/>, with the arguments applied</param>
        protected abstract void InitializeAndValidateOptions(CliSwitchCollection switches);

        /// <summary>
        /// Does the work asked for
        /// </summary>
        /// <returns>Exit code of the run</returns>
        protected abstract int Process();

        private void WriteHelp(CliSwitchCollection switches)
        {
            WriteLine($"Usage: {AppDomain.CurrentDomain.FriendlyName} /switch[:value] ...  (/? shows this help)");
            foreach (CliCategory category in switches.Categories)
            {
                WriteLine(string.Empty);
                WriteLine(category.Header.Trim());
                foreach (CliSwitch item in category.Switches)
                {
                    string syntax = $"  /{item.ShortName}, /{item.LongName}{item.Syntax}";
                    string text = item.DefaultText == null ? item.Description : $"{item.Description} (default: {item.DefaultText})";
                    WriteLine($"{syntax,-44} {text}");
                    foreach (string line in item.ValueLines)
                    {
                        WriteLine("      " + line);
                    }
                }
            }
        }

        #endregion
    }
}
