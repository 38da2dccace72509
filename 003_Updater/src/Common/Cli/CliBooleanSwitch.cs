namespace SelsaRen.Common.Cli
{
    /// <summary>
    /// An on/off switch: /name turns it on, /name:false off
    /// </summary>
    public class CliBooleanSwitch : CliSwitch
    {
        private readonly bool m_default;
        private bool m_value;

        /// <summary>
        /// Initializes a new instance of the <see cref="CliBooleanSwitch"/> class, off by default
        /// </summary>
        public CliBooleanSwitch(string shortName, string longName, string description)
            : this(shortName, longName, description, false) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CliBooleanSwitch"/> class
        /// </summary>
        public CliBooleanSwitch(string shortName, string longName, string description, bool defaultValue)
            : base(shortName, longName, description)
        {
            m_default = defaultValue;
        }

        /// <summary>
        /// Gets the value given (bool), or the default when the switch is absent
        /// </summary>
        public override object Value => IsApplied ? m_value : m_default;

        internal override string Syntax => "[:true|false]";

        internal override string DefaultText => m_default ? "true" : "false";

        /// <inheritdoc/>
        protected override string TelemetryValue => Value.ToString();

        /// <inheritdoc/>
        protected override void Parse(string value)
        {
            if (value == null)
            {
                m_value = true;
            }
            else if (!bool.TryParse(value, out m_value))
            {
                throw CliException.InvalidValue(this, value, "true or false");
            }
        }
    }
}
