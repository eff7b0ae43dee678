using System;
using System.IO;
using System.Linq;
using Database_Backup.Logic;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace Medical.Tests
{
    public class BackupTests
    {
        [Fact]
        public void RestoreWithoutAChosenFileIsRefusedWithItsMessage()
        {
            Restore.FileToRestore = "";
            bool chosen = true;
            Assert.Single(TestSupport.AnswerMessageBoxes(() => chosen = new Restore().Restore_File()));
            Assert.False(chosen);
        }

        [Fact]
        public void AnEncryptedStringDecryptsBackToItself()
        {
            string secret = Encryption.EncryptString("Patient 4711, policy 12-34");
            Assert.NotEqual("Patient 4711, policy 12-34", secret);
            Assert.Equal("Patient 4711, policy 12-34", Encryption.DecryptString(secret));
        }

        [Fact]
        public void PdfFixerDropsEveryThirdPage()
        {
            string source = Path.GetTempFileName(), destination = Path.GetTempFileName();
            Document document = new Document(new Rectangle(110, 200));
            PdfWriter.GetInstance(document, new FileStream(source, FileMode.Create));
            document.Open();
            for (int page = 1; page <= 7; page++)
            {
                document.SetPageSize(new Rectangle(100 + page * 10, 200));
                if (page > 1)
                    document.NewPage();
                document.Add(new Paragraph("page " + page));
            }
            document.Close();

            Assert.True(new Medical.PDFFixer().RemoveThirdPage(source, destination));

            PdfReader result = new PdfReader(destination);
            Assert.Equal(new[] { 110f, 120f, 140f, 150f, 170f }, new[] { 1, 2, 3, 4, 5 }.Select(p => result.GetPageSize(p).Width));
        }
    }
}
