using System;
using SelsaRen.Common.SC;

namespace SelsaRen.Build.Core
{
#region OptionAttrbute

    /// <summary>
    /// OptionAttribute class
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    class OptionsAttribute : Attribute
    {
        #region "Properties"

        /// <summary>
        /// Indicates whether an option may contain confidential data
        /// </summary>
        public bool CanContainConfidentialData { get; }

        /// <summary>
        /// Gets or sets name of the property
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets whether an option will be serialized in the rc file
        /// </summary>
        public bool Serializable { get; }

        #endregion

        #region "Constructors"

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionsAttribute"/> class
        /// </summary>
        public OptionsAttribute() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionsAttribute"/> class with the value of name of the item
        /// </summary>
        /// <param name="name">Name of the item</param>
        public OptionsAttribute(string name)
        {
            // Serializable and CanContainConfidentialData have no setters, so this overload and
            // the parameterless one leave both false. The parameterless one also leaves Name null.
            Name = name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionsAttribute"/> class with the name of the item and will it serialize it or not
        /// </summary>
        /// <param name="name">Name of the item</param>
        /// <param name="serializable">Indicates if an option will be serialized in the rc file</param>
        public OptionsAttribute(string name, bool serializable) : this(name, serializable, false) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionsAttribute"/> class with the name of the item, if it may contain
        /// confidential data and will it serialize it or not
        /// </summary>
        /// <param name="name">Name of the item</param>
        /// <param name="serializable">Indicates if an option will be serialized in the rc file</param>
        /// <param name="confidential">Indicates if an option may contain confidential data</param>
        public OptionsAttribute(string name, bool serializable, bool confidential)
        {
            Name = name;
            Serializable = serializable;
            CanContainConfidentialData = confidential;
        }

        #endregion

        internal static string SubstituteConfidentialData(object obj)
        {
            if (obj is ISCConnectionInfo)
            {
                var scInfo = (ISCConnectionInfo) obj;
                return $"{(scInfo.IsNative ? "MSSCCI" : "Native")}: {scInfo.SourceControlType}";
            }

            // Any object that is not an ISCConnectionInfo, null included, gets this fixed text, so
            // its content never appears in the result.
            return "empty";
        }

    }

#endregion
}
