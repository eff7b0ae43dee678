// Stand-in for SQL Server Management Objects (a database server's management client), called members only:
// a restore is sent as one RESTORE DATABASE statement through the caller's connection; a SQL error
// comes back as the SqlException.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    /// <summary>
    /// Only File is defined; SMO's DeviceType also has members such as Tape, LogicalDevice and Url.
    /// </summary>
    public enum DeviceType
    {
        File
    }

    public enum RestoreActionType
    {
        Database
    }

    public class BackupDeviceItem
    {
        public BackupDeviceItem(string name, DeviceType deviceType)
        {
            Name = name;
            DeviceType = deviceType;
        }

        internal string Name { get; private set; }
        internal DeviceType DeviceType { get; private set; }
    }

    public class RelocateFile
    {
        public RelocateFile(string logicalFileName, string physicalFileName)
        {
            LogicalFileName = logicalFileName;
            PhysicalFileName = physicalFileName;
        }

        internal string LogicalFileName { get; private set; }
        internal string PhysicalFileName { get; private set; }
    }

    public class Restore
    {
        private readonly List<BackupDeviceItem> devices = new List<BackupDeviceItem>();
        private readonly List<RelocateFile> relocateFiles = new List<RelocateFile>();

        public Restore()
        {
            Action = RestoreActionType.Database;
        }

        public ICollection<BackupDeviceItem> Devices
        {
            get { return devices; }
        }

        public string Database { get; set; }

        public RestoreActionType Action { get; set; }

        public ICollection<RelocateFile> RelocateFiles
        {
            get { return relocateFiles; }
        }

        public bool ReplaceDatabase { get; set; }

        /// <summary>
        /// Sends RESTORE DATABASE [Database] FROM DISK = N'...' [WITH MOVE '...' TO '...', ..., REPLACE]
        /// through the server's connection, opening it first if it is closed (and closing it again after).
        /// </summary>
        public void SqlRestore(Server srv)
        {
            if (srv == null) throw new ArgumentNullException("srv");
            if (string.IsNullOrEmpty(Database)) throw new InvalidOperationException("Restore.Database is not set.");
            if (devices.Count == 0) throw new InvalidOperationException("Restore.Devices is empty.");
            srv.Execute(Statement());
        }

        private string Statement()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("RESTORE DATABASE ").Append(Sql.Name(Database)).Append(" FROM ");
            for (int i = 0; i < devices.Count; i++)
            {
                if (i > 0) sql.Append(", ");
                sql.Append("DISK = N").Append(Sql.Literal(devices[i].Name));
            }
            List<string> options = new List<string>();
            foreach (RelocateFile file in relocateFiles)
                options.Add("MOVE " + Sql.Literal(file.LogicalFileName) + " TO " + Sql.Literal(file.PhysicalFileName));
            if (ReplaceDatabase)
                options.Add("REPLACE");
            if (options.Count > 0)
                sql.Append(" WITH ").Append(string.Join(", ", options));
            return sql.ToString();
        }
    }

    public class Server
    {
        private readonly ServerConnection connection;

        public Server(ServerConnection serverConnection)
        {
            if (serverConnection == null) throw new ArgumentNullException("serverConnection");
            connection = serverConnection;
            Databases = new DatabaseCollection(this);
        }

        public DatabaseCollection Databases { get; private set; }

        /// <summary>Nothing is cached, so there is nothing to re-read.</summary>
        public void Refresh()
        {
        }

        internal void Execute(string statement)
        {
            SqlConnection sqlConnection = connection.Connection;
            bool opened = false;
            if (sqlConnection.State == ConnectionState.Closed)
            {
                sqlConnection.Open();
                opened = true;
            }
            try
            {
                using (SqlCommand command = new SqlCommand(statement, sqlConnection))
                {
                    command.CommandTimeout = 600; // a restore can take longer than the default 30 s
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                if (opened)
                    sqlConnection.Close();
            }
        }
    }

    /// <summary>The server's databases by name; each name gives a database bound to the server's connection.</summary>
    public class DatabaseCollection
    {
        private readonly Server server;

        internal DatabaseCollection(Server server)
        {
            this.server = server;
        }

        public Database this[string name]
        {
            // Any name gives a new Database here, whether or not the server has it; in SMO the
            // indexer returns null for a database that does not exist.
            get { return new Database(server, name); }
        }
    }

    public class Database
    {
        private readonly Server server;

        internal Database(Server server, string name)
        {
            this.server = server;
            Name = name;
        }

        internal string Name { get; private set; }

        /// <summary>Sends ALTER DATABASE [name] SET ONLINE.</summary>
        public void SetOnline()
        {
            server.Execute("ALTER DATABASE " + Sql.Name(Name) + " SET ONLINE");
        }
    }

    internal static class Sql
    {
        internal static string Name(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        internal static string Literal(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }
    }
}
