using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace SelsaRen.Common.SourceControl
{
    /// <summary>
    /// A source-control driver found beside the program
    /// </summary>
    public class SourceControlDriver
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceControlDriver"/> class
        /// </summary>
        /// <param name="descriptor">The driver's descriptor</param>
        public SourceControlDriver(SourceControlImplementorDescriptor descriptor)
        {
            Descriptor = descriptor;
        }

        /// <summary>
        /// Gets the driver's descriptor
        /// </summary>
        public SourceControlImplementorDescriptor Descriptor { get; }
    }

    /// <summary>
    /// The source-control drivers: every descriptor in the SelsaRen.SourceControl.*.dll assemblies
    /// in the program's folder
    /// </summary>
    public class SourceControlDriverCollection : IEnumerable<SourceControlDriver>
    {
        private const string DRIVER_FILES = "SelsaRen.SourceControl.*.dll";

        private static SourceControlDriverCollection s_instance;
        private readonly List<SourceControlDriver> m_drivers = new List<SourceControlDriver>();

        private SourceControlDriverCollection(string folder)
        {
            foreach (string file in Directory.GetFiles(folder, DRIVER_FILES))
            {
                foreach (Type type in Assembly.LoadFrom(file).GetTypes())
                {
                    if (!type.IsAbstract && typeof(SourceControlImplementorDescriptor).IsAssignableFrom(type))
                    {
                        m_drivers.Add(new SourceControlDriver((SourceControlImplementorDescriptor)Activator.CreateInstance(type)));
                    }
                }
            }
        }

        /// <summary>
        /// Gets the drivers of the program's folder, found on first use
        /// </summary>
        public static SourceControlDriverCollection Instance =>
            s_instance ?? (s_instance = new SourceControlDriverCollection(AppDomain.CurrentDomain.BaseDirectory));

        /// <summary>
        /// Gets the number of drivers
        /// </summary>
        public int Count => m_drivers.Count;

        /// <inheritdoc/>
        public IEnumerator<SourceControlDriver> GetEnumerator()
        {
            return m_drivers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
