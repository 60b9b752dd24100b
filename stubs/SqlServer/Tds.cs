// Stand-in for SQL Server: TDS 7.2 packets and tokens (the part of the protocol that SqlClient uses here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads and writes whole TDS messages (one or more 8-byte-header packets).</summary>
    sealed class TdsChannel
    {
        public const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, TransactionManager = 0x0E, Login7 = 0x10, PreLogin = 0x12;
        /// <summary>
        /// Replies are always cut into 4096-byte packets, and the login acknowledges 4096 whatever
        /// size the client asked for, where SQL Server accepts the requested packet size.
        /// </summary>
        const int PacketSize = 4096;
        readonly NetworkStream _stream;
        byte _packetId;

        public TdsChannel(NetworkStream stream) { _stream = stream; }

        /// <summary>Returns the message type and its payload, or null when the client closed the connection.</summary>
        public (byte Type, byte[] Payload)? Read()
        {
            var payload = new MemoryStream();
            byte type = 0;
            var header = new byte[8];
            while (true)
            {
                if (!ReadExactly(header, 8)) return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                var body = new byte[length - 8];
                if (!ReadExactly(body, body.Length)) return null;
                payload.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return (type, payload.ToArray());
            }
        }

        bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(buffer, read, count - read);
                if (n == 0) return false;
                read += n;
            }
            return true;
        }

        public void Write(byte type, byte[] data)
        {
            int offset = 0;
            do
            {
                int chunk = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + chunk == data.Length;
                var packet = new byte[chunk + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((chunk + 8) >> 8);
                packet[3] = (byte)(chunk + 8);
                // Bytes 4 and 5, the SPID, are left zero, where SQL Server sends the session's ID.
                packet[6] = ++_packetId;
                Buffer.BlockCopy(data, offset, packet, 8, chunk);
                _stream.Write(packet, 0, packet.Length);
                offset += chunk;
            } while (offset < data.Length);
        }

        public static int ReplyPacketSize => PacketSize;
    }

    /// <summary>Little-endian reader over a message payload.</summary>
    sealed class TdsReader
    {
        readonly byte[] _data;
        public int Position;
        public TdsReader(byte[] data, int position = 0) { _data = data; Position = position; }
        public bool AtEnd => Position >= _data.Length;
        public byte Byte() => _data[Position++];
        public byte Peek() => _data[Position];
        public ushort UShort() { var v = BitConverter.ToUInt16(_data, Position); Position += 2; return v; }
        public int Int() { var v = BitConverter.ToInt32(_data, Position); Position += 4; return v; }
        public uint UInt() { var v = BitConverter.ToUInt32(_data, Position); Position += 4; return v; }
        public long Long() { var v = BitConverter.ToInt64(_data, Position); Position += 8; return v; }
        public ulong ULong() { var v = BitConverter.ToUInt64(_data, Position); Position += 8; return v; }
        public byte[] Bytes(int count) { var b = new byte[count]; Buffer.BlockCopy(_data, Position, b, 0, count); Position += count; return b; }
        public string Unicode(int chars) { var s = Encoding.Unicode.GetString(_data, Position, chars * 2); Position += chars * 2; return s; }
        public string BVarChar() => Unicode(Byte());
        public string UsVarChar() => Unicode(UShort());

        /// <summary>Reads a TYPE_INFO and the value after it, as an RPC parameter carries them.</summary>
        public object TypedValue()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x26: // INTN
                    {
                        Byte(); int len = Byte();
                        switch (len) { case 0: return null; case 1: return (int)Byte(); case 2: return (int)BitConverter.ToInt16(Bytes(2), 0); case 4: return Int(); default: return Long(); }
                    }
                case 0x68: Byte(); return Byte() == 0 ? null : (object)(Byte() != 0); // BITN
                case 0x6D: // FLTN
                    {
                        Byte(); int len = Byte();
                        if (len == 0) return null;
                        return len == 4 ? BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0);
                    }
                case 0x6A: case 0x6C: // DECIMALN, NUMERICN
                    {
                        Byte(); Byte(); int scale = Byte();
                        int len = Byte();
                        if (len == 0) return null;
                        bool positive = Byte() == 1;
                        var magnitude = new BigInteger(Bytes(len - 1), isUnsigned: true);
                        decimal value = (decimal)magnitude / (decimal)BigInteger.Pow(10, scale);
                        return positive ? value : -value;
                    }
                case 0x6E: // MONEYN
                    {
                        Byte(); int len = Byte();
                        if (len == 0) return null;
                        if (len == 4) return Int() / 10000m;
                        long high = Int(); long low = UInt();
                        return ((high << 32) | low) / 10000m;
                    }
                case 0x6F: // DATETIMN
                    {
                        Byte(); int len = Byte();
                        if (len == 0) return null;
                        if (len == 4) { int days = UShort(); int minutes = UShort(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(minutes); }
                        int d = Int(); uint ticks = UInt();
                        return new DateTime(1900, 1, 1).AddDays(d).AddMilliseconds(Math.Round(ticks / 0.3));
                    }
                case 0x24: // GUIDTYPE
                    {
                        Byte(); int len = Byte();
                        return len == 0 ? null : (object)new Guid(Bytes(16));
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, BIGVARCHAR, BIGCHAR
                    {
                        ushort max = UShort(); Bytes(5);
                        byte[] raw = max == 0xFFFF ? Plp() : ShortLenBytes();
                        if (raw == null) return null;
                        // Non-Unicode text is decoded as Latin-1 whatever collation the five
                        // skipped bytes name; SQL Server uses the collation's code page, which for
                        // the default collation is Windows-1252, so bytes 0x80 to 0x9F come out
                        // differently.
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
                    }
                case 0xA5: case 0xAD: // BIGVARBINARY, BIGBINARY
                    {
                        ushort max = UShort();
                        return max == 0xFFFF ? Plp() : ShortLenBytes();
                    }
                // Other parameter types, among them xml, sql_variant, text, ntext, image and
                // user-defined types, make the call fail here, though SQL Server accepts them.
                default:
                    throw new NotSupportedException($"The SQL Server stand-in does not take parameters of TDS type 0x{type:X2}.");
            }
        }

        byte[] ShortLenBytes()
        {
            ushort len = UShort();
            return len == 0xFFFF ? null : Bytes(len);
        }

        byte[] Plp()
        {
            ulong total = ULong();
            if (total == ulong.MaxValue) return null;
            var buffer = new MemoryStream();
            for (uint chunk = UInt(); chunk != 0; chunk = UInt()) buffer.Write(Bytes((int)chunk), 0, (int)chunk);
            return buffer.ToArray();
        }
    }

    /// <summary>The SQL Server column types the stand-in sends, with what each needs for its TYPE_INFO.</summary>
    enum ColumnKind { TinyInt, SmallInt, Int, BigInt, Bit, Real, Float, Decimal, DateTime, NVarChar, NVarCharMax, UniqueIdentifier, VarBinary, VarBinaryMax }

    sealed class ColumnInfo
    {
        public string Name;
        public ColumnKind Kind;
        public byte Scale;
        /// <summary>
        /// Every column is reported nullable, since nothing sets this to false, unlike SQL Server,
        /// which reports each column's real nullability.
        /// </summary>
        public bool Nullable = true, Key, Identity, ReadOnly;
        public int TableNumber; // 1-based index into the TABNAME list, 0 when not from a table
    }

    /// <summary>Builds a token stream for one reply.</summary>
    sealed class TdsWriter
    {
        public const ushort DoneFinal = 0x00, DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);
        readonly MemoryStream _buffer = new MemoryStream();

        public byte[] ToArray() => _buffer.ToArray();
        public void Byte(byte b) => _buffer.WriteByte(b);
        public void Bytes(byte[] b) => _buffer.Write(b, 0, b.Length);
        public void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));
        public void BVarChar(string s) { s ??= ""; Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { s ??= ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        /// <summary>A token with a USHORT length before its body.</summary>
        void Sized(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            var bytes = inner.ToArray();
            Byte(token); UShort(bytes.Length); Bytes(bytes);
        }

        public void EnvChange(byte type, string newValue, string oldValue) =>
            Sized(0xE3, w => { w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue); });

        public void CollationChange() =>
            Sized(0xE3, w => { w.Byte(7); w.Byte(5); w.Bytes(Collation); w.Byte(0); });

        public void LoginAck() =>
            Sized(0xAD, w =>
            {
                w.Byte(1);
                w.Bytes(new byte[] { 0x72, 0x09, 0x00, 0x02 }); // TDS 7.2, as SQL Server 2005 speaks it
                w.BVarChar("Microsoft SQL Server");
                w.Bytes(new byte[] { 9, 0, 0x13, 0x88 }); // 9.00.5000
            });

        public void Message(bool error, int number, byte state, byte severity, string text, string server, string procedure = "", int line = 1) =>
            Sized(error ? (byte)0xAA : (byte)0xAB, w =>
            {
                w.Int(number); w.Byte(state); w.Byte(severity);
                w.UsVarChar(text); w.BVarChar(server); w.BVarChar(procedure); w.Int(line);
            });

        public void Done(byte token, int status, long rowCount, int command = 0xC1)
        {
            Byte(token); UShort(status); UShort(command); Long(rowCount);
        }

        public void ReturnStatus(int value) { Byte(0x79); Int(value); }

        public void ColumnMetadata(IList<ColumnInfo> columns)
        {
            Byte(0x81); UShort(columns.Count);
            foreach (var c in columns)
            {
                Int(0);
                // Updatable is sent as 0x0008: SqlClient masks these flags with 0x0B, so 0x0004 would read as read-only.
                int flags = (c.Nullable ? 0x0001 : 0) | (c.ReadOnly ? 0 : 0x0008) | (c.Identity ? 0x0010 : 0) | (c.Key ? 0x4000 : 0);
                UShort(flags);
                switch (c.Kind)
                {
                    case ColumnKind.TinyInt: Byte(0x26); Byte(1); break;
                    case ColumnKind.SmallInt: Byte(0x26); Byte(2); break;
                    case ColumnKind.Int: Byte(0x26); Byte(4); break;
                    case ColumnKind.BigInt: Byte(0x26); Byte(8); break;
                    case ColumnKind.Bit: Byte(0x68); Byte(1); break;
                    case ColumnKind.Real: Byte(0x6D); Byte(4); break;
                    case ColumnKind.Float: Byte(0x6D); Byte(8); break;
                    // Every decimal column is sent with precision 38 and a 17-byte value, whatever
                    // the column declares; SQL Server sends the declared precision and the
                    // matching value length.
                    case ColumnKind.Decimal: Byte(0x6A); Byte(17); Byte(38); Byte(c.Scale); break;
                    case ColumnKind.DateTime: Byte(0x6F); Byte(8); break;
                    // Every string column is sent as nvarchar(4000) or nvarchar(max) with one
                    // fixed collation, and every binary column as varbinary(8000) or
                    // varbinary(max), so the declared lengths and the char, varchar or text types
                    // that SQL Server would report never appear.
                    case ColumnKind.NVarChar: Byte(0xE7); UShort(8000); Bytes(Collation); break;
                    case ColumnKind.NVarCharMax: Byte(0xE7); UShort(0xFFFF); Bytes(Collation); break;
                    case ColumnKind.UniqueIdentifier: Byte(0x24); Byte(16); break;
                    case ColumnKind.VarBinary: Byte(0xA5); UShort(8000); break;
                    case ColumnKind.VarBinaryMax: Byte(0xA5); UShort(0xFFFF); break;
                }
                BVarChar(c.Name);
            }
        }

        /// <summary>TABNAME and COLINFO, the browse-mode tokens SqlCommandBuilder reads base tables and keys from.</summary>
        public void BrowseInfo(IList<string> tables, IList<ColumnInfo> columns)
        {
            Sized(0xA4, w =>
            {
                foreach (var t in tables) { w.Byte(1); w.UsVarChar(t); }
            });
            Sized(0xA5, w =>
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    var c = columns[i];
                    w.Byte((byte)(i + 1)); w.Byte((byte)c.TableNumber);
                    w.Byte((byte)((c.TableNumber == 0 ? 0x04 : 0) | (c.Key ? 0x08 : 0)));
                }
            });
        }

        public void Row(IList<ColumnInfo> columns, object[] values)
        {
            Byte(0xD1);
            for (int i = 0; i < columns.Count; i++) Value(columns[i], values[i]);
        }

        void Value(ColumnInfo c, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (c.Kind)
            {
                case ColumnKind.TinyInt: if (isNull) Byte(0); else { Byte(1); Byte(Convert.ToByte(v)); } break;
                case ColumnKind.SmallInt: if (isNull) Byte(0); else { Byte(2); Bytes(BitConverter.GetBytes(Convert.ToInt16(v))); } break;
                case ColumnKind.Int: if (isNull) Byte(0); else { Byte(4); Int(Convert.ToInt32(v)); } break;
                case ColumnKind.BigInt: if (isNull) Byte(0); else { Byte(8); Long(Convert.ToInt64(v)); } break;
                case ColumnKind.Bit: if (isNull) Byte(0); else { Byte(1); Byte((byte)(Convert.ToBoolean(v) ? 1 : 0)); } break;
                case ColumnKind.Real: if (isNull) Byte(0); else { Byte(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); } break;
                case ColumnKind.Float: if (isNull) Byte(0); else { Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); } break;
                case ColumnKind.Decimal:
                    if (isNull) { Byte(0); break; }
                    {
                        decimal d = Convert.ToDecimal(v);
                        int[] bits = decimal.GetBits(d);
                        int scale = (bits[3] >> 16) & 0xFF;
                        var mantissa = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                        var unscaled = scale <= c.Scale ? mantissa * BigInteger.Pow(10, c.Scale - scale) : mantissa / BigInteger.Pow(10, scale - c.Scale);
                        var magnitude = new byte[16];
                        unscaled.TryWriteBytes(magnitude, out _, isUnsigned: true);
                        Byte(17); Byte((byte)(d < 0 ? 0 : 1)); Bytes(magnitude);
                    }
                    break;
                case ColumnKind.DateTime:
                    if (isNull) { Byte(0); break; }
                    {
                        var dt = (DateTime)v;
                        if (dt.Kind == DateTimeKind.Utc) dt = dt.ToLocalTime();
                        int days = (int)Math.Floor((dt.Date - SqlEpoch).TotalDays);
                        long ticks = (long)Math.Round((dt - dt.Date).Ticks * 300m / 10000000m);
                        if (ticks >= 300L * 86400) { days++; ticks = 0; }
                        Byte(8); Int(days); Bytes(BitConverter.GetBytes((uint)ticks));
                    }
                    break;
                case ColumnKind.NVarChar:
                    if (isNull) UShort(0xFFFF);
                    else { var b = Encoding.Unicode.GetBytes(v.ToString()); UShort(b.Length); Bytes(b); }
                    break;
                case ColumnKind.NVarCharMax: Plp(isNull ? null : Encoding.Unicode.GetBytes(v.ToString())); break;
                case ColumnKind.UniqueIdentifier: if (isNull) Byte(0); else { Byte(16); Bytes(((Guid)v).ToByteArray()); } break;
                case ColumnKind.VarBinary:
                    if (isNull) UShort(0xFFFF); else { var b = (byte[])v; UShort(b.Length); Bytes(b); }
                    break;
                case ColumnKind.VarBinaryMax: Plp(isNull ? null : (byte[])v); break;
            }
        }

        void Plp(byte[] data)
        {
            if (data == null) { Long(-1); return; }
            Long(data.Length);
            if (data.Length > 0) { Int(data.Length); Bytes(data); }
            Int(0);
        }
    }
}
