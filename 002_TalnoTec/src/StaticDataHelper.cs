using System;
using System.IO;
using System.IO.Compression;

namespace SelsaRen.Build
{
    public class StaticDataHelper
    {
        private static string s_scStaticDataDirectory;
        /// <summary>
        /// False until a GetStaticDataDirectory overload has run, and again after ResetPath,
        /// because Directory.Exists returns false for a null or empty path.
        /// </summary>
        public static bool StaticDataExists => Directory.Exists(s_scStaticDataDirectory);

        /// <summary>
        /// Copies one stream to another
        /// </summary>
        /// <param name="source">Source</param>
        /// <param name="destination">Destination</param>
        /// <returns>Number of bytes copied</returns>
        public static long CopyTo(Stream source, Stream destination)
        {
            byte[] buffer = new byte[2048];
            int bytesRead;
            long lngTotalBytesRead = 0;

            // Read may return fewer bytes than asked, and 0 only at end of stream, so only
            // bytesRead bytes are written each time.
            while ((bytesRead = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                destination.Write(buffer, 0, bytesRead);
                lngTotalBytesRead = lngTotalBytesRead + bytesRead;
            }
            return lngTotalBytesRead;
        }

        /// <summary>
        /// Decompress source control downloaded files
        /// </summary>
        /// <param name="zippedPath">Directory and file name</param>
        public static void DecompressStaticDataFile(string zippedPath)
        {
            FileInfo fileToDecompress = new FileInfo(zippedPath);
            using (FileStream originalFileStream = fileToDecompress.OpenRead())
            {
                // The output sits beside the input with its extension swapped for .xml, and
                // File.Create overwrites an existing file. A path with no extension makes Replace
                // throw.
                using (FileStream decompressedFileStream = File.Create(zippedPath.Replace(Path.GetExtension(zippedPath), ".xml")))
                {
                    using (GZipStream decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
                    {
                        CopyTo(decompressionStream, decompressedFileStream);
                    }
                }
            }
        }

        /// <summary>
        /// Gets source control project path part from full source control project path
        /// </summary>
        /// <param name="scProjectPath">Source control project path</param>
        /// <returns>Source control project path part</returns>
        public static string GetSourceControlProjectPathPart(string scProjectPath)
        {
            // The root "$" maps to no subfolder, giving scFolder\Tables\StaticData. A null path
            // throws at StartsWith.
            if (scProjectPath == "$")
            {
                return string.Empty;
            }

            if (scProjectPath.StartsWith("$/"))
            {
                // Strips the leading "$/", e.g. "$/Proj/Db" becomes "Proj/Db".
                int intPathLength = scProjectPath.Length;
                return scProjectPath.Substring(2, intPathLength - 2);
            }

            return scProjectPath;
        }

        /// <summary>
        /// Gets static data directory
        /// </summary>
        /// <param name="scFolder">Source control folder</param>
        /// <param name="scProjectPath">Source control project path</param>
        /// <returns>Static data directory</returns>
        public static string GetStaticDataDirectory(string scFolder, string scProjectPath)
        {
            string strProjectPathPart = GetSourceControlProjectPathPart(scProjectPath);
            // Also stores the result for StaticDataExists, so the last call of either overload
            // wins.
            s_scStaticDataDirectory = Path.Combine(scFolder, strProjectPathPart, @"Tables\StaticData");

            return s_scStaticDataDirectory;
        }

        /// <summary>
        ///  Gets static data directory
        /// </summary>
        /// <param name="folderPath">Directory path</param>
        /// <returns>Static data directory</returns>
        public static string GetStaticDataDirectory(string folderPath)
        {
            s_scStaticDataDirectory =Path.Combine(folderPath, @"Tables\StaticData");

            return s_scStaticDataDirectory;
        }

        /// <summary>
        /// Retrieves the table name from the static data file name param
        /// </summary>
        /// <param name="fileName">Static data file name</param>
        /// <returns>Table name</returns>
        public static string GetTableNameFromStaticDataFileName(string fileName)
        {

            // For example, "Orders [Data].xml" gives "Orders".
            fileName = Path
                .GetFileNameWithoutExtension(fileName)
                .Replace(" [Data]", string.Empty);
            
            return fileName;
        }

        /// <summary>
        /// Reset paths
        /// </summary>
        public static void ResetPath()
        {
            s_scStaticDataDirectory = string.Empty;
        }

    }
}
