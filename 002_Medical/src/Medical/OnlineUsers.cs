namespace Medical
{
    using System;

    /// <summary>Tells whether a user is signed in somewhere: a row of the online-users table.</summary>
    public class OnlineUsers
    {
        private readonly OnlineInfo info;

        public OnlineUsers(Session session)
        {
            info = new OnlineInfo(session.connectionString);
        }

        public bool CheckforOnLineUser(string user, string ip)
        {
            return Convert.ToInt32(info.Execute("SELECT COUNT(*) FROM ONLINE_USERS WHERE USER_CODE = @user AND IP_ADDRESS = @ip", user, ip)) > 0;
        }

        public bool CheckforOnLineUser(string user)
        {
            return info.checkForFirstBitEntry(user);
        }
    }
}
