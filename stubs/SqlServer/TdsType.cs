// Stands in for SQL Server: the TDS data types of result columns, RPC parameters and bulk-loaded rows, with their values.
using System;
using System.Globalization;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    /// <summary>
    /// A TDS type (TYPE_INFO): the type byte, its length, precision and scale; reads and writes values of it
    /// </summary>
    internal class TdsType
    {
        public const byte GUID = 0x24, INTN = 0x26, BITN = 0x68, DECIMALN = 0x6A, NUMERICN = 0x6C, FLTN = 0x6D, DATETIMN = 0x6F, DATEN = 0x28, TIMEN = 0x29, DATETIME2N = 0x2A, DATETIMEOFFSETN = 0x2B, BIGVARBINARY = 0xA5,
            BIGVARCHAR = 0xA7, BIGBINARY = 0xAD, BIGCHAR = 0xAF, NVARCHAR = 0xE7, NCHAR = 0xEF;

        /// <summary>SQL_Latin1_General_CP1_CI_AS, the server's collation</summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private static readonly Encoding s_ansi = Encoding.GetEncoding(1252);
        private static readonly DateTime s_1900 = new DateTime(1900, 1, 1);

        public byte Type;
        public int MaxLength;
        public byte Precision;
        public byte Scale;

        public TdsType(byte type, int maxLength, byte precision = 0, byte scale = 0)
        {
            Type = type;
            MaxLength = maxLength;
            Precision = precision;
            Scale = scale;
        }

        private bool HasUShortLength => Type == BIGVARBINARY || Type == BIGVARCHAR || Type == BIGBINARY || Type == BIGCHAR || Type == NVARCHAR || Type == NCHAR;

        private bool HasCollation => Type == BIGVARCHAR || Type == BIGCHAR || Type == NVARCHAR || Type == NCHAR;

        private bool IsPlp => HasUShortLength && MaxLength == 0xFFFF;

        /// <summary>
        /// The TDS type of a column declared with a SQL type, e.g. "nvarchar(50)"; types it does not know travel as nvarchar(max)
        /// </summary>
        public static TdsType FromSql(string sqlType)
        {
            Match m = Regex.Match(sqlType.ToLowerInvariant(), @"^(\w+)\s*(?:\(\s*(\w+)\s*(?:,\s*(\d+)\s*)?\))?$");
            string name = m.Groups[1].Value;
            int length = m.Groups[2].Value == "max" ? -1 : m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 1;
            byte scale = (byte)(m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : m.Groups[2].Success ? length : 7);
            switch (name)
            {
                case "bit": return new TdsType(BITN, 1);
                case "tinyint": return new TdsType(INTN, 1);
                case "smallint": return new TdsType(INTN, 2);
                case "int": return new TdsType(INTN, 4);
                case "bigint": return new TdsType(INTN, 8);
                case "real": return new TdsType(FLTN, 4);
                case "float": return new TdsType(FLTN, 8);
                case "smallmoney": return new TdsType(DECIMALN, 17, 10, 4);
                case "money": return new TdsType(DECIMALN, 17, 19, 4);
                case "smalldatetime": return new TdsType(DATETIMN, 4);
                case "datetime": return new TdsType(DATETIMN, 8);
                case "date": return new TdsType(DATEN, 3);
                case "time": return new TdsType(TIMEN, 5, 0, scale);
                case "datetime2": return new TdsType(DATETIME2N, 8, 0, scale);
                case "datetimeoffset": return new TdsType(DATETIMEOFFSETN, 10, 0, scale);
                case "uniqueidentifier": return new TdsType(GUID, 16);
                case "decimal":
                case "numeric":
                    byte precision = (byte)(m.Groups[2].Success ? length : 18);
                    return new TdsType(DECIMALN, 17, precision, m.Groups[3].Success ? scale : (byte)0);
                case "char": return new TdsType(BIGCHAR, length);
                case "varchar": return new TdsType(BIGVARCHAR, length < 0 ? 0xFFFF : length);
                case "nchar": return new TdsType(NCHAR, length * 2);
                case "nvarchar": return new TdsType(NVARCHAR, length < 0 ? 0xFFFF : length * 2);
                case "binary": return new TdsType(BIGBINARY, length);
                case "varbinary": return new TdsType(BIGVARBINARY, length < 0 ? 0xFFFF : length);
                default: return new TdsType(NVARCHAR, 0xFFFF);
            }
        }

        /// <summary>
        /// The TDS type of a result column holding values of a CLR type
        /// </summary>
        public static TdsType Of(Type type)
        {
            return type == typeof(byte) ? new TdsType(INTN, 1)
                : type == typeof(short) ? new TdsType(INTN, 2)
                : type == typeof(int) ? new TdsType(INTN, 4)
                : type == typeof(long) ? new TdsType(INTN, 8)
                : type == typeof(bool) ? new TdsType(BITN, 1)
                : type == typeof(double) ? new TdsType(FLTN, 8)
                : type == typeof(decimal) ? new TdsType(DECIMALN, 17, 38, 10)
                : type == typeof(DateTime) ? new TdsType(DATETIMN, 8)
                : type == typeof(byte[]) ? new TdsType(BIGVARBINARY, 8000)
                : new TdsType(NVARCHAR, 8000);
        }

        /// <summary>
        /// Reads a TYPE_INFO
        /// </summary>
        public static TdsType ReadInfo(TdsReader reader)
        {
            byte type = reader.Byte();
            var info = new TdsType(type, FixedLength(type));
            switch (type)
            {
                case GUID: case INTN: case BITN: case FLTN: case DATETIMN:
                    info.MaxLength = reader.Byte();
                    break;
                case DECIMALN: case NUMERICN:
                    info.MaxLength = reader.Byte();
                    info.Precision = reader.Byte();
                    info.Scale = reader.Byte();
                    break;
                case TIMEN: case DATETIME2N: case DATETIMEOFFSETN:
                    info.Scale = reader.Byte();
                    break;
                default:
                    if (info.HasUShortLength)
                    {
                        info.MaxLength = reader.UShort();
                    }
                    else if (info.MaxLength < 0)
                    {
                        throw new NotSupportedException("TDS type 0x" + type.ToString("X2") + " is not served here.");
                    }
                    break;
            }
            if (info.HasCollation)
            {
                reader.Bytes(5);
            }
            return info;
        }

        public void WriteInfo(TdsWriter writer)
        {
            writer.Byte(Type);
            switch (Type)
            {
                case GUID: case INTN: case BITN: case FLTN: case DATETIMN:
                    writer.Byte((byte)MaxLength);
                    break;
                case DECIMALN:
                    writer.Byte((byte)MaxLength);
                    writer.Byte(Precision);
                    writer.Byte(Scale);
                    break;
                case TIMEN: case DATETIME2N: case DATETIMEOFFSETN:
                    writer.Byte(Scale);
                    break;
                case DATEN:
                    break;
                default:
                    writer.UShort(MaxLength);
                    break;
            }
            if (HasCollation)
            {
                writer.Bytes(Collation);
            }
        }

        /// <summary>
        /// Reads a value of this type; null for NULL
        /// </summary>
        public object ReadValue(TdsReader reader)
        {
            byte[] data;
            if (FixedLength(Type) >= 0)
            {
                data = reader.Bytes(FixedLength(Type));
            }
            else if (IsPlp)
            {
                data = ReadPlp(reader);
            }
            else if (HasUShortLength)
            {
                int length = reader.UShort();
                data = length == 0xFFFF ? null : reader.Bytes(length);
            }
            else
            {
                int length = reader.Byte();
                data = length == 0 ? null : reader.Bytes(length);
            }
            return data == null ? null : Decode(data);
        }

        private static byte[] ReadPlp(TdsReader reader)
        {
            if (reader.Long() == -1)
            {
                return null;
            }
            var data = new System.IO.MemoryStream();
            for (int chunk = reader.Int(); chunk > 0; chunk = reader.Int())
            {
                data.Write(reader.Bytes(chunk), 0, chunk);
            }
            return data.ToArray();
        }

        private object Decode(byte[] data)
        {
            switch (Type)
            {
                case 0x30: case 0x34: case 0x38: case 0x7F: case INTN:
                    return data.Length == 1 ? data[0] : data.Length == 2 ? BitConverter.ToInt16(data, 0)
                        : data.Length == 4 ? BitConverter.ToInt32(data, 0) : (object)BitConverter.ToInt64(data, 0);
                case 0x32: case BITN:
                    return data[0] != 0;
                case 0x3B: case 0x3E: case FLTN:
                    return data.Length == 4 ? BitConverter.ToSingle(data, 0) : (object)BitConverter.ToDouble(data, 0);
                case 0x3A: case 0x3D: case DATETIMN:
                    return data.Length == 4 ? s_1900.AddDays(BitConverter.ToUInt16(data, 0)).AddMinutes(BitConverter.ToUInt16(data, 2))
                        : s_1900.AddDays(BitConverter.ToInt32(data, 0)).AddMilliseconds(BitConverter.ToUInt32(data, 4) * 10 / 3.0);
                case DECIMALN: case NUMERICN:
                    byte[] magnitude = new byte[data.Length];
                    Array.Copy(data, 1, magnitude, 0, data.Length - 1);
                    string digits = new BigInteger(magnitude).ToString().PadLeft(Scale + 1, '0');
                    return decimal.Parse((data[0] == 1 ? string.Empty : "-") + digits.Insert(digits.Length - Scale, "."), CultureInfo.InvariantCulture);
                case DATEN:
                    return DateTime.MinValue.AddDays(Integer(data, 0, 3));
                case TIMEN:
                    return TimeSpan.FromTicks(Integer(data, 0, data.Length) * (long)Math.Pow(10, 7 - Scale));
                case DATETIME2N:
                    return DateTime.MinValue.AddDays(Integer(data, data.Length - 3, 3)).AddTicks(Integer(data, 0, data.Length - 3) * (long)Math.Pow(10, 7 - Scale));
                case DATETIMEOFFSETN:
                    var offset = TimeSpan.FromMinutes(BitConverter.ToInt16(data, data.Length - 2));
                    DateTime utc = DateTime.MinValue.AddDays(Integer(data, data.Length - 5, 3)).AddTicks(Integer(data, 0, data.Length - 5) * (long)Math.Pow(10, 7 - Scale));
                    return new DateTimeOffset(utc + offset, offset);
                case GUID:
                    return new Guid(data);
                case NVARCHAR: case NCHAR:
                    return Encoding.Unicode.GetString(data);
                case BIGVARCHAR: case BIGCHAR:
                    return s_ansi.GetString(data);
                default:
                    return data;
            }
        }

        /// <summary>
        /// Writes a value of a result column
        /// </summary>
        public void WriteValue(TdsWriter writer, object value)
        {
            if (Type == NVARCHAR || Type == BIGVARBINARY)
            {
                byte[] data = value == null ? null : value as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                if (MaxLength != 0xFFFF)
                {
                    writer.UShort(data == null ? 0xFFFF : data.Length);
                }
                else if (data == null)
                {
                    writer.Long(-1);
                    return;
                }
                else
                {
                    writer.Long(data.Length);
                    writer.Int(data.Length);
                }
                writer.Bytes(data ?? new byte[0]);
                if (data != null && MaxLength == 0xFFFF && data.Length > 0)
                {
                    writer.Int(0);
                }
                return;
            }
            if (value == null)
            {
                writer.Byte(0);
                return;
            }
            writer.Byte((byte)MaxLength);
            switch (Type)
            {
                case INTN:
                    long number = Convert.ToInt64(value);
                    writer.Bytes(MaxLength == 1 ? new[] { (byte)number } : MaxLength == 2 ? BitConverter.GetBytes((short)number)
                        : MaxLength == 4 ? BitConverter.GetBytes((int)number) : BitConverter.GetBytes(number));
                    break;
                case BITN:
                    writer.Byte(Convert.ToBoolean(value) ? (byte)1 : (byte)0);
                    break;
                case FLTN:
                    writer.Bytes(BitConverter.GetBytes(Convert.ToDouble(value)));
                    break;
                case DATETIMN:
                    TimeSpan time = Convert.ToDateTime(value) - s_1900;
                    writer.Int(time.Days);
                    writer.Int((int)Math.Round((time - TimeSpan.FromDays(time.Days)).TotalMilliseconds * 0.3));
                    break;
                default:
                    decimal scaled = decimal.Truncate(Convert.ToDecimal(value) * (decimal)Math.Pow(10, Scale));
                    writer.Byte(scaled < 0 ? (byte)0 : (byte)1);
                    byte[] magnitude = BigInteger.Abs(new BigInteger(scaled)).ToByteArray();
                    Array.Resize(ref magnitude, MaxLength - 1);
                    writer.Bytes(magnitude);
                    break;
            }
        }

        private static long Integer(byte[] data, int offset, int length)
        {
            long value = 0;
            for (int i = length - 1; i >= 0; i--)
            {
                value = value << 8 | data[offset + i];
            }
            return value;
        }

        /// <summary>
        /// Length of a fixed-length type, -1 for the others
        /// </summary>
        private static int FixedLength(byte type)
        {
            switch (type)
            {
                case 0x1F: return 0;
                case 0x30: case 0x32: return 1;
                case 0x34: return 2;
                case 0x38: case 0x3A: case 0x3B: return 4;
                case 0x7F: case 0x3D: case 0x3E: return 8;
                default: return -1;
            }
        }
    }
}
