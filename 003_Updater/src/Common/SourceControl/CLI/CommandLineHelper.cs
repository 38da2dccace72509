using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using SelsaRen.Common.SourceControl.Helpers;
using SelsaRen.Common.SourceControl.Helpers.CLI;

namespace SelsaRen.Common.SourceControl.CLI
{
    /// <summary>
    /// Builds the CLI driver's command lines from the templates of its settings file (beside the driver, in the
    /// program's folder) and runs them
    /// </summary>
    public static class CommandLineHelper
    {
        private static CliCommandSettings s_settings;

        private static CliCommandSettings Settings => s_settings ?? (s_settings = new CliCommandSettings(
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CliCommandSettings.FILE_NAME)));

        /// <summary>
        /// Gets the command line of a command
        /// </summary>
        /// <param name="command">Command</param>
        /// <param name="paths">The files, each formatted by <see cref="FormatFilePathBasedOnScType"/>, separated by spaces</param>
        /// <param name="comment">Commit comment</param>
        /// <returns>The command line</returns>
        public static string GetCommand(CliCommands command, string paths = null, string comment = null)
        {
            return Settings.GetTemplate(command)
                .Replace("{paths}", (paths ?? string.Empty).Trim())
                .Replace("{comment}", Quote(comment ?? string.Empty));
        }

        /// <summary>
        /// Formats a file path, relative to the checkout, for the command lines: '/' delimiters, no leading
        /// delimiter, in double quotes (as git, Mercurial and Subversion take it)
        /// </summary>
        /// <param name="path">Path relative to the checkout</param>
        /// <returns>The formatted path</returns>
        public static string FormatFilePathBasedOnScType(string path)
        {
            return Quote(path.Replace('\\', '/').TrimStart('/'));
        }

        /// <summary>
        /// Runs a command line in a folder: the first word is the program, the rest its arguments
        /// </summary>
        /// <param name="command">Command line</param>
        /// <param name="workingDirectory">Folder to run it in</param>
        /// <returns>"" when the command succeeds (exit code 0); its error output when it fails</returns>
        public static string RunCommand(string command, string workingDirectory)
        {
            command = command.Trim();
            int programEnd = command.StartsWith("\"") ? command.IndexOf('"', 1) + 1 : command.IndexOf(' ');
            if (programEnd <= 0)
            {
                programEnd = command.Length;
            }
            ProcessStartInfo startInfo = new ProcessStartInfo(command.Substring(0, programEnd).Trim('"'), command.Substring(programEnd).Trim())
            {
                WorkingDirectory = workingDirectory,
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            try
            {
                using (Process process = Process.Start(startInfo))
                {
                    Task<string> error = process.StandardError.ReadToEndAsync();
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode == 0)
                    {
                        return string.Empty;
                    }
                    string message = (string.IsNullOrWhiteSpace(error.Result) ? output : error.Result).Trim();
                    return message.Length > 0 ? message : string.Format("'{0}' failed with exit code {1}", command, process.ExitCode);
                }
            }
            catch (Exception ex)
            {
                return string.Format("'{0}' could not run in '{1}': {2}", command, workingDirectory, ExceptionHelper.GetExceptionInfo(ex));
            }
        }

        private static string Quote(string text)
        {
            return "\"" + text.Replace("\"", "\\\"") + "\"";
        }
    }
}
