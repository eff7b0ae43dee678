/*
 * Checks DownloadUpdate's update check against version files written to the temp folder and passed
 * as file URIs. Also checks that a new patient record starts with each of its sections already
 * created.
 */
using System;
using System.IO;
using ApplicationUpdater;
using MedicalBusinessLogic.Logic;
using Xunit;

namespace Medical.Tests
{
    public class UpdaterAndRecordTests
    {
        /// <summary>
        /// Each call writes a uniquely named XML file and returns its file URI, so it can be passed
        /// where DownloadUpdate takes a URL; the files are left in place.
        /// </summary>
        private static string VersionFile(string content)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, content);
            return new Uri(path).AbsoluteUri;
        }

        [Fact]
        public void UpdateCheckComparesTheRemoteVersionWithTheInstalledOne()
        {
            // Only GetCurrentVersion is used here, so the file's 0.0 plays no part.
            Version current = new DownloadUpdate(VersionFile("<Version>0.0</Version>")).GetCurrentVersion();
            Version newer = new Version(current.Major, current.Minor, current.Build, current.Revision + 1);

            Assert.True(new DownloadUpdate(VersionFile("<Version>" + newer + "</Version>")).CheckforUpdate());
            Assert.False(new DownloadUpdate(VersionFile("<Version>" + current + "</Version>")).CheckforUpdate());
        }

        [Fact]
        public void UpdateCheckOfARemoteFileWithoutAVersionFailsAndItsUrlGivesWayToTheOneSet()
        {
            DownloadUpdate update = new DownloadUpdate(VersionFile("<URL>http://localhost/setup.exe</URL>"));
            // A file with no Version element makes CheckforUpdate throw ArgumentException, yet
            // ApplicationURL still holds the file's URL afterwards.
            Assert.Throws<ArgumentException>(() => update.CheckforUpdate());
            Assert.Equal("http://localhost/setup.exe", update.ApplicationURL);
            // Setting ApplicationURL replaces the value taken from the file.
            update.ApplicationURL = "http://localhost/other.exe";
            Assert.Equal("http://localhost/other.exe", update.ApplicationURL);
        }

        [Fact]
        public void APatientRecordHoldsEverySection()
        {
            patientInfo record = new patientInfo();
            // All seven sections must be non-null right after construction.
            Assert.All(new object[] { record.personalInfo, record.pickupInfo, record.regularPickupInfo, record.medicalHistory,
                record.medicareInfo, record.facilityInfo, record.physicianInfo }, Assert.NotNull);
        }
    }
}
