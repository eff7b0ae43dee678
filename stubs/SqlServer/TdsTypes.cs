// Stands in for Microsoft SQL Server: a TDS server that hands statements to PostgreSQL.
// This file: TDS data types. RpcParameters reads the typed parameters of an RPC request
// (sp_executesql); ResultColumn writes result columns (COLMETADATA) and their values (ROW).
namespace SqlServerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Numerics;
    using System.Text;

    class RpcParameter
    {
        public string Name;     // with its '@'
        public byte Type;       // TDS type byte as sent
        public object Value;    // null for NULL

        public bool IsBinary => Type == 0xA5 || Type == 0xAD || Type == 0x22;

        public override string ToString()
        {
            string shown = Value == null ? "NULL"
                : Value is byte[] b ? "<" + b.Length + " bytes>"
                : Value is string s ? "'" + (s.Length > 200 ? s.Substring(0, 200) + "..." : s) + "'"
                : Convert.ToString(Value, CultureInfo.InvariantCulture);
            return Name + "=" + shown;
        }
    }

    /// <summary>An RPC request: procedure name (or id) and its parameters.</summary>
    class RpcRequest
    {
        public string ProcName;
        public List<RpcParameter> Parameters = new List<RpcParameter>();

        /// <summary>Parses the RPC requests in one message (the client sends one; batched ones are read too).</summary>
        public static List<RpcRequest> Parse(byte[] message)
        {
            var list = new List<RpcRequest>();
            var r = new TokenReader(message);
            r.SkipAllHeaders();
            while (!r.AtEnd)
            {
                var rpc = new RpcRequest();
                ushort nameLength = r.UShort();
                if (nameLength == 0xFFFF)
                {
                    ushort id = r.UShort();
                    // Only ids 10 and 13 get names here; SQL Server defines fifteen such ids
                    // (among them sp_prepare, sp_execute and the cursor procedures), and every
                    // other id becomes "proc#" and its number.
                    rpc.ProcName = id == 10 ? "sp_executesql" : id == 13 ? "sp_prepexec" : "proc#" + id;
                }
                else
                    rpc.ProcName = r.Chars(nameLength);
                r.UShort(); // option flags (recompile, no metadata)
                while (!r.AtEnd && r.Peek() != 0x80 && r.Peek() != 0xFF && r.Peek() != 0xFE)
                    rpc.Parameters.Add(ReadParameter(r));
                if (!r.AtEnd)
                    r.Byte(); // batch separator
                list.Add(rpc);
            }
            return list;
        }

        static RpcParameter ReadParameter(TokenReader r)
        {
            var p = new RpcParameter { Name = r.BVarChar() };
            // The status byte is thrown away, so nothing here marks a parameter as an output
            // parameter; SQL Server sends output parameter values back to the client after the
            // call.
            r.Byte(); // status flags (output parameter etc.)
            p.Type = r.Byte();
            byte t = p.Type;
            switch (t)
            {
                // Fixed-length types: no length in the type info nor before the value.
                case 0x1F: break; // NULLTYPE
                case 0x30: p.Value = Fixed(0x26, r.Bytes(1)); break;
                case 0x32: p.Value = Fixed(0x68, r.Bytes(1)); break;
                case 0x34: p.Value = Fixed(0x26, r.Bytes(2)); break;
                case 0x38: p.Value = Fixed(0x26, r.Bytes(4)); break;
                case 0x7F: p.Value = Fixed(0x26, r.Bytes(8)); break;
                case 0x3B: p.Value = Fixed(0x6D, r.Bytes(4)); break;
                case 0x3E: p.Value = Fixed(0x6D, r.Bytes(8)); break;
                case 0x3A: p.Value = Fixed(0x6F, r.Bytes(4)); break;
                case 0x3D: p.Value = Fixed(0x6F, r.Bytes(8)); break;
                case 0x7A: p.Value = Fixed(0x6E, r.Bytes(4)); break;
                case 0x3C: p.Value = Fixed(0x6E, r.Bytes(8)); break;

                // Nullable fixed types: max length byte, then length byte before the value.
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:
                {
                    r.Byte();
                    int n = r.Byte();
                    p.Value = n == 0 ? null : Fixed(t, r.Bytes(n));
                    break;
                }
                case 0x6A: case 0x6C: // DECIMALN / NUMERICN
                {
                    r.Byte();
                    r.Byte(); // precision
                    int scale = r.Byte();
                    int n = r.Byte();
                    p.Value = n == 0 ? null : (object)Decimal(r.Bytes(n), scale);
                    break;
                }
                case 0x28: // DATEN
                {
                    int n = r.Byte();
                    p.Value = n == 0 ? null : (object)Date(r.Bytes(n), 0);
                    break;
                }
                case 0x29: case 0x2A: case 0x2B: // TIMEN, DATETIME2N, DATETIMEOFFSETN
                {
                    int scale = r.Byte();
                    int n = r.Byte();
                    p.Value = n == 0 ? null : TimeTypes(t, r.Bytes(n), scale);
                    break;
                }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, VARCHAR, CHAR
                {
                    int max = r.UShort();
                    r.Bytes(5); // collation
                    byte[] raw = ShortOrPlp(r, max);
                    // Non-Unicode text is always decoded as Latin-1 and the 5 collation bytes are
                    // skipped; SQL Server decodes such text with the code page of the collation
                    // sent with it.
                    p.Value = raw == null ? null : (t == 0xE7 || t == 0xEF ? Encoding.Unicode : Encoding.Latin1).GetString(raw);
                    break;
                }
                case 0xA5: case 0xAD: // VARBINARY, BINARY
                    p.Value = ShortOrPlp(r, r.UShort());
                    break;
                case 0x63: case 0x23: case 0x22: // NTEXT, TEXT, IMAGE
                {
                    r.Int(); // max length
                    if (t != 0x22)
                        r.Bytes(5); // collation
                    int n = r.Int();
                    byte[] raw = n < 0 ? null : r.Bytes(n);
                    p.Value = raw == null || t == 0x22 ? (object)raw : (t == 0x63 ? Encoding.Unicode : Encoding.Latin1).GetString(raw);
                    break;
                }
                default:
                    // SQL Server also takes xml, sql_variant, user-defined and table-valued
                    // parameters; any type byte not listed above makes this stub fail the whole
                    // request.
                    throw new NotSupportedException("RPC parameter " + p.Name + " has TDS type 0x" + t.ToString("X2") + ", which the stand-in does not read");
            }
            return p;
        }

        static byte[] ShortOrPlp(TokenReader r, int maxLength)
        {
            if (maxLength == 0xFFFF)
                return r.Plp();
            int n = r.UShort();
            return n == 0xFFFF ? null : r.Bytes(n);
        }

        /// <summary>Values of the nullable fixed types, given the value's own length.</summary>
        static object Fixed(byte type, byte[] b)
        {
            switch (type)
            {
                case 0x26:
                    return b.Length == 1 ? (object)(short)b[0] : b.Length == 2 ? BitConverter.ToInt16(b, 0)
                        : b.Length == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
                case 0x68: return b[0] != 0;
                case 0x6D: return b.Length == 4 ? (double)BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case 0x6E:
                    return b.Length == 4 ? BitConverter.ToInt32(b, 0) / 10000m
                        : (((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
                case 0x6F:
                    if (b.Length == 4)
                        return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                    // 1/300 s ticks, rounded to milliseconds as SqlDateTime does
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0))
                        .AddMilliseconds((int)(BitConverter.ToUInt32(b, 4) / 0.3 + 0.5));
                case 0x24: return new Guid(b);
            }
            throw new NotSupportedException("type 0x" + type.ToString("X2"));
        }

        static decimal Decimal(byte[] b, int scale)
        {
            var magnitude = new byte[16];
            Buffer.BlockCopy(b, 1, magnitude, 0, b.Length - 1);
            return new decimal(BitConverter.ToInt32(magnitude, 0), BitConverter.ToInt32(magnitude, 4),
                BitConverter.ToInt32(magnitude, 8), b[0] == 0, (byte)scale);
        }

        static DateTime Date(byte[] b, int offset) =>
            new DateTime(1, 1, 1).AddDays(b[offset] | (b[offset + 1] << 8) | (b[offset + 2] << 16));

        static object TimeTypes(byte type, byte[] b, int scale)
        {
            int timeLength = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
            if (type == 0x28 || b.Length < timeLength)
                return Date(b, 0);
            long units = 0;
            for (int i = timeLength - 1; i >= 0; i--)
                units = (units << 8) | b[i];
            var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
            if (type == 0x29)
                return time;
            DateTime value = Date(b, timeLength) + time;
            if (type == 0x2A)
                return value;
            short offsetMinutes = BitConverter.ToInt16(b, timeLength + 3);
            return new DateTimeOffset(value.AddMinutes(offsetMinutes), TimeSpan.FromMinutes(offsetMinutes));
        }
    }

    /// <summary>One result column: how a PostgreSQL column type is sent back in TDS.</summary>
    class ResultColumn
    {
        public enum Kinds { Int1, Int2, Int4, Int8, Bit, Float4, Float8, Decimal, DateTime, Time, Guid, Text, Binary }

        public string Name;
        public Kinds Kind;
        public int Scale; // for Decimal: the largest scale among the values

        public static Kinds KindOf(Type type, string pgTypeName)
        {
            if (type == typeof(short)) return Kinds.Int2;
            if (type == typeof(int)) return Kinds.Int4;
            if (type == typeof(long) || type == typeof(uint)) return Kinds.Int8;
            if (type == typeof(byte)) return Kinds.Int1;
            if (type == typeof(bool)) return Kinds.Bit;
            if (type == typeof(float)) return Kinds.Float4;
            if (type == typeof(double)) return Kinds.Float8;
            if (type == typeof(decimal)) return Kinds.Decimal;
            if (type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(DateOnly)) return Kinds.DateTime;
            if (type == typeof(TimeSpan) && pgTypeName.StartsWith("time")) return Kinds.Time;
            if (type == typeof(TimeOnly)) return Kinds.Time;
            if (type == typeof(Guid)) return Kinds.Guid;
            if (type == typeof(byte[])) return Kinds.Binary;
            return Kinds.Text;
        }

        /// <summary>Writes this column's part of COLMETADATA: user type, flags, TYPE_INFO, name.</summary>
        public void WriteMetadata(TokenWriter w)
        {
            w.Int(0);          // user type
            // Every column is flagged nullable here, while SQL Server clears that flag for NOT
            // NULL columns.
            w.UShort(0x0009);  // nullable, updatability unknown
            switch (Kind)
            {
                case Kinds.Int1: w.Byte(0x26); w.Byte(1); break;
                case Kinds.Int2: w.Byte(0x26); w.Byte(2); break;
                case Kinds.Int4: w.Byte(0x26); w.Byte(4); break;
                case Kinds.Int8: w.Byte(0x26); w.Byte(8); break;
                case Kinds.Bit: w.Byte(0x68); w.Byte(1); break;
                case Kinds.Float4: w.Byte(0x6D); w.Byte(4); break;
                case Kinds.Float8: w.Byte(0x6D); w.Byte(8); break;
                // Decimals always go out as precision 38 with the largest scale among the values,
                // where SQL Server sends the column's declared precision and scale.
                case Kinds.Decimal: w.Byte(0x6A); w.Byte(17); w.Byte(38); w.Byte(Scale); break;
                // DateTime, DateTimeOffset and DateOnly values all go out as datetime2(7), and
                // ToDateTime turns a DateTimeOffset into local time so its offset is lost; SQL
                // Server sends each column's declared type, such as date or datetimeoffset.
                case Kinds.DateTime: w.Byte(0x2A); w.Byte(7); break; // DATETIME2(7): keeps PostgreSQL's precision
                case Kinds.Time: w.Byte(0x29); w.Byte(7); break;
                case Kinds.Guid: w.Byte(0x24); w.Byte(16); break;
                case Kinds.Text: w.Byte(0xE7); w.UShort(0xFFFF); w.Bytes(Tds.Collation); break; // NVARCHAR(MAX)
                case Kinds.Binary: w.Byte(0xA5); w.UShort(0xFFFF); break;                      // VARBINARY(MAX)
            }
            w.BVarChar(Name);
        }

        /// <summary>Writes one value of this column inside a ROW token.</summary>
        public void WriteValue(TokenWriter w, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (Kind)
            {
                case Kinds.Text:
                case Kinds.Binary:
                    if (isNull) { w.Long(-1); return; }
                    byte[] data = Kind == Kinds.Binary ? (byte[])v : Encoding.Unicode.GetBytes(TextOf(v));
                    w.Long(data.Length);
                    if (data.Length > 0) { w.Int(data.Length); w.Bytes(data); }
                    w.Int(0); // PLP terminator
                    return;
            }
            if (isNull) { w.Byte(0); return; }
            switch (Kind)
            {
                case Kinds.Int1: w.Byte(1); w.Byte(Convert.ToByte(v)); break;
                case Kinds.Int2: w.Byte(2); w.UShort(Convert.ToInt16(v)); break;
                case Kinds.Int4: w.Byte(4); w.Int(Convert.ToInt32(v)); break;
                case Kinds.Int8: w.Byte(8); w.Long(Convert.ToInt64(v)); break;
                case Kinds.Bit: w.Byte(1); w.Byte((bool)v ? 1 : 0); break;
                case Kinds.Float4: w.Byte(4); w.Bytes(BitConverter.GetBytes((float)v)); break;
                case Kinds.Float8: w.Byte(8); w.Bytes(BitConverter.GetBytes((double)v)); break;
                case Kinds.Decimal: WriteDecimal(w, (decimal)v); break;
                case Kinds.DateTime: WriteDateTime2(w, ToDateTime(v)); break;
                case Kinds.Time:
                    long ticks = v is TimeOnly t ? t.Ticks : ((TimeSpan)v).Ticks;
                    w.Byte(5); WriteUInt40(w, ticks);
                    break;
                case Kinds.Guid: w.Byte(16); w.Bytes(((Guid)v).ToByteArray()); break;
            }
        }

        public static int ScaleOf(decimal d) => (decimal.GetBits(d)[3] >> 16) & 0xFF;

        void WriteDecimal(TokenWriter w, decimal d)
        {
            int[] bits = decimal.GetBits(d);
            var mantissa = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
            mantissa *= BigInteger.Pow(10, Math.Max(0, Scale - ScaleOf(d)));
            var magnitude = new byte[16];
            byte[] raw = mantissa.ToByteArray(isUnsigned: true);
            Buffer.BlockCopy(raw, 0, magnitude, 0, Math.Min(16, raw.Length));
            w.Byte(17);
            w.Byte(d < 0 ? 0 : 1);
            w.Bytes(magnitude);
        }

        static DateTime ToDateTime(object v)
        {
            if (v is DateTimeOffset dto) return dto.LocalDateTime;
            if (v is DateOnly date) return date.ToDateTime(TimeOnly.MinValue);
            var dt = (DateTime)v;
            return dt.Kind == DateTimeKind.Utc ? dt.ToLocalTime() : dt;
        }

        static void WriteDateTime2(TokenWriter w, DateTime dt)
        {
            w.Byte(8);
            WriteUInt40(w, dt.TimeOfDay.Ticks);
            int days = (int)(dt.Date.Ticks / TimeSpan.TicksPerDay);
            w.Byte(days); w.Byte(days >> 8); w.Byte(days >> 16);
        }

        static void WriteUInt40(TokenWriter w, long v)
        {
            for (int i = 0; i < 5; i++)
                w.Byte((int)(v >> (8 * i)));
        }

        static string TextOf(object v)
        {
            if (v is Array a && !(v is byte[]))
            {
                var parts = new List<string>();
                foreach (object o in a)
                    parts.Add(Convert.ToString(o, CultureInfo.InvariantCulture));
                return "{" + string.Join(",", parts) + "}";
            }
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }
}
