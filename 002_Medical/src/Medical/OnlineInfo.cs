/*
 * Keeps the ONLINE_USERS table of the SQL Server database up to date for a user and a machine
 * address. It can insert a row, refresh the row's LAST_BEAT from the server clock, count the rows
 * and delete them. Every query goes through Execute, which opens a fresh connection for each call
 * and returns the first column of the first row. Because each call is separate, no transaction
 * spans two calls.
 */
namespace Medical
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>The online-users table: one row a signed-in user, kept alive by the heartbeat.</summary>
    public class OnlineInfo
    {
        /// <summary>
        /// Used for every query; a new connection is opened from it on each Execute call.
        /// </summary>
        private readonly string connectionString;

        public OnlineInfo(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public string GetIPAddress()
        {
            IPAddress address = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            return (address ?? IPAddress.Loopback).ToString();
        }

        public void removeFromOnlineUser(string user, string ip)
        {
            // Only the row matching both the user and the address goes, so the user's rows for
            // other addresses stay.
            Execute("DELETE FROM ONLINE_USERS WHERE USER_CODE = @user AND IP_ADDRESS = @ip", user, ip);
        }

        public bool checkForFirstBitEntry(string user)
        {
            // COUNT(*) comes back as an int; any row for the user at any address gives true.
            return Convert.ToInt32(Execute("SELECT COUNT(*) FROM ONLINE_USERS WHERE USER_CODE = @user", user, null)) > 0;
        }

        public void UpdateOnlineInfo(string user)
        {
            // Touches every row of the user, whatever the address, and uses the database server's
            // clock rather than this machine's.
            Execute("UPDATE ONLINE_USERS SET LAST_BEAT = getdate() WHERE USER_CODE = @user", user, null);
        }

        public string getCurrentServerTime()
        {
            // Fractional seconds are dropped, so 10:15:30.750 becomes "… 10:15:30".
            return Convert.ToDateTime(Execute("SELECT getdate()", null, null)).ToString("yyyy-MM-dd HH:mm:ss");
        }

        public void StoreOnlineInfo(string user, string ip, string time)
        {
            // The text time is parsed back with Convert.ToDateTime, which uses the current
            // culture.
            Execute("INSERT INTO ONLINE_USERS (USER_CODE, IP_ADDRESS, LAST_BEAT) VALUES (@user, @ip, @time)", user, ip, Convert.ToDateTime(time));
        }

        internal object Execute(string sql, string user, string ip, object time = null)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                // All three parameters are bound on every call, even when the statement names
                // fewer; a null argument is sent as SQL NULL.
                command.Parameters.AddWithValue("@user", (object)user ?? DBNull.Value);
                command.Parameters.AddWithValue("@ip", (object)ip ?? DBNull.Value);
                command.Parameters.AddWithValue("@time", time ?? DBNull.Value);
                connection.Open();
                // For INSERT, UPDATE and DELETE there is no result set, so this gives null and
                // callers ignore it.
                return command.ExecuteScalar();
            }
        }
    }
}
