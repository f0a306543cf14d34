// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel Application, Workbooks, Workbook, Worksheets).
// Excel can't be had here: a workbook is a real .xlsx file read and written with DocumentFormat.OpenXml.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml.Packaging;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; private set; }
        /// <summary>
        /// Only stored; nothing is shown, whereas in Excel setting it true makes the application
        /// window visible.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>Closes every open workbook without saving.</summary>
        public void Quit()
        {
            foreach (Workbook theBook in Workbooks.Opened.ToList())
                theBook.Close(false);
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> Opened = new List<Workbook>();
        private readonly Application App;

        internal Workbooks(Application app)
        {
            App = app;
        }

        public Workbook Open(string Filename)
        {
            Workbook theBook = new Workbook(this, Filename, Filename);
            Opened.Add(theBook);
            return theBook;
        }

        /// <summary>A new workbook: a copy of the Template file when one is given, else one empty sheet. It has no file until SaveAs.</summary>
        public Workbook Add(object Template = null)
        {
            Workbook theBook = new Workbook(this, null, Template as string);
            Opened.Add(theBook);
            return theBook;
        }

        internal static byte[] EmptyWorkbook()
        {
            using (MemoryStream theStream = new MemoryStream())
            {
                using (SpreadsheetDocument theDocument = SpreadsheetDocument.Create(theStream, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
                {
                    WorkbookPart thePart = theDocument.AddWorkbookPart();
                    WorksheetPart theSheetPart = thePart.AddNewPart<WorksheetPart>();
                    theSheetPart.Worksheet = new X.Worksheet(new X.SheetData());
                    thePart.Workbook = new X.Workbook(new X.Sheets(new X.Sheet { Id = thePart.GetIdOfPart(theSheetPart), SheetId = 1, Name = "Sheet1" }));
                }
                return theStream.ToArray();
            }
        }
    }

    public class Workbook
    {
        private readonly Workbooks Owner;
        private string FileName;
        private readonly MemoryStream Stream = new MemoryStream();
        internal readonly SpreadsheetDocument Document;
        internal readonly List<string> SharedStrings = new List<string>();
        private readonly Dictionary<string, int> SharedStringIndex = new Dictionary<string, int>();
        private int SavedSharedStrings;
        private StyleEditor styles;

        /// <summary>The workbook read from sourceFile (one empty sheet when it is null), kept as fileName (null until SaveAs).</summary>
        internal Workbook(Workbooks owner, string fileName, string sourceFile)
        {
            Owner = owner;
            FileName = fileName == null ? null : Path.GetFullPath(fileName);
            // The file is worked on in memory, as Excel does, so it is not held open.
            try
            {
                byte[] theBytes = sourceFile == null ? Workbooks.EmptyWorkbook() : File.ReadAllBytes(sourceFile);
                Stream.Write(theBytes, 0, theBytes.Length);
                Document = SpreadsheetDocument.Open(Stream, true);
            }
            catch (System.Exception e)
            {
                throw new COMException("Excel cannot open the file '" + sourceFile + "': " + e.Message);
            }

            WorkbookPart thePart = Document.WorkbookPart;
            if (thePart.SharedStringTablePart != null && thePart.SharedStringTablePart.SharedStringTable != null)
                foreach (X.SharedStringItem theItem in thePart.SharedStringTablePart.SharedStringTable.Elements<X.SharedStringItem>())
                    AddSharedString(theItem.InnerText);
            SavedSharedStrings = SharedStrings.Count;

            Worksheets = new Worksheets();
            foreach (X.Sheet theSheet in thePart.Workbook.Sheets.Elements<X.Sheet>())
            {
                WorksheetPart theSheetPart = thePart.GetPartById(theSheet.Id) as WorksheetPart;
                if (theSheetPart != null)
                    Worksheets.Items.Add(new Worksheet(this, theSheetPart, theSheet.Name));
            }
        }

        public Worksheets Worksheets { get; private set; }

        internal StyleEditor Styles
        {
            get
            {
                if (styles == null)
                    styles = new StyleEditor(Document.WorkbookPart);
                return styles;
            }
        }

        internal int AddSharedString(string text)
        {
            int theIndex;
            if (!SharedStringIndex.TryGetValue(text, out theIndex))
            {
                theIndex = SharedStrings.Count;
                SharedStrings.Add(text);
                SharedStringIndex[text] = theIndex;
            }
            return theIndex;
        }

        /// <summary>Closes the workbook, first saving it (to Filename, else to its own file) when SaveChanges is true.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // When SaveChanges is omitted, the workbook closes without saving, whereas Excel asks
            // the user. With SaveChanges true on a workbook that was never saved, FileName is null
            // and WriteAllBytes throws, whereas Excel asks for a name. RouteWorkbook is ignored.
            bool save = SaveChanges is bool && (bool)SaveChanges;
            if (save)
                SaveParts();
            Document.Dispose();
            if (save)
                File.WriteAllBytes(Filename as string ?? FileName, Stream.ToArray());
            Stream.Dispose();
            Owner.Opened.Remove(this);
        }

        /// <summary>Saves the workbook to the file named, which from then on is its own file.</summary>
        public void SaveAs(object Filename)
        {
            // Only Filename is used. The bytes are always an .xlsx package whatever the extension,
            // and an existing file is overwritten without the prompt Excel can show.
            SaveParts();
            Document.Save();
            FileName = Path.GetFullPath((string)Filename);
            File.WriteAllBytes(FileName, Stream.ToArray());
        }

        private void SaveParts()
        {
            WorkbookPart thePart = Document.WorkbookPart;
            bool anyFormula = false;
            foreach (Worksheet theSheet in Worksheets.Items.Where(s => s.Changed))
                anyFormula |= theSheet.Save();

            if (SharedStrings.Count > SavedSharedStrings)
            {
                SharedStringTablePart theStrings = thePart.SharedStringTablePart ?? thePart.AddNewPart<SharedStringTablePart>();
                if (theStrings.SharedStringTable == null)
                    theStrings.SharedStringTable = new X.SharedStringTable();
                foreach (string theText in SharedStrings.Skip(SavedSharedStrings))
                    theStrings.SharedStringTable.Append(new X.SharedStringItem(new X.Text(theText) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve }));
                theStrings.SharedStringTable.Count = null;
                theStrings.SharedStringTable.UniqueCount = (uint)SharedStrings.Count;
                theStrings.SharedStringTable.Save();
                SavedSharedStrings = SharedStrings.Count;
            }
            if (styles != null)
                styles.Save();
            if (anyFormula)
            {
                // Formulas are stored without results; Excel works them out when it opens the file.
                if (thePart.Workbook.CalculationProperties == null)
                    thePart.Workbook.CalculationProperties = new X.CalculationProperties();
                thePart.Workbook.CalculationProperties.FullCalculationOnLoad = true;
                thePart.Workbook.Save();
            }
        }
    }

    public class Worksheets
    {
        internal readonly List<Worksheet> Items = new List<Worksheet>();

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>A sheet by its number, counted from 1, or by its name.</summary>
        public object this[object Index]
        {
            get
            {
                string theName = Index as string;
                if (theName != null)
                {
                    // Names match case-sensitively here, whereas Excel finds a sheet by name
                    // regardless of case.
                    Worksheet theSheet = Items.FirstOrDefault(s => s.Name == theName);
                    if (theSheet == null)
                        throw new COMException("Invalid index.");
                    return theSheet;
                }
                int theNumber = System.Convert.ToInt32(Index);
                if (theNumber < 1 || theNumber > Items.Count)
                    throw new COMException("Invalid index.");
                return Items[theNumber - 1];
            }
        }
    }
}
