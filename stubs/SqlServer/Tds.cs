// Stands in for Microsoft SQL Server: a TDS server that hands statements to PostgreSQL.
// This file: TDS packets on the wire (reading whole messages, writing them split into packets)
// and a small byte writer / reader for building and parsing the tokens inside them.
namespace SqlServerStandIn
{
    using System;
    using System.IO;
    using System.Text;

    /// <summary>TDS packet types and token bytes used here (MS-TDS 2.2.3 and 2.2.7).</summary>
    static class Tds
    {
        public const byte SqlBatch = 0x01, TabularResult = 0x04, Rpc = 0x03, Attention = 0x06,
            TransactionManager = 0x0E, Login7 = 0x10, PreLogin = 0x12;

        public const byte ColMetadata = 0x81, Row = 0xD1, Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF,
            Error = 0xAA, EnvChange = 0xE3, LoginAck = 0xAD, ReturnStatus = 0x79;

        public const ushort DoneFinal = 0x00, DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;

        // Commands reported in DONE tokens; the client adds up row counts of every command but SELECT.
        public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;

        // SQL_Latin1_General_CP1_CI_AS
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    }

    /// <summary>Reads and writes whole TDS messages over one client socket.</summary>
    class TdsIO
    {
        readonly Stream stream;
        byte packetId;
        public int PacketSize = 4096;

        public TdsIO(Stream stream) { this.stream = stream; }

        /// <summary>Reads packets up to the one marked end-of-message; null when the client has gone.</summary>
        public byte[] ReadMessage(out byte type, out byte status)
        {
            type = 0;
            status = 0;
            var data = new MemoryStream();
            var header = new byte[8];
            while (true)
            {
                if (!ReadExactly(header, 8))
                    return null;
                type = header[0];
                if (data.Length == 0)
                    status = header[1];
                int length = (header[2] << 8) | header[3];
                var body = new byte[Math.Max(0, length - 8)];
                if (!ReadExactly(body, body.Length))
                    return null;
                data.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    return data.ToArray();
            }
        }

        bool ReadExactly(byte[] buffer, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(buffer, done, count - done);
                if (n <= 0)
                    return false;
                done += n;
            }
            return true;
        }

        public void WriteMessage(byte type, byte[] data)
        {
            int chunk = PacketSize - 8;
            int offset = 0;
            do
            {
                int n = Math.Min(chunk, data.Length - offset);
                bool last = offset + n >= data.Length;
                var packet = new byte[n + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = ++packetId;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < data.Length);
            stream.Flush();
        }
    }

    /// <summary>Little-endian byte writer for token streams.</summary>
    class TokenWriter
    {
        readonly MemoryStream ms = new MemoryStream();

        public int Length => (int)ms.Length;
        public byte[] ToArray() => ms.ToArray();

        public void Byte(int b) => ms.WriteByte((byte)b);
        public void Bytes(byte[] b) => ms.Write(b, 0, b.Length);
        public void UShort(int v) { Byte(v); Byte(v >> 8); }
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void UInt(uint v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));

        /// <summary>Byte count of characters, then UCS-2 text.</summary>
        public void BVarChar(string s) { s = s ?? ""; Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        /// <summary>Ushort count of characters, then UCS-2 text.</summary>
        public void UsVarChar(string s) { s = s ?? ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void Append(TokenWriter other) => Bytes(other.ToArray());

        /// <summary>A token whose body length (ushort) comes right after the token byte.</summary>
        public void LengthPrefixed(byte token, Action<TokenWriter> body)
        {
            var inner = new TokenWriter();
            body(inner);
            Byte(token);
            UShort(inner.Length);
            Append(inner);
        }

        public void Done(byte token, ushort status, ushort command, long rowCount)
        {
            Byte(token);
            UShort(status);
            UShort(command);
            Long(rowCount);
        }

        public void Error(int number, string message, byte severity = 16, int line = 1)
        {
            LengthPrefixed(Tds.Error, t =>
            {
                t.Int(number);
                t.Byte(1);            // state
                t.Byte(severity);     // class: 11 and up makes the client throw SqlException
                t.UsVarChar(message);
                t.BVarChar("STANDIN"); // server name
                t.BVarChar("");        // procedure name
                t.Int(line);
            });
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            LengthPrefixed(Tds.EnvChange, t => { t.Byte(type); t.BVarChar(newValue); t.BVarChar(oldValue); });
        }
    }

    /// <summary>Little-endian reader over one received message.</summary>
    class TokenReader
    {
        readonly byte[] data;
        public int Pos;

        public TokenReader(byte[] data, int pos = 0) { this.data = data; Pos = pos; }

        public bool AtEnd => Pos >= data.Length;
        public byte Peek() => data[Pos];
        public byte Byte() => data[Pos++];
        public ushort UShort() { Pos += 2; return BitConverter.ToUInt16(data, Pos - 2); }
        public int Int() { Pos += 4; return BitConverter.ToInt32(data, Pos - 4); }
        public uint UInt() { Pos += 4; return BitConverter.ToUInt32(data, Pos - 4); }
        public ulong ULong() { Pos += 8; return BitConverter.ToUInt64(data, Pos - 8); }

        public byte[] Bytes(int n)
        {
            var b = new byte[n];
            Buffer.BlockCopy(data, Pos, b, 0, n);
            Pos += n;
            return b;
        }

        public string Chars(int count) { Pos += count * 2; return Encoding.Unicode.GetString(data, Pos - count * 2, count * 2); }
        public string BVarChar() => Chars(Byte());
        public string UsVarChar() => Chars(UShort());

        /// <summary>Skips ALL_HEADERS (TDS 7.2 and later) at the start of a batch or RPC request.</summary>
        public void SkipAllHeaders()
        {
            if (data.Length >= 4)
            {
                int total = BitConverter.ToInt32(data, 0);
                if (total >= 4 && total <= data.Length)
                    Pos = total;
            }
        }

        /// <summary>Partially length-prefixed bytes (the (max) types): null when the value is NULL.</summary>
        public byte[] Plp()
        {
            ulong total = ULong();
            if (total == ulong.MaxValue)
                return null;
            var ms = new MemoryStream();
            while (true)
            {
                uint chunk = UInt();
                if (chunk == 0)
                    break;
                ms.Write(data, Pos, (int)chunk);
                Pos += (int)chunk;
            }
            return ms.ToArray();
        }
    }
}
