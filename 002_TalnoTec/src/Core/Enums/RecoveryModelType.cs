/*
 * Database recovery models, each with a Description giving its display name, such as Bulk-Logged.
 */
using System.ComponentModel;

namespace SelsaRen.Build.Core.Enums
{
    public enum RecoveryModelType
    {
        [Description("Simple")]
        Simple,
        [Description("Full")]
        Full,
        [Description("Bulk-Logged")]
        BulkLogged
    }
}
