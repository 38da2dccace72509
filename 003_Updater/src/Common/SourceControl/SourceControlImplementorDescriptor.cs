using System;
using SelsaRen.Common.SourceControl.Interfaces;
using SelsaRen.Common.SourceControl.Interfaces.Types;

namespace SelsaRen.Common.SourceControl
{
    /// <summary>
    /// Describes a source-control driver and creates its connections
    /// </summary>
    [Serializable]
    public abstract class SourceControlImplementorDescriptor
    {
        /// <summary>
        /// Creates a connection of the driver
        /// </summary>
        public abstract ISourceControlImplementor ImplementorInstance();

        /// <summary>
        /// Gets the name the program selects the driver by
        /// </summary>
        public abstract string UniqueName { get; }

        /// <summary>
        /// Gets the kind of source control the driver reaches
        /// </summary>
        public abstract SCNativeType SourceControlType { get; }
    }
}
