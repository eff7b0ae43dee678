/*
 * Keeps a user's online record alive with two WinForms timers. A one-second timer updates the
 * user's online row, or inserts it if none exists. A five-second guardian timer checks whether the
 * user still counts as online for this machine's IP; if not, it stops both timers, deletes the row
 * and raises CloseKixzo. start clears any old row for the given IP before enabling both timers.
 * Every database failure is swallowed, so a lost connection shows only as missed updates.
 */
using System;
using System.Windows.Forms;
namespace Medical
{
    public class HeartBitManager
    {
        public string UserCode;
        private OnlineInfo oInfo;        
        private OnlineUsers oUser;
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer guardianTimer = new System.Windows.Forms.Timer();
        public string connectionString="";
        private Session account = null;

        /// <summary>
        /// Both helpers share the session's connection string, and both timers stay off until start
        /// is called.
        /// </summary>
        public HeartBitManager(Session manageSession)
        {
            account = manageSession;
            connectionString = manageSession.connectionString;
            oInfo = new OnlineInfo(connectionString);
            oUser = new OnlineUsers(account);
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Interval=1000 ;
            timer1.Enabled = false;

            guardianTimer.Tick += new EventHandler(guardianTimer_Tick);
            guardianTimer.Interval = 5000;
            guardianTimer.Enabled = false;
        }
        /// <summary>
        /// oInfo and oUser stay null here, so every heartbeat and delete call throws inside its try
        /// block and is swallowed.
        /// </summary>
        public HeartBitManager()
        {

            timer1.Tick +=new EventHandler(timer1_Tick);
            timer1.Interval=1000 ;
            timer1.Enabled = false;

            guardianTimer.Tick +=new EventHandler(guardianTimer_Tick);
            guardianTimer.Interval = 5000 ;
            guardianTimer.Enabled = false;

        }
        
        /// <summary>
        /// Started with the heartbeat. Any failure, including a null oUser from the parameterless
        /// constructor, is swallowed and the check is retried on the next tick.
        /// </summary>
        private void guardianTimer_Tick(object sender, EventArgs e)
        {
            
            try
            {
                OnlineInfo oInfo = new OnlineInfo(connectionString);
                // The IP passed in comes from a new OnlineInfo for this machine.
                if (!oUser.CheckforOnLineUser(this.UserCode, oInfo.GetIPAddress()))
                {
                    stop(Session.CurrentIPAddress);
                    CloseKixzo();                    
                }
            }
            catch
            {
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            setHeartBit();
        }


        public delegate void closeKixzo();
        public event closeKixzo CloseKixzo;


        public void start(string IPAddress)       
        {
            // Removing any leftover row first means the first tick finds no entry, and insertEntry
            // writes a fresh one.
            deleteEntryFromDb(IPAddress);
            timer1.Enabled = true;
            timer1.Start();
            guardianTimer.Start();
        }
        public void stop(string IPAddress)
        {
            timer1.Enabled = false;
            timer1.Stop();            
            // The row is removed here, while the parameterless stop leaves it in the table.
            deleteEntryFromDb(IPAddress);           
            guardianTimer.Enabled = false;
            guardianTimer.Stop();
        }
        public void stop()
        {
            timer1.Enabled = false;
            timer1.Stop();            
            guardianTimer.Enabled = false;
            guardianTimer.Stop();
        }

        private void deleteEntryFromDb(string IPAddress)
        {
            try
            {
                oInfo.removeFromOnlineUser(UserCode.ToString(), IPAddress);
            }
            catch 
            {               
            }
        }

        private void setHeartBit()
        {
            try
            {                
                // If an entry exists, only its timestamp is updated; otherwise a full row is
                // inserted.
                if (oInfo.checkForFirstBitEntry(UserCode))
                {
                    oInfo.UpdateOnlineInfo(UserCode);
                }
                else
                {
                    insertEntry();
                }

            }
            catch
            {
            }
        }

        private void insertEntry()
        {
            try
            {                
                OnlineInfo oInfo = new OnlineInfo(connectionString);
                // The local oInfo hides the field, so this selects the field for the server time
                // and store calls, while the IP comes from the local instance.
                string getdate = this.oInfo.getCurrentServerTime();
                this.oInfo.StoreOnlineInfo(UserCode, oInfo.GetIPAddress(),getdate);
                return;
            }
            catch
            {               
            }
        }
    }
}
