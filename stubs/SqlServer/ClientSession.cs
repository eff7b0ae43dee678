// Stands in for Microsoft SQL Server: a TDS server that hands statements to PostgreSQL.
// This file: one client connection. It answers PRELOGIN and LOGIN7, then runs each SQL batch and
// each RPC (sp_executesql with parameters) on its own PostgreSQL connection (autocommit), sending
// back rows, row counts and errors as TDS tokens.
namespace SqlServerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Net.Sockets;
    using System.Text;
    using System.Text.RegularExpressions;
    using Npgsql;
    using NpgsqlTypes;
    using StatementType = Npgsql.StatementType;

    class ClientSession
    {
        readonly TcpClient client;
        readonly TdsIO io;
        readonly string pgConnectionString;
        readonly int id;
        NpgsqlConnection pg;
        string database = "master";

        public ClientSession(TcpClient client, string pgConnectionString, int id)
        {
            this.client = client;
            this.pgConnectionString = pgConnectionString;
            this.id = id;
            io = new TdsIO(client.GetStream());
        }

        void Log(string text) => Program.Log("#" + id + " " + text);

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte[] message = io.ReadMessage(out byte type, out byte status);
                    if (message == null)
                        break;
                    switch (type)
                    {
                        case Tds.PreLogin: io.WriteMessage(Tds.TabularResult, PreLoginResponse()); break;
                        case Tds.Login7: Login(message); break;
                        case Tds.SqlBatch: Batch(message); break;
                        case Tds.Rpc: Rpc(message); break;
                        // The attention is answered with a DONE that acknowledges it; nothing is
                        // running to cancel because each message is handled to the end first.
                        case Tds.Attention:
                            var ack = new TokenWriter();
                            ack.Done(Tds.Done, Tds.DoneAttn, 0, 0);
                            io.WriteMessage(Tds.TabularResult, ack.ToArray());
                            break;
                        // Unlike SQL Server, which takes transaction manager requests and other
                        // message types, this answers every other type with error 40000.
                        default:
                            var w = new TokenWriter();
                            w.Error(40000, "The SQL Server stand-in does not take TDS messages of type " + type
                                + (type == Tds.TransactionManager ? " (transaction manager requests: use BEGIN/COMMIT in SQL)" : ""));
                            w.Done(Tds.Done, Tds.DoneError, 0, 0);
                            io.WriteMessage(Tds.TabularResult, w.ToArray());
                            break;
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
            {
                // the client went away
            }
            catch (Exception ex)
            {
                Log("connection dropped: " + ex);
            }
            finally
            {
                pg?.Dispose();
                client.Close();
                Log("closed");
            }
        }

        static byte[] PreLoginResponse()
        {
            // Options: VERSION (6 bytes), ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT = 0, THREADID (none), MARS = off.
            byte[][] values = { new byte[] { 16, 0, 0x10, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            var w = new TokenWriter();
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                w.Byte(i);
                w.Byte(offset >> 8); w.Byte(offset);
                w.Byte(values[i].Length >> 8); w.Byte(values[i].Length);
                offset += values[i].Length;
            }
            w.Byte(0xFF);
            foreach (var v in values)
                w.Bytes(v);
            return w.ToArray();
        }

        void Login(byte[] m)
        {
            var r = new TokenReader(m);
            string Field(int at) { r.Pos = at; int offset = r.UShort(), count = r.UShort(); r.Pos = offset; return r.Chars(count); }
            uint tdsVersion = BitConverter.ToUInt32(m, 4);
            int packetSize = BitConverter.ToInt32(m, 8);
            bool integrated = (m[25] & 0x80) != 0;
            // The password is never read: login succeeds whenever PostgreSQL can be opened, unlike
            // SQL Server, which checks the credentials.
            string user = Field(40), app = Field(48), db = Field(68);
            if (db != "")
                database = db;
            Log("login user=" + (integrated ? "(integrated security)" : user) + " app=" + app + " database=" + database
                + " tds=0x" + tdsVersion.ToString("X8") + " packet=" + packetSize);

            var w = new TokenWriter();
            try
            {
                OpenPostgres();
            }
            catch (Exception ex)
            {
                Log("login failed: PostgreSQL: " + ex.Message);
                w.Error(18456, "Login failed: the stand-in cannot reach PostgreSQL: " + ex.Message, 14);
                w.Done(Tds.Done, Tds.DoneError, 0, 0);
                io.WriteMessage(Tds.TabularResult, w.ToArray());
                return;
            }

            w.EnvChange(1, database, "master");
            w.LengthPrefixed(Tds.EnvChange, t => { t.Byte(7); t.Byte(5); t.Bytes(Tds.Collation); t.Byte(0); });
            w.LengthPrefixed(Tds.LoginAck, t =>
            {
                t.Byte(1); // SQL_TSQL
                uint version = tdsVersion >= 0x74000004 || tdsVersion < 0x70000000 ? 0x74000004 : tdsVersion;
                t.Byte((int)(version >> 24)); t.Byte((int)(version >> 16)); t.Byte((int)(version >> 8)); t.Byte((int)version);
                t.BVarChar("Microsoft SQL Server");
                t.Byte(16); t.Byte(0); t.Byte(0x10); t.Byte(0);
            });
            if (packetSize >= 512 && packetSize <= 32767)
            {
                w.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            }
            w.Done(Tds.Done, Tds.DoneFinal, 0, 0);
            io.WriteMessage(Tds.TabularResult, w.ToArray());
            if (packetSize >= 512 && packetSize <= 32767)
                io.PacketSize = packetSize;
        }

        void OpenPostgres()
        {
            if (pg != null && pg.State == ConnectionState.Open)
                return;
            pg?.Dispose();
            pg = new NpgsqlConnection(pgConnectionString);
            pg.Open();
            using (var cmd = new NpgsqlCommand("SET DateStyle = 'ISO, MDY'", pg))
                cmd.ExecuteNonQuery();
        }

        void Batch(byte[] m)
        {
            var r = new TokenReader(m);
            r.SkipAllHeaders();
            string sql = r.Chars((m.Length - r.Pos) / 2);
            var w = new TokenWriter();
            bool ok = RunStatements(sql, new List<RpcParameter>(), w, Tds.Done);
            w.Done(Tds.Done, ok ? Tds.DoneFinal : Tds.DoneError, 0, 0);
            io.WriteMessage(Tds.TabularResult, w.ToArray());
        }

        void Rpc(byte[] m)
        {
            var w = new TokenWriter();
            List<RpcRequest> requests;
            try
            {
                requests = RpcRequest.Parse(m);
            }
            catch (Exception ex)
            {
                Log("RPC not understood: " + ex.Message);
                w.Error(8016, "The SQL Server stand-in could not read the RPC request: " + ex.Message);
                w.Done(Tds.DoneProc, Tds.DoneError, 0, 0);
                io.WriteMessage(Tds.TabularResult, w.ToArray());
                return;
            }
            // Several RPCs in one message each get their own return status and DONEPROC; DONE_MORE
            // marks every one but the last.
            for (int i = 0; i < requests.Count; i++)
            {
                var rpc = requests[i];
                ushort more = i < requests.Count - 1 ? Tds.DoneMore : (ushort)0;
                bool ok;
                // Unlike SQL Server, only sp_executesql is run, sp_reset_connection is accepted
                // without resetting anything, and any other procedure fails with 2812.
                if (rpc.ProcName.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && rpc.Parameters.Count >= 1)
                {
                    // @stmt, then @params (the declarations, not needed), then the values.
                    string sql = rpc.Parameters[0].Value as string ?? "";
                    var values = rpc.Parameters.GetRange(Math.Min(2, rpc.Parameters.Count), Math.Max(0, rpc.Parameters.Count - 2));
                    ok = RunStatements(sql, values, w, Tds.DoneInProc);
                }
                else if (rpc.ProcName.Equals("sp_reset_connection", StringComparison.OrdinalIgnoreCase))
                    ok = true;
                else
                {
                    Log("RPC " + rpc.ProcName + " not supported");
                    w.Error(2812, "Could not find stored procedure '" + rpc.ProcName + "' (the stand-in runs sp_executesql only).");
                    ok = false;
                }
                w.Byte(Tds.ReturnStatus);
                w.Int(ok ? 0 : -6);
                w.Done(Tds.DoneProc, (ushort)((ok ? 0 : Tds.DoneError) | more), 0, 0);
            }
            io.WriteMessage(Tds.TabularResult, w.ToArray());
        }

        /// <summary>
        /// Runs each statement of a batch; writes the results of each, ending with a DONE-type token
        /// (with DONE_MORE, the caller writes the final DONE). Stops at the first error, which it
        /// writes as an ERROR token; returns false then.
        /// </summary>
        bool RunStatements(string batch, List<RpcParameter> parameters, TokenWriter w, byte doneToken)
        {
            if (parameters.Count > 0)
                Log("params: " + string.Join(", ", parameters));
            foreach (string statement in SqlTranslator.SplitStatements(batch))
            {
                Log("T-SQL: " + OneLine(statement));
                try
                {
                    if (SqlTranslator.IsIgnored(statement))
                        w.Done(doneToken, Tds.DoneMore, 0, 0);
                    else if (SqlTranslator.IsRestore(statement, out _, out string path))
                    {
                        Restore(path);
                        w.Done(doneToken, Tds.DoneMore, 0, 0);
                    }
                    else
                    {
                        string pgSql = SqlTranslator.Translate(statement);
                        Log("PG: " + OneLine(pgSql));
                        var results = new TokenWriter();
                        Execute(statement, pgSql, parameters, results, doneToken);
                        w.Append(results);
                    }
                }
                catch (Exception ex)
                {
                    var pgError = ex as PostgresException;
                    string message = pgError != null ? pgError.MessageText + " [PostgreSQL " + pgError.SqlState + "]" : ex.Message;
                    Log("ERROR: " + message);
                    // Errors carry SQL Server numbers only for the PostgreSQL states listed in
                    // ErrorNumber; anything else is reported as 50000.
                    w.Error(ErrorNumber(pgError?.SqlState), message);
                    // An error ends the batch and rolls back an open transaction. SQL Server often
                    // goes on with the next statement and keeps the transaction.
                    RecoverAfterError();
                    return false;
                }
            }
            return true;
        }

        void Execute(string tsql, string pgSql, List<RpcParameter> parameters, TokenWriter w, byte doneToken)
        {
            OpenPostgres();
            using var cmd = new NpgsqlCommand(pgSql, pg) { CommandTimeout = 300 };
            foreach (var p in parameters)
                if (Regex.IsMatch(pgSql, Regex.Escape(p.Name) + @"(?![A-Za-z0-9_@#$])", RegexOptions.IgnoreCase))
                    cmd.Parameters.Add(ToNpgsql(p));

            // Every result is read whole first, so that an error half way sends no half result.
            using var reader = cmd.ExecuteReader();
            bool hadColumns = false;
            do
            {
                if (reader.FieldCount == 0)
                    continue;
                hadColumns = true;
                var identifiers = SqlTranslator.Identifiers(tsql);
                var columns = new ResultColumn[reader.FieldCount];
                for (int i = 0; i < columns.Length; i++)
                {
                    columns[i] = new ResultColumn
                    {
                        Name = SqlTranslator.OriginalCase(reader.GetName(i), identifiers),
                        Kind = ResultColumn.KindOf(reader.GetFieldType(i), reader.GetDataTypeName(i)),
                    };
                }
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    var values = new object[columns.Length];
                    reader.GetValues(values);
                    rows.Add(values);
                    for (int i = 0; i < columns.Length; i++)
                        if (columns[i].Kind == ResultColumn.Kinds.Decimal && values[i] is decimal d)
                            columns[i].Scale = Math.Max(columns[i].Scale, ResultColumn.ScaleOf(d));
                }
                w.Byte(Tds.ColMetadata);
                w.UShort(columns.Length);
                foreach (var c in columns)
                    c.WriteMetadata(w);
                foreach (var row in rows)
                {
                    w.Byte(Tds.Row);
                    for (int i = 0; i < columns.Length; i++)
                        columns[i].WriteValue(w, row[i]);
                }
                w.Done(doneToken, Tds.DoneMore | Tds.DoneCount, Tds.CmdSelect, rows.Count);
            } while (reader.NextResult());

            if (!hadColumns)
            {
                // Row counts as SQL Server gives them: for INSERT, UPDATE, DELETE and SELECT ... INTO only.
                long affected = -1;
                ushort command = Tds.CmdInsert;
                foreach (var st in reader.Statements)
                {
                    var type = st.StatementType;
                    if (type != StatementType.Insert && type != StatementType.Update && type != StatementType.Delete
                        && type != StatementType.Select && type != StatementType.Merge)
                        continue;
                    affected = Math.Max(affected, 0) + (long)st.Rows;
                    command = type == StatementType.Update ? Tds.CmdUpdate : type == StatementType.Delete ? Tds.CmdDelete : Tds.CmdInsert;
                }
                ushort status = (ushort)(Tds.DoneMore | (affected >= 0 ? Tds.DoneCount : 0));
                // With no counted statement, for example a CREATE TABLE, the DONE token carries no
                // count flag.
                w.Done(doneToken, status, command, Math.Max(affected, 0));
            }
        }

        /// <summary>
        /// A parameter for Npgsql. Text, dates, bits and GUIDs go as untyped text, so PostgreSQL takes
        /// them as the column or expression around them needs, the way SQL Server converts implicitly.
        /// </summary>
        static NpgsqlParameter ToNpgsql(RpcParameter p)
        {
            var np = new NpgsqlParameter { ParameterName = p.Name.TrimStart('@') };
            object v = p.Value;
            switch (v)
            {
                case null:
                    np.NpgsqlDbType = p.IsBinary ? NpgsqlDbType.Bytea : NpgsqlDbType.Unknown;
                    np.Value = DBNull.Value;
                    break;
                case byte[] bytes: np.NpgsqlDbType = NpgsqlDbType.Bytea; np.Value = bytes; break;
                case short _: case int _: case long _: case decimal _: case double _: np.Value = v; break;
                default:
                    np.NpgsqlDbType = NpgsqlDbType.Unknown;
                    np.Value = v is bool b ? (b ? "1" : "0")
                        : v is DateTime dt ? dt.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture)
                        : v is DateTimeOffset dto ? dto.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFFzzz", CultureInfo.InvariantCulture)
                        : v is TimeSpan ts ? ts.ToString("c", CultureInfo.InvariantCulture)
                        : Convert.ToString(v, CultureInfo.InvariantCulture);
                    break;
            }
            return np;
        }

        /// <summary>SQL Server error numbers for the commonest PostgreSQL errors; 50000 for the rest.</summary>
        static int ErrorNumber(string sqlState)
        {
            switch (sqlState)
            {
                case "42P01": return 208;   // invalid object name
                case "42703": return 207;   // invalid column name
                case "42601": return 102;   // incorrect syntax
                case "42883": return 195;   // not a recognized built-in function name
                case "23505": return 2627;  // violation of unique key constraint
                case "23502": return 515;   // cannot insert the value NULL
                case "23503": return 547;   // conflicted with a FOREIGN KEY constraint
                case "22P02": case "22007": case "22008": return 245; // conversion failed
                case "22001": return 8152;  // string or binary data would be truncated
                default: return 50000;
            }
        }

        /// <summary>After an error: roll back any failed transaction, or reopen a broken connection.</summary>
        void RecoverAfterError()
        {
            try
            {
                if (pg == null || pg.State != ConnectionState.Open)
                    return;
                using var cmd = new NpgsqlCommand("ROLLBACK", pg);
                cmd.ExecuteNonQuery(); // only a warning when no transaction is open
            }
            catch (Exception)
            {
                pg?.Dispose();
                pg = null;
            }
        }

        /// <summary>RESTORE DATABASE ... FROM DISK = 'file': the file is a plain pg_dump; psql loads it into a fresh public schema.</summary>
        void Restore(string path)
        {
            if (!File.Exists(path))
                throw new Exception("Cannot open backup device '" + path + "'. Operating system error 2(The system cannot find the file specified.). RESTORE DATABASE is terminating abnormally.");
            OpenPostgres();
            using (var cmd = new NpgsqlCommand("DROP SCHEMA IF EXISTS public CASCADE; CREATE SCHEMA public", pg))
                cmd.ExecuteNonQuery();

            var b = new NpgsqlConnectionStringBuilder(pgConnectionString);
            var psi = new ProcessStartInfo("/usr/bin/psql", "-X -q -f \"" + path.Replace("\"", "\\\"") + "\"")
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            psi.Environment["PGHOST"] = b.Host ?? "127.0.0.1";
            psi.Environment["PGPORT"] = b.Port.ToString(CultureInfo.InvariantCulture);
            psi.Environment["PGDATABASE"] = b.Database ?? "";
            psi.Environment["PGUSER"] = b.Username ?? "";
            if (b.Password != null)
                psi.Environment["PGPASSWORD"] = b.Password;
            using var psql = Process.Start(psi);
            var stdout = psql.StandardOutput.ReadToEndAsync();
            string errors = psql.StandardError.ReadToEnd();
            psql.WaitForExit();
            stdout.Wait();
            int errorCount = Regex.Matches(errors, @"\bERROR:").Count;
            Log("RESTORE from " + path + ": psql exit " + psql.ExitCode + ", " + errorCount + " errors" + (errors.Trim() == "" ? "" : ": " + OneLine(errors)));
            if (psql.ExitCode != 0)
                throw new Exception("RESTORE DATABASE failed: psql: " + OneLine(errors));
            pg.ReloadTypes();
        }

        static string OneLine(string s) => Regex.Replace(s.Trim(), @"\s*[\r\n]+\s*", " ");
    }
}
