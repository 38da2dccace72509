using System.IO;

namespace SelsaRen.Common.SourceControl.Helpers
{
    /// <summary>
    /// Local folder helpers
    /// </summary>
    public static class IOHelper
    {
        /// <summary>
        /// Creates a folder and its parents when missing
        /// </summary>
        /// <param name="path">Folder; nothing is done for an empty path</param>
        public static void CreateDirectory(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// Deletes the files of a folder, read-only ones too, and keeps the folder
        /// </summary>
        /// <param name="path">Folder</param>
        /// <param name="recursive">Also deletes the sub-folders with their content</param>
        public static void CleanDirectory(string path, bool recursive)
        {
            DirectoryInfo directory = new DirectoryInfo(path);
            foreach (FileInfo file in directory.GetFiles("*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
            {
                file.Attributes = FileAttributes.Normal;
                file.Delete();
            }
            if (recursive)
            {
                foreach (DirectoryInfo subDirectory in directory.GetDirectories())
                {
                    subDirectory.Delete(true);
                }
            }
        }
    }
}
