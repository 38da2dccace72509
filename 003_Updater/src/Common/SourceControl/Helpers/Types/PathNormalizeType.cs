using System;

namespace SelsaRen.Common.SourceControl.Helpers.Types
{
    /// <summary>
    /// How <see cref="PathHelper"/> normalizes a local path
    /// </summary>
    [Flags]
    public enum PathNormalizeType
    {
        None = 0,

        /// <summary>
        /// Both '/' and '\' become the local delimiter
        /// </summary>
        ToLocal = 1,

        /// <summary>
        /// The path ends with the local delimiter (a backslash on Windows)
        /// </summary>
        EndBackSlash = 2,

        /// <summary>
        /// The path ends without a delimiter
        /// </summary>
        FinishDelimiter = 4,

        /// <summary>
        /// The drive letter is upper case
        /// </summary>
        FirstChar = 8
    }
}
