using System.Collections.Generic;

namespace SelsaRen.Common.Cli
{
    /// <summary>
    /// A text switch that may be given several times; its value is every text given, in order
    /// </summary>
    public class CliMultiStringSwitch : CliSwitch
    {
        private readonly List<string> m_values = new List<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CliMultiStringSwitch"/> class
        /// </summary>
        public CliMultiStringSwitch(string shortName, string longName, string description)
            : base(shortName, longName, description) { }

        /// <summary>
        /// Gets the texts given (string[]), empty when the switch is absent
        /// </summary>
        public override object Value => m_values.ToArray();

        internal override string Syntax => ":<value> (may be repeated)";

        internal override string DefaultText => null;

        /// <inheritdoc/>
        protected override void Parse(string value)
        {
            m_values.Add(RequireValue(value));
        }
    }
}
