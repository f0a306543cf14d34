// Stand-in for the Word program reached through Microsoft.Office.Interop.Word. Word can't be had here:
// a document is the text of its .docx paragraphs (read with DocumentFormat.OpenXml); it prints that
// text through System.Drawing.Printing and saves it as a plain PDF. Only the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatPDF = 17
    }

    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0
    }

    public enum WdOriginalFormat
    {
        wdOriginalDocumentFormat = 1
    }

    public class Application
    {
        public Application()
        {
            Documents = new Documents { Owner = this };
            ActivePrinter = new PrinterSettings().PrinterName;
        }

        public Documents Documents { get; private set; }
        public bool Visible { get; set; }

        /// <summary>The printer PrintOut sends documents to.</summary>
        public string ActivePrinter { get; set; }

        public void Quit(object DoNotSaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            // Every open document is closed and none is saved, whatever the arguments. Word's Quit
            // saves changed documents when its save argument asks for it.
            foreach (Document theDoc in Documents.Opened.ToList())
                theDoc.Close();
        }
    }

    public class Documents
    {
        internal List<Document> Opened = new List<Document>();
        internal Application Owner;

        /// <summary>A new unsaved document made from the template file.</summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            // A missing Template makes File.ReadAllBytes throw here, whereas Word falls back to
            // the Normal template. The other three arguments are ignored.
            Document theDoc = new Document(this, (string)Template);
            Opened.Add(theDoc);
            return theDoc;
        }
    }

    public class Document
    {
        private readonly Documents Owner;
        private readonly byte[] Content;
        private readonly List<string> Lines = new List<string>();

        internal Document(Documents owner, string templateFileName)
        {
            Owner = owner;
            Content = File.ReadAllBytes(templateFileName);
            using (MemoryStream theStream = new MemoryStream(Content))
            using (WordprocessingDocument theDoc = WordprocessingDocument.Open(theStream, false))
            {
                foreach (W.Paragraph thePara in theDoc.MainDocumentPart.Document.Body.Descendants<W.Paragraph>())
                {
                    StringBuilder theText = new StringBuilder();
                    foreach (var theElement in thePara.Descendants())
                    {
                        if (theElement is W.Text) theText.Append(((W.Text)theElement).Text);
                        else if (theElement is W.TabChar) theText.Append("    ");
                        else if (theElement is W.Break || theElement is W.CarriageReturn)
                        {
                            Lines.Add(theText.ToString());
                            theText.Clear();
                        }
                    }
                    Lines.Add(theText.ToString());
                }
            }
        }

        /// <summary>
        /// Does nothing in this stub, unlike Word, which makes the document the active window.
        /// </summary>
        public void Activate() { }

        /// <summary>Saves the document; as a PDF when FileFormat is wdFormatPDF, else as a .docx.</summary>
        public void SaveAs2(object FileName = null, object FileFormat = null, object LockComments = null,
            object Password = null, object AddToRecentFiles = null, object WritePassword = null,
            object ReadOnlyRecommended = null, object EmbedTrueTypeFonts = null,
            object SaveNativePictureFormat = null, object SaveFormsData = null,
            object SaveAsAOCELetter = null, object Encoding = null, object InsertLineBreaks = null,
            object AllowSubstitutions = null, object LineEnding = null, object AddBiDiMarks = null,
            object CompatibilityMode = null)
        {
            string theFileName = (string)FileName;
            // Any format other than wdFormatPDF writes back the template's bytes unchanged, unlike
            // Word, which converts to the requested format. The other arguments are ignored.
            if (FileFormat is WdSaveFormat && (WdSaveFormat)FileFormat == WdSaveFormat.wdFormatPDF)
                File.WriteAllBytes(theFileName, MakePdf());
            else
                File.WriteAllBytes(theFileName, Content);
        }

        /// <summary>Prints the text on the application's ActivePrinter; returns when spooled.</summary>
        public void PrintOut(object Background = null)
        {
            // Background is ignored: Print runs every page before returning, while Word can return
            // at once. Only plain text lines are drawn, in Courier New 10, not the document's
            // layout.
            Application theApp = Owner.Owner;
            using (PrintDocument thePrint = new PrintDocument())
            {
                if (theApp != null && !string.IsNullOrEmpty(theApp.ActivePrinter))
                    thePrint.PrinterSettings.PrinterName = theApp.ActivePrinter;
                thePrint.PrintController = new StandardPrintController();
                int nextLine = 0;
                using (System.Drawing.Font theFont = new System.Drawing.Font("Courier New", 10))
                {
                    thePrint.PrintPage += (sender, e) =>
                    {
                        float y = e.MarginBounds.Top;
                        float lineHeight = theFont.GetHeight(e.Graphics);
                        while (nextLine < Lines.Count && y + lineHeight <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(Lines[nextLine++], theFont, Brushes.Black, e.MarginBounds.Left, y);
                            y += lineHeight;
                        }
                        e.HasMorePages = nextLine < Lines.Count;
                    };
                    thePrint.Print();
                }
            }
        }

        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            // SaveChanges is ignored and nothing is saved, whereas Word saves a changed document
            // when asked to.
            Owner.Opened.Remove(this);
        }

        /// <summary>A plain PDF: the text lines in Courier 10 pt on A4 pages.</summary>
        private byte[] MakePdf()
        {
            const int linesPerPage = 60;
            List<string> objects = new List<string>();
            List<List<string>> pages = new List<List<string>>();
            for (int i = 0; i < Math.Max(1, Lines.Count); i += linesPerPage)
                pages.Add(Lines.Skip(i).Take(linesPerPage).ToList());

            Encoding latin = System.Text.Encoding.GetEncoding(1252);
            // 1 catalog, 2 page tree, 3 font, then a page and its content per page
            string kids = string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R"));
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < pages.Count; i++)
            {
                StringBuilder content = new StringBuilder("BT /F1 10 Tf 12 TL 50 792 Td\n");
                foreach (string line in pages[i])
                    content.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + latin.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
            }

            MemoryStream output = new MemoryStream();
            List<long> offsets = new List<long>();
            Action<string> write = s => { byte[] b = latin.GetBytes(s); output.Write(b, 0, b.Length); };
            write("%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(output.Position);
                write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            long xref = output.Position;
            write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
                write(offset.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
            write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return output.ToArray();
        }
    }
}
