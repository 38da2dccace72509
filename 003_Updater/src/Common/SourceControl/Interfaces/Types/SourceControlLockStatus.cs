using System;

namespace SelsaRen.Common.SourceControl.Interfaces.Types
{
    /// <summary>
    /// Lock state of a repository item; a folder combines the states of its items
    /// </summary>
    [Flags]
    public enum SourceControlLockStatus
    {
        /// <summary>
        /// Not locked
        /// </summary>
        None = 0,

        /// <summary>
        /// Locked by the current user
        /// </summary>
        LockedByMe = 1,

        /// <summary>
        /// Locked by another user
        /// </summary>
        LockedByOther = 2,

        /// <summary>
        /// Items locked by the current user and by others
        /// </summary>
        MixIn = LockedByMe | LockedByOther
    }
}
