/*
 * Exports a database snapshot into a single text file. SaveSnapshot has the scripter write the
 * snapshot into a temporary file and reads it back as text. In one pass it GZip-compresses the
 * UTF-8 bytes into a second temporary file and hashes the UTF-16 bytes with SHA-1. It then writes
 * a fixed-width header, the Base64 hash and the Base64 of the compressed data to the target file.
 * Temporary files come from CreateFileStream and disappear when their using blocks close them.
 */
using SelsaRen.Common.Compress.GZip;
using SelsaRen.Common.Misc;
using SelsaRen.Common.Scripting;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SelsaRen.Build.Core
{
    /// <summary>
    /// Snapshot taken from source database or exported from file.
    /// </summary>
    public class Snapshot : IDisposable
    {
        #region Private fields

        private const int BUFFER_SIZE = 4096;

        /// <summary>
        /// Guards Dispose so that calls after the first do nothing.
        /// </summary>
        private bool m_disposed = false;
        private DateTime m_lastWriteTime = DateTime.MinValue;
        private FileStream m_stream;
        #endregion

        #region IDisposable implementation

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public void Dispose()
        {
            if (!m_disposed)
            {
                if (m_stream != null)
                {
                    m_stream.Close();
                    m_stream.Dispose();
                    m_stream = null;
                }

                m_disposed = true;
            }

        }
        #endregion

        #region Public methods
        /// <summary>
        /// Exports the open snapshot to the specified file.
        /// </summary>
        /// <param name="scripter"></param>
        /// <param name="fileName"></param>
        /// <exception cref="System.ArgumentException">if file can't be saved at specified location</exception>
        /// <exception cref="System.UnauthorizedAccessException">if file can't be saved at specified location</exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="GZipException">if file can't be compressed</exception>
        public static void SaveSnapshot(Scripting scripter, string fileName)
        {
            try
            {
                using (Stream snapshotFileStream = CreateFileStream())
                {
                    scripter.CreateSnapshot2(snapshotFileStream);
                    // Rewinds after the scripter writes so the reader starts at the first
                    // character.
                    snapshotFileStream.Seek(0, SeekOrigin.Begin);
                    StreamReader reader = new StreamReader(snapshotFileStream);
                    // 2048 chars encode to at most 4096 UTF-16 bytes, exactly BUFFER_SIZE, so the
                    // hash step at the end of the loop always fits in buffer.
                    char[] charBuffer = new char[2048];
                    byte[] buffer = new byte[BUFFER_SIZE];

                    using (Stream tempFileStream = CreateFileStream())
                    {
                        using (GZipOutputStream compressorStream = new GZipOutputStream(tempFileStream))
                        {
                            SHA1CryptoServiceProvider hashProvider = new SHA1CryptoServiceProvider();

                            while (reader.EndOfStream == false)
                            {
                                int count = reader.Read(charBuffer, 0, charBuffer.Length);

                                if (count == 0)
                                {
                                    break;
                                }

                                // The compressed payload holds UTF-8, while the hash below covers
                                // the UTF-16 little-endian bytes of the same characters, so the
                                // hash matches the UTF-16 text and not the decompressed bytes.
                                byte[] utf8Bytes = Encoding.UTF8.GetBytes(charBuffer, 0, count);
                                int outputLength = utf8Bytes.Length;

                                compressorStream.Write(utf8Bytes, 0, outputLength);

                                outputLength = Encoding.Unicode.GetBytes(charBuffer, 0, count, buffer, 0);

                                hashProvider.TransformBlock(buffer, 0, outputLength, buffer, 0);
                            }

                            // Completes the compressed output before the temp file is rewound and
                            // copied out below.
                            compressorStream.Finish();

                            // An empty final block closes the hash so that Hash can be read.
                            hashProvider.TransformFinalBlock(buffer, 0, 0);
                            string hash = Convert.ToBase64String(hashProvider.Hash);

                            using (StreamWriter fileWriter = new StreamWriter(fileName))
                            {
                                try
                                {
                                    StringBuilder headerBuilder = new StringBuilder();
                                    headerBuilder.Append(string.Format("{0} {1}", ProductInfo.Instance.ProductName,
                                        ProductInfo.Instance.FormatVersion));
                                    headerBuilder.Append("\r\n");
                                    headerBuilder.Append("http://www.vendor.example");
                                    headerBuilder.Append("\r\n");
                                    // On a one-space string, PadRight(1000 - length) yields 1000 -
                                    // length characters while the header is at most 999
                                    // characters; for example, a 60-character header gets 940
                                    // spaces, which gives 1000.
                                    headerBuilder.Append(" ".PadRight(1000 - headerBuilder.Length));

                                    fileWriter.Write(headerBuilder.ToString());

                                    // After the header comes a line with HASH: and the Base64
                                    // SHA-1, then the compressed data as one Base64 run with no
                                    // line breaks.
                                    fileWriter.Write("\r\nHASH:");
                                    fileWriter.Write(hash);
                                    fileWriter.Write("\r\n");

                                    tempFileStream.Seek(0, SeekOrigin.Begin);
                                    char[] outputBuffer = new char[BUFFER_SIZE];
                                    int outputCount;
                                    // 4096 / 4 * 3 = 3072 bytes, a multiple of 3, so each full
                                    // chunk encodes to exactly 4096 Base64 characters with no '='
                                    // padding, which fills outputBuffer and lets the chunks join
                                    // into one valid Base64 string.
                                    int toRead = buffer.Length / 4 * 3;

                                    while ((outputCount = tempFileStream.Read(buffer, 0, toRead)) > 0)
                                    {
                                        int outputLength = Convert.ToBase64CharArray(buffer, 0, outputCount, outputBuffer, 0);
                                        fileWriter.Write(outputBuffer, 0, outputLength);
                                    }

                                    fileWriter.Flush();
                                    fileWriter.Close();
                                }
                                catch (Exception)
                                {
                                    // Closes the writer before deleting so the partial output file
                                    // can be removed; a failed delete is swallowed so that the
                                    // original exception is rethrown.
                                    fileWriter.Close();

                                    try
                                    {
                                        File.Delete(fileName);
                                    }
                                    catch (Exception)
                                    {
                                        // Ignore exceptions
                                    }

                                    throw;
                                }
                            }
                        }
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {
                //this could happen in case some object was altered while creating snapshot
                //the whole operation will fail with this exception
                throw;
            }
        }

        /// <summary>
        /// Cretes unique temporary file
        /// </summary>
        /// <returns>stream of the temp file, deleted when closed</returns>
        private static FileStream CreateFileStream()
        {
            // Temp files sit under a random name in the build working directory, which is created
            // on demand; DeleteOnClose removes each file when its stream is disposed, and
            // FileShare.Read lets others read it meanwhile.
            string workingDirectory = BuildProject.GetDefaultWorkingDirectory();
            string tempFileName = Path.Combine(workingDirectory, Path.GetRandomFileName());

            if (!Directory.Exists(workingDirectory))
                Directory.CreateDirectory(workingDirectory);

            return new FileStream(tempFileName, FileMode.Create, FileAccess.ReadWrite,
                FileShare.Read, BUFFER_SIZE, FileOptions.DeleteOnClose);
        }
        #endregion
    }
}
