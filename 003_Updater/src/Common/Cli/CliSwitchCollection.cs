using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SelsaRen.Common.Cli
{
    /// <summary>
    /// A group of switches with the header it has in the help
    /// </summary>
    public class CliCategory
    {
        private readonly List<CliSwitch> m_switches = new List<CliSwitch>();

        internal CliCategory(string name, string header)
        {
            Name = name;
            Header = header;
        }

        /// <summary>
        /// Gets the name of the category
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the header of the category in the help
        /// </summary>
        public string Header { get; }

        internal IEnumerable<CliSwitch> Switches => m_switches;

        /// <summary>
        /// Adds a switch to the category
        /// </summary>
        /// <param name="cliSwitch">Switch to add</param>
        public void Add(CliSwitch cliSwitch)
        {
            m_switches.Add(cliSwitch);
        }
    }

    /// <summary>
    /// The switches of a program by category; enumerates every switch of every category.
    /// Holds the general switch /v (verbose output).
    /// </summary>
    public class CliSwitchCollection : IEnumerable<CliSwitch>
    {
        private readonly List<CliCategory> m_categories = new List<CliCategory>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CliSwitchCollection"/> class
        /// </summary>
        public CliSwitchCollection()
        {
            Verbose = new CliBooleanSwitch("v", "verbose", "Writes the details of each step");
            AddCategory("General", "General options:").Add(Verbose);
        }

        internal CliBooleanSwitch Verbose { get; }

        internal IEnumerable<CliCategory> Categories => m_categories;

        /// <summary>
        /// Adds a category
        /// </summary>
        /// <param name="name">Name of the category</param>
        /// <param name="header">Header of the category in the help</param>
        /// <returns>The new category</returns>
        public CliCategory AddCategory(string name, string header)
        {
            CliCategory category = new CliCategory(name, header);
            m_categories.Add(category);
            return category;
        }

        /// <inheritdoc/>
        public IEnumerator<CliSwitch> GetEnumerator()
        {
            return m_categories.SelectMany(c => c.Switches).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Applies the arguments to the switches; a switch is named exactly by its short or long name
        /// </summary>
        /// <param name="args">Arguments, each /name or /name:value</param>
        internal void Parse(string[] args)
        {
            foreach (string arg in args)
            {
                int colon = arg.IndexOf(':');
                CliSwitch cliSwitch = null;
                if (arg.StartsWith("/"))
                {
                    string name = colon < 0 ? arg.Substring(1) : arg.Substring(1, colon - 1);
                    cliSwitch = this.FirstOrDefault(s => s.ShortName == name || s.LongName == name);
                }
                if (cliSwitch == null)
                {
                    throw new CliException((int)CliExitCode.GENERAL_ERROR, $"Unknown switch '{arg}'. Use /? to list the switches.");
                }
                cliSwitch.Apply(colon < 0 ? null : arg.Substring(colon + 1));
            }
        }
    }
}
