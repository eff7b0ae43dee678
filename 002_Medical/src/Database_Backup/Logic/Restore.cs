/*
 * Restores a database from a backup file through SQL Server Management Objects. Restore_File only
 * checks that a backup file was chosen and shows an error box when none was. RestoreDatabase
 * connects to serverName, restores the backup read from DestinationPath over the database,
 * relocates its files under the application's startup folder and brings it online. Of the public
 * static fields, only FileToRestore and MessageboxTitle are read here, and being static their
 * values are shared by every instance. Failures are logged and reported as false rather than
 * thrown.
 */
using System;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;

namespace Database_Backup.Logic
{
    public class Restore
    {
        public static string FileToRestore = "";
        public static string MessageboxTitle = "";
        public static string ConnectionString = "";
        public static string RestoringFilePath = "";
        public static string ComputerName = "";


        /// <summary>
        /// return true or false depending on whether a file to restore has been selected
        /// </summary>
        public bool Restore_File()
        {
            // Only the empty string counts as nothing selected; a null FileToRestore fails this
            // comparison, so the method returns true.
            if (FileToRestore == "")
            {
                //if no file is selected show the message that no file is selected
                MessageBox.Show(StringDecoder.Decode("CU5vIEJhY2tVcCBGaWxlIFNlbGVjdGVkIFRvIFJlc3RvcmUsIFNlbGVjdCBBbiBBdmFpbGFibGUgRmlsZQ=="), MessageboxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// DestinationPath is the backup file that is read, and databaseName is used both to build
        /// the file paths and to look the database up after the restore.
        /// </summary>
        public bool RestoreDatabase(string databaseName, string serverName, string DestinationPath)
        {
            try
            {
                Microsoft.SqlServer.Management.Smo.Restore sqlRestore = new Microsoft.SqlServer.Management.Smo.Restore();
                BackupDeviceItem deviceItem = new BackupDeviceItem(DestinationPath, DeviceType.File);
                sqlRestore.Devices.Add(deviceItem);
                sqlRestore.Database = StringDecoder.Decode("TQBFAEQASQBDAEEATABEAEEAVABBAEIAQQBTAEUA");

                #region For Windows Authentication
                string machineName = System.Environment.MachineName;
                // The builder parses the decoded string first, and the initializer then sets
                // DataSource, so the final DataSource is always serverName, whatever the parsed
                // string held.
                SqlConnection sqlConnection1 = new SqlConnection(new SqlConnectionStringBuilder(StringDecoder.Decode("RABhAHQAYQAgAFMAbwB1AHIAYwBlAD0A") + machineName + StringDecoder.Decode("XABTAFEATABFAFgAUABSAEUAUwBTADsAIABJAG4AdABlAGcAcgBhAHQAZQBkACAAUwBlAGMAdQByAGkAdAB5AD0AVAByAHUAZQA7AA==")) { DataSource = serverName }.ConnectionString);
                ServerConnection svrConnection = new ServerConnection(sqlConnection1);
                #endregion

                Microsoft.SqlServer.Management.Smo.Server sqlServer = new Microsoft.SqlServer.Management.Smo.Server(svrConnection);
                Microsoft.SqlServer.Management.Smo.Database db = sqlServer.Databases[StringDecoder.Decode("TQBFAEQASQBDAEEATABEAEEAVABBAEIAQQBTAEUA")];
                sqlRestore.Action = RestoreActionType.Database;
                string dataFileLocation = System.Windows.Forms.Application.StartupPath + StringDecoder.Decode("XAA=") + databaseName + StringDecoder.Decode("");
                string LogFileLocation = System.Windows.Forms.Application.StartupPath + StringDecoder.Decode("XAA=") + databaseName + StringDecoder.Decode("");
                db = sqlServer.Databases[databaseName];

                RelocateFile rf = new RelocateFile(databaseName, dataFileLocation);
                // Each RelocateFile maps a logical file name in the backup to the physical path
                // where the restore writes it.
                sqlRestore.RelocateFiles.Add(new RelocateFile(StringDecoder.Decode("TQBFAEQASQBDAEEATABEAEEAVABBAEIAQQBTAEUA"), dataFileLocation));
                sqlRestore.RelocateFiles.Add(new RelocateFile(StringDecoder.Decode("TQBFAEQASQBDAEEATABEAEEAVABBAEIAQQBTAEUAXwBMAG8AZwA="), LogFileLocation));

                // DoEvents lets the form process pending messages before and after SqlRestore,
                // which blocks the calling thread until the restore finishes.
                System.Windows.Forms.Application.DoEvents();
                // This lets the restore overwrite an existing database of the same name instead of
                // failing.
                sqlRestore.ReplaceDatabase = true;
                sqlRestore.SqlRestore(sqlServer);
                System.Windows.Forms.Application.DoEvents();
                // The database is fetched again after the restore so that SetOnline acts on the
                // restored database, and Refresh reloads the server object's cached state.
                db = sqlServer.Databases[databaseName];
                db.SetOnline();
                sqlServer.Refresh();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from connecting through SetOnline lands here and is logged with
                // the class and method names and the exception type and message.
                Medical.ErrorLogger.addNewLogEntry("Restore", "RestoreDatabase", ex.GetType().Name, ex.Message);
                return false;
            }
        }
    }
}
