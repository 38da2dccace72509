using System;
using System.IO;
using System.Reflection;

namespace SelsaRen.Common.Misc
{
    /// <summary>
    /// Name, version and data folder of the running product
    /// </summary>
    public class ProductInfo
    {
        private ProductInfo() { }

        /// <summary>
        /// Gets the product information
        /// </summary>
        public static ProductInfo Instance { get; } = new ProductInfo();

        /// <summary>
        /// Gets the product name
        /// </summary>
        public string ProductName => "SelsaRen Build";

        /// <summary>
        /// Gets the version of the running program (of this library when no program assembly is known)
        /// </summary>
        public Version Version => (Assembly.GetEntryAssembly() ?? typeof(ProductInfo).Assembly).GetName().Version;

        /// <summary>
        /// Gets the version as shown to the user: major.minor.build
        /// </summary>
        public string FormatVersion => Version.ToString(3);

        /// <summary>
        /// Gets the product's folder for the user's settings, created when missing
        /// </summary>
        public string ApplicationAppDataFolder
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "SelsaRen", ProductName);
                Directory.CreateDirectory(folder);
                return folder;
            }
        }
    }
}
