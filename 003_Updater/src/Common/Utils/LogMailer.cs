using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Common.Utils
{
    /// <summary>
    /// A file sent with the logs: a file of a folder, or the files of a folder packed in a zip archive
    /// </summary>
    public class Attachment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Attachment"/> class
        /// </summary>
        /// <param name="name">Name of the file, or of the archive when the folder is packed</param>
        /// <param name="folder">Folder of the file, or folder whose files are packed</param>
        /// <param name="compress">Whether the files of the folder are packed into the archive</param>
        public Attachment(string name, string folder, bool compress)
        {
            Name = name;
            Folder = folder;
            Compress = compress;
        }

        /// <summary>Gets the name of the file or archive</summary>
        public string Name { get; }

        /// <summary>Gets the folder of the file, or whose files are packed</summary>
        public string Folder { get; }

        /// <summary>Gets whether the files of the folder are packed</summary>
        public bool Compress { get; }

        /// <summary>
        /// Makes the file to send: the archive of the folder's files, created in a folder, or the file itself
        /// </summary>
        /// <param name="destinationFolder">Folder the archive is created in</param>
        /// <returns>Path of the file to send</returns>
        internal string Create(string destinationFolder)
        {
            if (!Compress)
            {
                return Path.Combine(Folder, Name);
            }
            string archive = Path.Combine(destinationFolder, Name);
            File.Delete(archive);
            string[] files = Directory.GetFiles(Folder).Where(file => !string.Equals(Path.GetFullPath(file), Path.GetFullPath(archive), StringComparison.OrdinalIgnoreCase)).ToArray();
            using (ZipArchive zip = ZipFile.Open(archive, ZipArchiveMode.Create))
            {
                foreach (string file in files)
                {
                    // The log being written stays open: read it shared
                    using (FileStream source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (Stream entry = zip.CreateEntry(Path.GetFileName(file)).Open())
                    {
                        source.CopyTo(entry);
                    }
                }
            }
            return archive;
        }
    }

    /// <summary>
    /// Sends the program's logs: makes the files to send and opens a new mail that names them
    /// </summary>
    public static class LogMailer
    {
        /// <summary>
        /// Gets or sets the folder the archives are created in; the temporary folder when not set
        /// </summary>
        public static string DestinationFolder { get; set; }

        /// <summary>
        /// Makes the files to send and opens a new mail with the subject, whose text names the files to attach
        /// </summary>
        /// <param name="owner">Handle of the window a failure is shown over</param>
        /// <param name="subject">Subject of the mail</param>
        /// <param name="attachments">Files to send</param>
        public static void SendLogs(IntPtr owner, string subject, params Attachment[] attachments)
        {
            try
            {
                string folder = string.IsNullOrEmpty(DestinationFolder) ? Path.GetTempPath() : DestinationFolder;
                string files = string.Join(Environment.NewLine, attachments.Select(attachment => attachment.Create(folder)));
                Process.Start("mailto:?subject=" + Uri.EscapeDataString(subject) + "&body=" +
                    Uri.EscapeDataString("Please attach:" + Environment.NewLine + files));
            }
            catch (Exception e)
            {
                MetroMessage.Exception(Control.FromHandle(owner), e);
            }
        }
    }
}
