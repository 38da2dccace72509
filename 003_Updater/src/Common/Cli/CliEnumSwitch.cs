using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace SelsaRen.Common.Cli
{
    /// <summary>
    /// A switch taking one value of an enum by name or <see cref="CliAliasAttribute"/> alias, case-insensitive;
    /// for a [Flags] enum several values separated by commas, e.g. /output_elements:a,dt
    /// </summary>
    public class CliEnumSwitch : CliSwitch
    {
        private readonly Type m_enumType;
        private readonly object m_default;
        private object m_value;

        /// <summary>
        /// Initializes a new instance of the <see cref="CliEnumSwitch"/> class
        /// </summary>
        /// <param name="enumType">Enum of the values, also one built at run time</param>
        /// <param name="defaultValue">Value when the switch is absent, may be null</param>
        public CliEnumSwitch(string shortName, string longName, string description, Type enumType, object defaultValue)
            : base(shortName, longName, description)
        {
            m_enumType = enumType;
            m_default = defaultValue;
        }

        /// <summary>
        /// Gets the enum value given (boxed), or the default when the switch is absent
        /// </summary>
        public override object Value => IsApplied ? m_value : m_default;

        private bool IsFlags => m_enumType.IsDefined(typeof(FlagsAttribute), false);

        private FieldInfo[] Fields => m_enumType.GetFields(BindingFlags.Public | BindingFlags.Static);

        internal override string Syntax => IsFlags ? ":<value>[,<value>...]" : ":<value>";

        internal override string DefaultText => m_default?.ToString();

        internal override IEnumerable<string> ValueLines
        {
            get
            {
                foreach (FieldInfo literal in Fields)
                {
                    string alias = literal.GetCustomAttribute<CliAliasAttribute>()?.Alias;
                    string name = alias == null ? literal.Name : $"{literal.Name} [{alias}]";
                    string text = literal.GetCustomAttribute<CliDescriptionAttribute>()?.Text ??
                        literal.GetCustomAttribute<DescriptionAttribute>()?.Description;
                    yield return text == null ? name : $"{name,-24} {text}";
                }
            }
        }

        /// <inheritdoc/>
        protected override string TelemetryValue => Value.ToString();

        /// <inheritdoc/>
        protected override void Parse(string value)
        {
            string[] tokens = IsFlags ? RequireValue(value).Split(',') : new[] { RequireValue(value) };
            long combined = 0;
            foreach (string token in tokens)
            {
                FieldInfo field = Fields.FirstOrDefault(f => Matches(f, token.Trim()));
                if (field == null)
                {
                    throw CliException.InvalidValue(this, value, "one of " +
                        string.Join(", ", Fields.Select(f => f.Name.ToLowerInvariant())));
                }
                combined |= Convert.ToInt64(field.GetValue(null));
            }
            m_value = Enum.ToObject(m_enumType, combined);
        }

        private static bool Matches(FieldInfo field, string token)
        {
            return string.Equals(field.Name, token, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(field.GetCustomAttribute<CliAliasAttribute>()?.Alias, token, StringComparison.OrdinalIgnoreCase);
        }
    }
}
