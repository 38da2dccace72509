using System;

namespace SelsaRen.Build.UI
{
    /// <summary>
    /// Expands the placeholders of a name template: %Server%, %Database%, %Date% and %Time%
    /// </summary>
    public class TagsHelper
    {
        #region Fields

        private static TagsHelper s_instance;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the helper instance
        /// </summary>
        public static TagsHelper Instance
        {
            get
            {
                return s_instance ?? (s_instance = new TagsHelper());
            }
        }

        /// <summary>
        /// Name template holding the placeholders
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Server name put in place of %Server%
        /// </summary>
        public string Server { get; set; }

        /// <summary>
        /// Database name put in place of %Database%
        /// </summary>
        public string Database { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the template with its placeholders replaced
        /// </summary>
        /// <returns>Package name</returns>
        public string GetPackage()
        {
            DateTime now = DateTime.Now;
            return (Template ?? string.Empty)
                .Replace("%Server%", Server ?? string.Empty)
                .Replace("%Database%", Database ?? string.Empty)
                .Replace("%Date%", now.ToString("yyyy-MM-dd"))
                .Replace("%Time%", now.ToString("HH-mm-ss"));
        }

        #endregion
    }
}
