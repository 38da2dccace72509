using System.IO;
using System.Security;
using System.Xml;

namespace SelsaRen.Common.Misc
{
    /// <summary>
    /// String helpers
    /// </summary>
    public static class StrUtils
    {
        /// <summary>
        /// Gets the folder part of a path, with its closing separator
        /// </summary>
        /// <param name="path">Path of a file or folder</param>
        /// <returns>The path up to its last separator, empty when it has none</returns>
        public static string ExtractFilePath(string path)
        {
            int separator = path.LastIndexOfAny(new[] { '\\', '/' });
            return separator < 0 ? string.Empty : path.Substring(0, separator + 1);
        }

        /// <summary>
        /// Escapes text for an XML attribute or element: &amp; &lt; &gt; &quot; &apos;
        /// </summary>
        /// <param name="text">Text to escape</param>
        /// <returns>Escaped text</returns>
        public static string XmlEncode(string text)
        {
            return SecurityElement.Escape(text);
        }

        /// <summary>
        /// Replaces the characters a file path may not hold with '_'
        /// </summary>
        /// <param name="fileName">File name or path</param>
        /// <returns>Valid file name or path</returns>
        public static string MakeValidFileName(string fileName)
        {
            foreach (char c in Path.GetInvalidPathChars())
            {
                fileName = fileName.Replace(c, '_');
            }
            return fileName;
        }

        /// <summary>
        /// Gets the document as indented XML text
        /// </summary>
        /// <param name="document">XML document</param>
        /// <returns>Indented XML text</returns>
        public static string GetFormattedXml(XmlDocument document)
        {
            using (StringWriter writer = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(writer, new XmlWriterSettings { Indent = true }))
                {
                    document.Save(xmlWriter);
                }
                return writer.ToString();
            }
        }
    }
}
