/*
 * Copies a PDF to a new file, dropping every page whose number is a multiple of three; with fewer
 * than two pages it returns false and creates no output.
 */
namespace Medical {
    public class PDFFixer {
        public bool RemoveThirdPage(string source, string destination) {
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(source);
            int pageCount = reader.NumberOfPages;
            if (pageCount < 2) {
                reader.Close();
                return false;
            }
            iTextSharp.text.Document document = new iTextSharp.text.Document(reader.GetPageSizeWithRotation(1));
            iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, new System.IO.FileStream(destination, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite));
            document.Open();
            iTextSharp.text.pdf.PdfContentByte contentByte = writer.DirectContent;
            int positionInGroup = 0;
            int rotation = 0;
            int pageNumber = 0;
            while (pageNumber < pageCount) {
                pageNumber++;
                // Page numbers start at 1, so pages 3, 6, 9 give remainder 0 and are skipped; a
                // 5-page file keeps pages 1, 2, 4 and 5.
                positionInGroup = pageNumber % 3;
                if (positionInGroup != 0) {
                    // Setting the size before NewPage gives each output page its source page's
                    // rotated dimensions.
                    document.SetPageSize(reader.GetPageSizeWithRotation(pageNumber));
                    document.NewPage();
                    iTextSharp.text.pdf.PdfImportedPage importedPage = writer.GetImportedPage(reader, pageNumber);
                    rotation = reader.GetPageRotation(pageNumber);
                    if (rotation == 90 || rotation == 270) {
                        // The matrix (0, -1, 1, 0) turns the imported content a quarter turn, and
                        // shifting by the rotated height brings it back onto the page.
                        contentByte.AddTemplate(importedPage, 0f, -1f, 1f, 0f, 0f, reader.GetPageSizeWithRotation(pageNumber).Height);
                    } else {
                        contentByte.AddTemplate(importedPage, 1f, 0f, 0f, 1f, 0f, 0f);
                    }
                }
            }
            // Closing the document finishes writing the destination file.
            document.Close();
            reader.Close();
            return true;
        }
    }
}
