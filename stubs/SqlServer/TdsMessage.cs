// Stands in for SQL Server: the TDS messages it exchanges with SqlClient, read from and written to packets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// A message from the client, read field by field (TDS integers are little-endian)
    /// </summary>
    internal class TdsReader
    {
        private readonly byte[] m_data;

        public TdsReader(byte[] data)
        {
            m_data = data;
        }

        public int Position { get; set; }

        public bool AtEnd => Position >= m_data.Length;

        public byte Byte() => m_data[Position++];

        public byte[] Bytes(int count)
        {
            byte[] bytes = new byte[count];
            Array.Copy(m_data, Position, bytes, 0, count);
            Position += count;
            return bytes;
        }

        public ushort UShort() => BitConverter.ToUInt16(Bytes(2), 0);

        public int Int() => BitConverter.ToInt32(Bytes(4), 0);

        public long Long() => BitConverter.ToInt64(Bytes(8), 0);

        public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

        public string BVarChar() => Unicode(Byte());

        public string UsVarChar() => Unicode(UShort());

        /// <summary>
        /// Skips ALL_HEADERS, which starts SQL batches, RPCs and transaction requests
        /// </summary>
        public void SkipAllHeaders()
        {
            Position += BitConverter.ToInt32(m_data, Position);
        }

        /// <summary>
        /// The rest of the message as UCS-2 text (a SQL batch)
        /// </summary>
        public string Rest() => Unicode((m_data.Length - Position) / 2);

        /// <summary>
        /// Reads a TDS message: its packets up to the one marked end of message; null when the client has gone
        /// </summary>
        public static byte[] ReadMessage(Stream stream, out byte type, out byte status)
        {
            var data = new MemoryStream();
            type = status = 0;
            byte[] header = new byte[8];
            for (bool first = true; ; first = false)
            {
                if (!ReadFully(stream, header, 8))
                {
                    return null;
                }
                if (first)
                {
                    type = header[0];
                    status = header[1];
                }
                byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadFully(stream, body, body.Length))
                {
                    return null;
                }
                data.Write(body, 0, body.Length);
                if ((header[1] & 1) != 0)
                {
                    return data.ToArray();
                }
            }
        }

        private static bool ReadFully(Stream stream, byte[] buffer, int count)
        {
            for (int read = 0, n; read < count; read += n)
            {
                n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// A message to the client, built token by token and sent as packets of type 4 (tabular result)
    /// </summary>
    internal class TdsWriter
    {
        public const ushort DONE_MORE = 0x1, DONE_ERROR = 0x2, DONE_COUNT = 0x10, DONE_ATTN = 0x20;
        public const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        public const byte ENV_DATABASE = 1, ENV_LANGUAGE = 2, ENV_PACKETSIZE = 4, ENV_COLLATION = 7, ENV_BEGINTRAN = 8, ENV_COMMITTRAN = 9, ENV_ROLLBACKTRAN = 10;

        private readonly MemoryStream m_buffer = new MemoryStream();

        public void Byte(byte value) => m_buffer.WriteByte(value);

        public void Bytes(byte[] value) => m_buffer.Write(value, 0, value.Length);

        public void UShort(int value) => Bytes(BitConverter.GetBytes((ushort)value));

        public void Int(int value) => Bytes(BitConverter.GetBytes(value));

        public void Long(long value) => Bytes(BitConverter.GetBytes(value));

        public void BVarChar(string value)
        {
            Byte((byte)value.Length);
            Bytes(Encoding.Unicode.GetBytes(value));
        }

        public void UsVarChar(string value)
        {
            UShort(value.Length);
            Bytes(Encoding.Unicode.GetBytes(value));
        }

        /// <summary>
        /// A token whose data follows its length (USHORT)
        /// </summary>
        public void Token(byte token, Action<TdsWriter> data)
        {
            var body = new TdsWriter();
            data(body);
            Byte(token);
            UShort((int)body.m_buffer.Length);
            body.m_buffer.WriteTo(m_buffer);
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            Token(0xE3, w => { w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue); });
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            Token(0xE3, w => { w.Byte(type); w.Byte((byte)newValue.Length); w.Bytes(newValue); w.Byte((byte)oldValue.Length); w.Bytes(oldValue); });
        }

        /// <summary>
        /// An ERROR token (class above 10) or an INFO token
        /// </summary>
        public void Message(ServerMessage message, string serverName)
        {
            Token(message.Class > 10 ? (byte)0xAA : (byte)0xAB, w =>
            {
                w.Int(message.Number);
                w.Byte(message.State);
                w.Byte(message.Class);
                w.UsVarChar(message.Text);
                w.BVarChar(serverName);
                w.BVarChar(string.Empty);
                w.Int(message.Line);
            });
        }

        public void Done(byte token, ushort status, ushort command, long count)
        {
            Byte(token);
            UShort(status);
            UShort(command);
            Long(count);
        }

        /// <summary>
        /// COLMETADATA and a ROW per row of a result
        /// </summary>
        public void Result(Result result)
        {
            Byte(0x81);
            UShort(result.Columns.Count);
            foreach (ResultColumn column in result.Columns)
            {
                Int(0);
                UShort(column.Flags);
                column.Type.WriteInfo(this);
                BVarChar(column.Name);
            }
            foreach (object[] row in result.Rows)
            {
                Byte(0xD1);
                for (int i = 0; i < row.Length; i++)
                {
                    result.Columns[i].Type.WriteValue(this, row[i]);
                }
            }
        }

        /// <summary>
        /// Sends the message in packets of at most the given size
        /// </summary>
        public void Send(Stream stream, byte type, int packetSize, int spid)
        {
            byte[] data = m_buffer.ToArray();
            int offset = 0, packet = 1;
            do
            {
                int length = Math.Min(packetSize - 8, data.Length - offset);
                bool last = offset + length == data.Length;
                byte[] header = { type, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), (byte)(spid >> 8), (byte)spid, (byte)packet++, 0 };
                stream.Write(header, 0, 8);
                stream.Write(data, offset, length);
                offset += length;
            }
            while (offset < data.Length);
            stream.Flush();
            m_buffer.SetLength(0);
        }
    }

    /// <summary>
    /// A message of the server: an error (class above 10) or information
    /// </summary>
    internal class ServerMessage
    {
        public int Number;
        public byte State = 1;
        public byte Class;
        public string Text;
        public int Line;

        public ServerMessage(int number, byte state, byte @class, string text)
        {
            Number = number;
            State = state;
            Class = @class;
            Text = text;
        }
    }

    /// <summary>
    /// A column of a result
    /// </summary>
    internal class ResultColumn
    {
        public string Name;
        public TdsType Type;

        /// <summary>COLMETADATA flags: nullable, read/write, identity</summary>
        public ushort Flags = 0x9;

        public ResultColumn(string name, TdsType type)
        {
            Name = name;
            Type = type;
        }
    }

    /// <summary>
    /// A result of a query: its columns and rows
    /// </summary>
    internal class Result
    {
        public List<ResultColumn> Columns = new List<ResultColumn>();
        public List<object[]> Rows = new List<object[]>();
    }
}
