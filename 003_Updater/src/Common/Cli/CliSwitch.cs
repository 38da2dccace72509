using System.Collections.Generic;
using System.Linq;

namespace SelsaRen.Common.Cli
{
    /// <summary>
    /// A command-line switch, given as /short_name[:value] or /long_name[:value]
    /// </summary>
    public abstract class CliSwitch
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CliSwitch"/> class
        /// </summary>
        /// <param name="shortName">Short name, e.g. "s"</param>
        /// <param name="longName">Long name, e.g. "server"</param>
        /// <param name="description">Help text</param>
        protected CliSwitch(string shortName, string longName, string description)
        {
            ShortName = shortName;
            LongName = longName;
            Description = description;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the short name
        /// </summary>
        public string ShortName { get; }

        /// <summary>
        /// Gets the long name
        /// </summary>
        public string LongName { get; }

        /// <summary>
        /// Gets the help text
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// Gets whether the switch was given on the command line
        /// </summary>
        public bool IsApplied { get; private set; }

        /// <summary>
        /// Gets the value given on the command line, or the default when the switch is absent
        /// </summary>
        public abstract object Value { get; }

        /// <summary>
        /// Gets the value part of the syntax shown in the help
        /// </summary>
        internal virtual string Syntax => ":<value>";

        /// <summary>
        /// Gets the default shown in the help, or null
        /// </summary>
        internal abstract string DefaultText { get; }

        /// <summary>
        /// Gets the lines describing the accepted values in the help
        /// </summary>
        internal virtual IEnumerable<string> ValueLines => Enumerable.Empty<string>();

        /// <summary>
        /// Gets the value sent with the telemetry; typed text (paths, passwords) is not sent
        /// </summary>
        protected virtual string TelemetryValue => "applied";

        #endregion

        #region Methods

        /// <summary>
        /// Gets the telemetry pairs of the switch, keyed by its long name
        /// </summary>
        /// <returns>Name and value pairs</returns>
        public IEnumerable<KeyValuePair<string, string>> GetTelemetryData()
        {
            yield return new KeyValuePair<string, string>(LongName, TelemetryValue);
        }

        internal void Apply(string value)
        {
            Parse(value);
            IsApplied = true;
        }

        /// <summary>
        /// Takes the value given on the command line
        /// </summary>
        /// <param name="value">Text after the colon, null when there is none</param>
        protected abstract void Parse(string value);

        /// <summary>
        /// Gets the text given, or fails when the switch was given without a value
        /// </summary>
        protected string RequireValue(string value)
        {
            if (value == null)
            {
                throw new CliException((int)CliExitCode.GENERAL_ERROR, $"The switch /{LongName} needs a value: /{LongName}:<value>");
            }
            return value;
        }

        #endregion
    }
}
