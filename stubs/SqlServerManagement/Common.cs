// Stand-in for SQL Server Management Objects' connection type (a database server's management client),
// called members only: it wraps the SqlConnection the caller made.
using System;
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        public ServerConnection(SqlConnection sqlConnection)
        {
            if (sqlConnection == null) throw new ArgumentNullException("sqlConnection");
            Connection = sqlConnection;
        }

        internal SqlConnection Connection { get; private set; }
    }
}
