namespace SelsaRen.Common.Cli
{
    /// <summary>
    /// A switch taking a text value: /name:value
    /// </summary>
    public class CliStringSwitch : CliSwitch
    {
        private readonly string m_default;
        private readonly bool m_hideDefault;
        private string m_value;

        /// <summary>
        /// Initializes a new instance of the <see cref="CliStringSwitch"/> class with an empty default
        /// </summary>
        public CliStringSwitch(string shortName, string longName, string description)
            : this(shortName, longName, description, string.Empty) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CliStringSwitch"/> class
        /// </summary>
        public CliStringSwitch(string shortName, string longName, string description, string defaultValue)
            : this(shortName, longName, description, defaultValue, false) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CliStringSwitch"/> class
        /// </summary>
        /// <param name="hideDefault">Leaves the default out of the help (the description tells it, or it is empty)</param>
        public CliStringSwitch(string shortName, string longName, string description, string defaultValue, bool hideDefault)
            : base(shortName, longName, description)
        {
            m_default = defaultValue;
            m_hideDefault = hideDefault;
        }

        /// <summary>
        /// Gets the text given, or the default when the switch is absent
        /// </summary>
        public string StringValue => IsApplied ? m_value : m_default;

        /// <inheritdoc/>
        public override object Value => StringValue;

        internal override string DefaultText => m_hideDefault || string.IsNullOrEmpty(m_default) ? null : $"\"{m_default}\"";

        /// <inheritdoc/>
        protected override void Parse(string value)
        {
            m_value = RequireValue(value);
        }
    }
}
