/*
 * Describes the "CLI" implementor for the framework under SCNativeType.CLI, and each call to
 * ImplementorInstance returns a new CLIControlImplementor.
 */
using System;
using SelsaRen.Common.SourceControl;
using SelsaRen.Common.SourceControl.Interfaces.Types;
using SelsaRen.Common.SourceControl.CLI;

namespace SelsaRen.SourceControl.CLI
{
    [Serializable]
    public class CLIControlImplementorDescriptor : SourceControlImplementorDescriptor
    {
        private const string UNIQUE_NAME = "CLI";

        public override Common.SourceControl.Interfaces.ISourceControlImplementor ImplementorInstance()
        {
            // A new implementor is returned on every call, so separate instances share no login
            // state.
            return new CLIControlImplementor();
        }

        public override string UniqueName
        {
            get { return UNIQUE_NAME; }
        }

        public override SCNativeType SourceControlType
        {
            get { return SCNativeType.CLI; }
        }
    }
}
