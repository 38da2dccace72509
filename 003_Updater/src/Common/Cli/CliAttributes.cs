using System;
using System.Reflection;

namespace SelsaRen.Common.Cli
{
    /// <summary>
    /// A short token the user may type for an enum value, e.g. /output_elements:a
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class CliAliasAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CliAliasAttribute"/> class
        /// </summary>
        /// <param name="alias">Token for the value</param>
        public CliAliasAttribute(string alias)
        {
            Alias = alias;
        }

        /// <summary>
        /// Gets the token for the value
        /// </summary>
        public string Alias { get; }
    }

    /// <summary>
    /// Help text of an enum value, taken by key from a resource class
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class CliDescriptionAttribute : Attribute
    {
        private readonly string m_resourceKey;
        private readonly Type m_resourceClass;

        /// <summary>
        /// Initializes a new instance of the <see cref="CliDescriptionAttribute"/> class
        /// </summary>
        /// <param name="resourceKey">Name of the string in the resource class</param>
        /// <param name="resourceClass">Resource class holding the string as a static property</param>
        public CliDescriptionAttribute(string resourceKey, Type resourceClass)
        {
            m_resourceKey = resourceKey;
            m_resourceClass = resourceClass;
        }

        /// <summary>
        /// Gets the help text
        /// </summary>
        public string Text
        {
            get
            {
                PropertyInfo property = m_resourceClass.GetProperty(m_resourceKey,
                    BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                return (string)property.GetValue(null, null);
            }
        }
    }
}
