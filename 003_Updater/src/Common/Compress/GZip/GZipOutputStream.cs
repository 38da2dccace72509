using System;
using System.IO;
using System.IO.Compression;

namespace SelsaRen.Common.Compress.GZip
{
    /// <summary>
    /// Writes gzip data to a stream; <see cref="Finish"/> completes it and leaves the stream open until disposal.
    /// </summary>
    public class GZipOutputStream : Stream
    {
        private readonly Stream m_baseStream;
        private GZipStream m_gzip;

        public GZipOutputStream(Stream baseStream)
        {
            m_baseStream = baseStream;
            m_gzip = new GZipStream(baseStream, CompressionMode.Compress, true);
        }

        public override bool CanRead => false;
        public override bool CanSeek => false;
        public override bool CanWrite => m_gzip != null;
        public override long Length => throw new NotSupportedException();
        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        /// <summary>Writes the rest of the compressed data and the gzip trailer.</summary>
        public void Finish()
        {
            m_gzip?.Dispose();
            m_gzip = null;
        }

        /// <exception cref="GZipException">after <see cref="Finish"/></exception>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (m_gzip == null)
            {
                throw new GZipException("The gzip stream is finished.");
            }
            m_gzip.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            m_gzip?.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Finish();
                m_baseStream.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A gzip stream could not be written.
    /// </summary>
    public class GZipException : Exception
    {
        public GZipException(string message)
            : base(message)
        {
        }
    }
}
