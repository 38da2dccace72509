/*
 * Visual Studio project file formats the output can be written in, oldest first, each with a
 * Description giving its display name.
 */
using System.ComponentModel;

namespace SelsaRen.Build.Core.Enums
{
    public enum OutputProjectFileFormat
    {
        [Description("Visual Studio 2005")]
        VS2005,

        [Description("Visual Studio 2008")]
        VS2008,

        [Description("Visual Studio 2010")]
        VS2010,

        [Description("Visual Studio 2012")]
        VS2012,

        [Description("Visual Studio 2013")]
        VS2013,

        [Description("Visual Studio 2015")]
        VS2015,

        [Description("Visual Studio 2017")]
        VS2017,

        /// <summary>
        /// Implicit values run from 0 for VS2005 to 7 here.
        /// </summary>
        [Description("Visual Studio 2019")]
        VS2019
    }
}
