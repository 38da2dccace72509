using System;
using System.Collections.Generic;
using System.IO;
using SelsaRen.Common.SourceControl.CLI;
using SelsaRen.Common.SourceControl.Exceptions;

namespace SelsaRen.Common.SourceControl.Helpers.CLI
{
    /// <summary>
    /// The settings file of the CLI driver, shipped beside it: one line "Command=command line" for each of
    /// <see cref="CliCommands"/>; {paths} stands for the files, {comment} for the commit comment.
    /// Empty lines and lines starting with '#' are skipped.
    /// </summary>
    public class CliCommandSettings
    {
        /// <summary>
        /// Name of the settings file
        /// </summary>
        public const string FILE_NAME = "SelsaRen.SourceControl.CLI.Commands.txt";

        private readonly string m_path;
        private readonly Dictionary<string, string> m_templates = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Reads a settings file
        /// </summary>
        /// <param name="path">Path of the file</param>
        public CliCommandSettings(string path)
        {
            m_path = path;
            foreach (string line in File.ReadAllLines(path))
            {
                int separator = line.IndexOf('=');
                if (separator > 0 && !line.TrimStart().StartsWith("#"))
                {
                    m_templates[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
        }

        /// <summary>
        /// Gets the command line template of a command
        /// </summary>
        /// <param name="command">Command</param>
        /// <returns>Its template</returns>
        /// <exception cref="InvalidArgumentException">The file has no line for the command</exception>
        public string GetTemplate(CliCommands command)
        {
            string template;
            if (!m_templates.TryGetValue(command.ToString(), out template))
            {
                throw new InvalidArgumentException(string.Format("'{0}' has no command line for '{1}'", m_path, command));
            }
            return template;
        }
    }
}
