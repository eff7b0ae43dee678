/*
 * Compares the installed application's version with one published in a remote XML document to
 * decide whether an update exists. The constructor downloads the remote document to read its URL
 * node. GetUpdateVersion downloads it again, reads the Version node and refreshes the URL.
 * GetCurrentVersion reads a Version node from a configuration file in the parent of the
 * application base directory, falling back to a built-in string. CheckforUpdate returns true only
 * when the remote version is greater.
 */
using System;
using System.Net;
using System.IO;
using System.Xml;

namespace ApplicationUpdater
{
    public class DownloadUpdate
    {
        #region  Variable Declarations
        /// <summary>
        /// Address of the remote XML document; every network read in this class opens it.
        /// </summary>
        private string _CheckUpdateUrl = string.Empty;

        public string CurrentVersion = "";

        public string UpdateVersion = "";

        private string _ApplicationURL = "";
        #endregion

        #region Constructor
        public DownloadUpdate(string URL)
        {
            _CheckUpdateUrl = URL;
            // The remote document is fetched here, outside any try, so construction fails if it
            // cannot be opened.
            _ApplicationURL = GetApplicationURL();
        }

        #endregion

        #region Properties
        public string ApplicationURL
        {
            get { return _ApplicationURL; }
            set { _ApplicationURL = value; }
        }

        #endregion

        #region Methods

        public Version GetCurrentVersion()
        {
            // Built-in default that the catch below parses when the configuration file cannot be
            // read.
            CurrentVersion = TextUtilities.DecodeBase64Unicode("MQAuADAALgAwAC4AOAA=");

            Version curVersion = null;

            // Drops the trailing separator so the LastIndexOf below finds the parent folder; e.g.
            // C:\App\bin\ becomes C:\App\bin, then C:\App.
            string _startupPath = AppDomain.CurrentDomain.BaseDirectory.Substring(0, AppDomain.CurrentDomain.BaseDirectory.Length - 1);
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(_startupPath.Substring(0, _startupPath.LastIndexOf('\\')) + TextUtilities.DecodeBase64Unicode("XABBAHAAcABsAGkAYwBhAHQAaQBvAG4AUwB0AGEAcgB0AGUAcgAuAEMAbwBuAGYAaQBnAA=="));
                XmlNode version = doc.SelectSingleNode("Version");
                curVersion = new Version(version.InnerText);
                this.CurrentVersion = version.InnerText;
                return curVersion;
            }
            catch (Exception ex)
            {
                curVersion = new Version(this.CurrentVersion);
                return curVersion;
            }
        }

        public Version GetUpdateVersion()
        {
            XmlDocument doc = new XmlDocument();
            // No external entities or DTDs are resolved while loading the remote document.
            doc.XmlResolver = null;
            using (WebClient client = new WebClient())
            using (Stream stream = client.OpenRead(_CheckUpdateUrl))
                doc.Load(stream);
            try
            {
                XmlNode version = doc.SelectSingleNode("Version");


                if (version.InnerText != "")
                    this.UpdateVersion = version.InnerText;

                XmlNode url = doc.SelectSingleNode("URL");
                if (url.InnerText != "")
                    _ApplicationURL = url.InnerText;
            }
            catch (Exception e)
            { }

            Version upVersion = new Version(this.UpdateVersion);
            return upVersion;
        }

        public string GetApplicationURL()
        {
            string url = "";
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            using (WebClient client = new WebClient())
            using (Stream stream = client.OpenRead(_CheckUpdateUrl))
                doc.Load(stream);
            try
            {
                XmlNode version = doc.SelectSingleNode("URL");
                if (version.InnerText != "")
                    url = version.InnerText;
            }
            catch (Exception e)
            { }

            return url;
        }

        public bool CheckforUpdate()
        {
            bool checkupdate = false;
            // The left operand runs first, so the remote read happens before the local one; e.g.
            // remote 1.2.0 against local 1.1.5 returns true, and equal versions return false.
            if (GetUpdateVersion() <= GetCurrentVersion())
                checkupdate = false;
            else
                checkupdate = true;

            return checkupdate;
        }
        #endregion


    }
}
