using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.IO;
using System.Drawing.Printing;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using Word = Microsoft.Office.Interop.Word;
using System.Runtime.InteropServices;

namespace OpenXMLHelper
{
    public class TrackMerged
    {
        public Table TheTable;
        public int RowNumber = -1;
        public int FirstCell = -1;
        public int LastCell = -1;

        public TrackMerged(Table theTable, int rowNumber, int firstCell, int lastCell)
        {
            TheTable = theTable;
            RowNumber = rowNumber;
            FirstCell = firstCell;
            LastCell = lastCell;
        }

    }


    public class ClonedFirstRow
    {
        public Table TheTable;
        public DocumentFormat.OpenXml.Wordprocessing.TableRow ClonedRow;

        /// <summary>
        /// Class to keep a cloned copy of the first row from a document
        /// </summary>
        /// <param name="theTable"></param>
        /// <param name="theRow"></param>
        public ClonedFirstRow(Table theTable, DocumentFormat.OpenXml.Wordprocessing.TableRow theRow)
        {
            TheTable = theTable;
            ClonedRow = (DocumentFormat.OpenXml.Wordprocessing.TableRow)theRow.CloneNode(true);
        }
    }

    public class WordXMLDocument
    {
        private string ResultingFileName = "";
        private WordprocessingDocument OpenedDocument;
        List<MergeFieldItem> AllMergeFields;

        public WordXMLDocument()
        { }

        /// <summary>
        /// Returns word document object
        /// </summary>
        /// <param name="originalFileName"></param>
        /// <param name="resultingFileName"></param>
        /// <returns></returns>
        public object OpenWordDocument(string originalFileName, string resultingFileName)
        {
            ResultingFileName = resultingFileName;

            // Paths are compared without case, so opening a template in place edits it directly
            // instead of copying it over itself.
            if (originalFileName.ToUpper() != resultingFileName.ToUpper())
                File.Copy(originalFileName, resultingFileName, true);

            // The document is opened for editing and stays open until one of the Close methods
            // runs; every setter works on this live instance.
            OpenedDocument = WordprocessingDocument.Open(resultingFileName, true);

            if (OpenedDocument == null)
                return null;

            //Find all merge fields
            AllMergeFields = FindAllFields(OpenedDocument);

            return OpenedDocument;
        }


        /// <summary>
        /// Combines two word documents into one word document
        /// </summary>
        /// <param name="firstWordDoc">Word doc to be original page(s)</param>
        /// <param name="secondWordDoc">Word Doc to be appended to end of original word doc</param>
        /// <param name="outputDoc">Resulting word doc</param>
        public static string CombineTwoWordDocuments(string firstWordDoc, string secondWordDoc, string outputDoc)
        {
            // Any existing output file is replaced; File.Delete does not throw when the path is
            // absent, and File.Copy without overwrite then needs the path to be free.
            File.Delete(outputDoc);
            File.Copy(firstWordDoc, outputDoc);

            // Any failure opening the copy, reading the second file or inserting the chunk is
            // returned as the exception text; an empty string means success.
            try
            {
                using (var myDoc = WordprocessingDocument.Open(outputDoc, true))
                {
                    // This id ties the import part to the altChunk element; both must use the same
                    // string or the chunk points at no part.
                    string altChunkId = "AltChunkId1";
                    MainDocumentPart mainPart = myDoc.MainDocumentPart;

                    //main doc must end with break or it corrupts the document
                    var body = mainPart.RootElement.GetFirstChild<DocumentFormat.OpenXml.Wordprocessing.Body>();
                    // A body that ends with a page break paragraph also gives the appended content
                    // a paragraph to follow, so the second document starts on a new page.
                    if (body != null)
                    {
                        Paragraph TheBreak = new Paragraph();
                        Run TheRun = new Run();
                        DocumentFormat.OpenXml.Wordprocessing.Break TheBR = new DocumentFormat.OpenXml.Wordprocessing.Break() { Type = BreakValues.Page };
                        TheBreak.Append(TheRun);
                        TheRun.Append(TheBR);
                        body.Append(TheBreak);
                    }
                    //alternate data for appended document
                    var altData = mainPart.AddAlternativeFormatImportPart(AlternativeFormatImportPartType.WordprocessingML, altChunkId);


                    // The second document is fed as raw bytes; Word expands the altChunk into real
                    // content only when it next opens and saves the file.
                    using (FileStream fileStream = File.Open(secondWordDoc, FileMode.Open))
                    {
                        altData.FeedData(fileStream);
                    }

                    var altChunk = new AltChunk();
                    altChunk.Id = altChunkId;

                    //append it after the first document data
                    mainPart.Document.Body.InsertAfter(altChunk, mainPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Last());

                    //save the result
                    mainPart.Document.Save();
                }
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }


            return "";
        }

        /// <summary>
        /// Removes all the unset merge fields from the document
        /// </summary>
        public void RemoveAllUnsetMergeCodes()
        {
            // Rebuilds the field list from the current XML instead of using AllMergeFields, so
            // every field still present is prepared again at close time.
            DocumentFormat.OpenXml.Packaging.MainDocumentPart mainPart = OpenedDocument.MainDocumentPart;

            List<MergeFieldItem> FieldList = new List<MergeFieldItem>();
            foreach (FieldCode fieldCode in mainPart.RootElement.Descendants<FieldCode>())
                FieldList.Add(new MergeFieldItem(fieldCode, null, null, null, null, -1, -1));

            foreach (SimpleField simpleField in mainPart.RootElement.Descendants<SimpleField>())
                FieldList.Add(new MergeFieldItem(simpleField, null, null, null, null, -1, -1));

            // Footer fields are not gathered here, unlike in FindAllFields.
            foreach (HeaderPart header in mainPart.HeaderParts)
            {
                foreach (FieldCode fieldCode in header.RootElement.Descendants<FieldCode>())
                    FieldList.Add(new MergeFieldItem(fieldCode, header, null, null, null, -1, -1));

                foreach (SimpleField simpleField in header.RootElement.Descendants<SimpleField>())
                    FieldList.Add(new MergeFieldItem(simpleField, header, null, null, null, -1, -1));
            }

            foreach (MergeFieldItem theItem in FieldList)
                theItem.PrepareForMerge();
        }


        /// <summary> Closes the opened document </summary>
        /// <param name="openInWord">If true, launches word to view document</param>
        public void CloseOpenedDocument(bool openInWord)
        {
            // Unset merge codes are removed before Close so the cleanup is saved with the
            // document.
            RemoveAllUnsetMergeCodes();

            //Close document
            OpenedDocument.Close();
            OpenedDocument.Dispose();

            if (!openInWord)
                return;

            //Open up the document if the bool is set
            Process.Start(ResultingFileName);
        }

        /// <summary>
        /// Closes, saves as PDF and optionally launches pdf viewer
        /// </summary>
        /// <param name="launchViewer"></param>
        /// <param name="pdfFullPath"></param>
        /// <returns>false when Word could not open the document or save the PDF</returns>
        public bool CloseAndSaveAsPDF(string pdfFullPath, bool launchViewer)
        {
            RemoveAllUnsetMergeCodes();

            // The package must be closed and saved before Word opens the same file; otherwise Word
            // reads the template state or finds the file locked.
            OpenedDocument.Close();

            //Close word document and save as PDF
            Word.Application objWord_ = new Word.Application();

            // create any dummy variable.
            object oMissing_ = System.Reflection.Missing.Value;
            Word.Document objDoc_ = null;

            try
            {
                Word.Documents oDocuments_ = objWord_.Documents;
                object fileName_ = ResultingFileName;
                // Documents.Add treats the file as a template and creates a new unsaved document
                // from it, so the result file itself is not held open by this document.
                objDoc_ = oDocuments_.Add(ref fileName_, ref oMissing_, ref oMissing_, ref oMissing_);
                objDoc_.Activate();
            }
            catch
            {
                // On failure the Word process started above is left running; nothing here quits
                // it.
                return false;
            }

            object oSaveOption_ = Word.WdSaveFormat.wdFormatPDF;
            try
            {
                objDoc_.SaveAs2(FileName: pdfFullPath, FileFormat: oSaveOption_,
                    LockComments: oMissing_,
                    Password: oMissing_, AddToRecentFiles: oMissing_, WritePassword: oMissing_,
                    ReadOnlyRecommended: oMissing_, EmbedTrueTypeFonts: oMissing_,
                    SaveNativePictureFormat: oMissing_, SaveFormsData: oMissing_,
                    SaveAsAOCELetter: oMissing_, Encoding: oMissing_,
                    InsertLineBreaks: oMissing_, AllowSubstitutions: oMissing_,
                    LineEnding: oMissing_, AddBiDiMarks: oMissing_);
            }
            catch
            {
                return false;
            }

            //Also need the force close here
            objDoc_.Close(Word.WdSaveOptions.wdDoNotSaveChanges, oMissing_, oMissing_);

            //Force word process to close - needed because PDF is still opened
            try
            {
                Marshal.FinalReleaseComObject(objDoc_);

                objWord_.Quit(DoNotSaveChanges: Type.Missing, OriginalFormat: Type.Missing, RouteDocument: Type.Missing);
                Marshal.ReleaseComObject(objWord_);

                //Garbage collect to kill the word process
                GC.GetTotalMemory(false);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.GetTotalMemory(true);
                Marshal.FinalReleaseComObject(objWord_);
            }
            catch
            {

            }

            //Now open up the document if the bool is set
            if (!launchViewer)
                return true;

            try
            {
                Process.Start(pdfFullPath);
            }
            catch
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Closes the document, optionally setting up printer as default
        /// </summary>
        /// <param name="promptForPrinter">True if you want a prompt for printer</param>
        /// <param name="printerName">Can make this null to print to default printer</param>
        public void CloseAndPrintDocument(bool promptForPrinter, string printerName = null)
        {
            // Unset codes are removed before Close so the printed copy shows no leftover merge
            // codes.
            RemoveAllUnsetMergeCodes();

            OpenedDocument.Close();

            //Prompt for printer
            if (promptForPrinter)
            {
                PrintDialog Prtdlg = new PrintDialog();
                Prtdlg.AllowCurrentPage = false;
                Prtdlg.AllowPrintToFile = false;
                Prtdlg.AllowSomePages = false;

                DialogResult TheResult = Prtdlg.ShowDialog();
                // The printer name is read before the dialog is disposed, because PrinterSettings
                // belongs to the dialog.
                printerName = Prtdlg.PrinterSettings.PrinterName;
                Prtdlg.Dispose();

                // Cancel returns after the document is already closed, so no further edits can be
                // made on this instance.
                if (TheResult != DialogResult.OK)
                    return;
            }
            else
            {
                //use the DEFAULT printer in the project..
                PrinterSettings printerSettings = new PrinterSettings();
                // A new PrinterSettings starts on the system default printer, so any passed
                // printerName is replaced when no prompt is shown.
                printerName = printerSettings.PrinterName;
            }

            Word.Application objWord_ = new Word.Application();
            objWord_.Visible = false;

            // create any dummy variable.
            object oMissing_ = System.Reflection.Missing.Value;
            Word.Document objDoc_ = null;
            try
            {
                Word.Documents oDocuments_ = objWord_.Documents;
                object fileName_ = ResultingFileName;
                objDoc_ = oDocuments_.Add(ref fileName_, ref oMissing_, ref oMissing_, ref oMissing_);
                objDoc_.Activate();
            }
            catch
            {

            }

            // PrintOut with background false waits until spooling ends, so closing and quitting
            // Word afterwards does not cut the job short.
            bool background = false;
            // ActivePrinter is changed only for a non-blank name; otherwise Word keeps its own
            // current printer.
            if (printerName != null && printerName.Trim() != "")
                objWord_.ActivePrinter = printerName;

            // If Add failed above, objDoc_ is still null and this call throws.
            objDoc_.PrintOut(background);

            //Also need the force close here
            objDoc_.Close(Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges, Microsoft.Office.Interop.Word.WdOriginalFormat.wdOriginalDocumentFormat, false);

            //Force word process to close
            objWord_.Quit(Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges, System.Type.Missing, System.Type.Missing);
            // As in CloseAndSaveAsPDF: a Word that is no COM object can't be released, and the job is printed by now.
            try
            {
            Marshal.ReleaseComObject(objWord_);

            //Garbage collect to kill the word process
            GC.GetTotalMemory(false);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.GetTotalMemory(true);
            Marshal.FinalReleaseComObject(objWord_);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the original row of the field
        /// </summary>
        public int GetOriginalRowOfField(string fieldName)
        {
            // Lookup is by exact, case-sensitive field name; the first match in the list wins.
            MergeFieldItem FoundMergeField = FindField(fieldName);
            if (FoundMergeField != null)
                return FoundMergeField.TheFirstRowNumber;

            // A field not placed in a table also has -1 here, since it was built with row -1.
            return -1;  //Not Found
        }

        /// <summary>
        /// Gets the original column of the field
        /// </summary>
        public int GetColumnIndexOfField(string fieldName)
        {
            MergeFieldItem FoundMergeField = FindField(fieldName);
            if (FoundMergeField != null)
                return FoundMergeField.TheFirstColNumber;

            return -1;
        }

        /// <summary>
        /// Returns list of all merge fields
        /// </summary>
        public List<string> GetAllDefinedFields()
        {
            // Names may repeat when the same field is used outside tables more than once.
            return AllMergeFields.Select(theEntry => theEntry.FieldName).ToList();
        }


        /// <summary>
        /// Returns true if field exists
        /// </summary>
        public bool DoesFieldExist(string fieldName, out bool containedInTable)
        {
            containedInTable = false;

            MergeFieldItem FoundMergeField = FindField(fieldName);
            if (FoundMergeField == null)
                return false;

            // A field counts as in a table only if it was found in a top-level table of the body;
            // tables in headers, footers or nested tables are not scanned.
            if (FoundMergeField.TheTable != null)
                containedInTable = true;

            return true;
        }

        /// <summary>
        /// Sets value for field
        /// </summary>
        public void SetFieldValue(string fieldName, string fieldValue)
        {
            // Bare "\n" line ends become Environment.NewLine, only when the value has no NewLine
            // already, so mixed input is left unchanged.
            if (fieldValue != null && fieldValue.IndexOf(Environment.NewLine) == -1)
                fieldValue = fieldValue.Replace("\n", Environment.NewLine);

            MergeFieldItem FoundMergeField = FindField(fieldName);

            if (FoundMergeField != null)
            {
                // The flag is set even when the value is null.
                FoundMergeField.FieldValueSet = true;
                FoundMergeField.SetFieldValue(fieldValue);
            }
        }

        /// <summary>
        /// Sets text for field in a table based on row index
        /// </summary>
        public void SetFieldValue(string fieldName, int rowIndex, string fieldValue, bool insertPageBreakBefore = false)
        {
            // Same line end rule as the single-value overload.
            if (fieldValue != null && fieldValue.IndexOf(Environment.NewLine) == -1)
                fieldValue = fieldValue.Replace("\n", Environment.NewLine);

            MergeFieldItem FoundMergeField = FindField(fieldName);

            if (FoundMergeField != null)
            {
                FoundMergeField.FieldValueSet = true;
                FoundMergeField.SetFieldValue(fieldValue, rowIndex, insertPageBreakBefore);
            }
        }

        /// <summary>
        /// Sets the text justification
        /// </summary>
        public void SetTextJustification(string fieldName, MergeFieldItem.TextJustification textJustification, int rowIndex = -1)
        {
            MergeFieldItem FoundMergeField = FindField(fieldName);
            if (FoundMergeField != null)
            {
                FoundMergeField.SetTextJustification(textJustification, rowIndex);
            }
        }

        /// <summary> Bolds text of field </summary>
        public void SetTextBoldAttribute(string fieldName, bool bold, int rowIndex = -1)
        {
            MergeFieldItem FoundMergeField = FindField(fieldName);
            if (FoundMergeField != null)
            {
                FoundMergeField.SetTextBoldAttribute(bold, rowIndex);
            }
        }

        /// <summary> Italics text of field </summary>
        public void SetTextItalicsAttribute(string fieldName, bool italic, int rowIndex = -1)
        {
            MergeFieldItem FoundMergeField = FindField(fieldName);
            if (FoundMergeField != null)
            {
                FoundMergeField.SetTextItalicsAttribute(italic, rowIndex);
            }
        }

        /// <summary> Underlines text of field </summary>
        public void SetTextUnderlineAttribute(string fieldName, bool underline, int rowIndex = -1)
        {
            MergeFieldItem FoundMergeField = FindField(fieldName);
            if (FoundMergeField != null)
            {
                FoundMergeField.SetTextUnderlineAttribute(underline, rowIndex);
            }
        }

        /// <summary> StrikeThru text of field </summary>
        public void SetTextStrikeThruAttribute(string fieldName, bool strikeThru, int rowIndex = -1)
        {
            MergeFieldItem FoundMergeField = FindField(fieldName);
            if (FoundMergeField != null)
            {
                FoundMergeField.SetTextStrikeThruAttribute(strikeThru, rowIndex);
            }
        }

        /// <summary>
        /// Defines border for cell
        /// </summary>
        public void SetCellBorderForField(int rowIndex, string fieldName, bool leftBorder, bool rightBorder, bool topBorder, bool bottomBorder)
        {
            MergeFieldItem FoundMergeField = FindField(fieldName);

            // The table operations throw on a missing field, unlike the text setters, which skip
            // it silently.
            if (FoundMergeField == null)
                throw new Exception("Field not found");

            if (FoundMergeField.TheTable == null)
                throw new Exception("Field is not contained in a table");

            //Get the current row in the table
            //If added/deleted rows, rowIndex will be different than original value set in document
            FoundMergeField.SetCellBorderForField(rowIndex, leftBorder, rightBorder, topBorder, bottomBorder);
        }

        /// <summary>
        /// Defines border for row
        /// </summary>
        public void SetRowBorderForField(int rowIndex, string fieldName, bool leftBorder, bool rightBorder, bool topBorder, bool bottomBorder)
        {
            MergeFieldItem FoundMergeField = FindField(fieldName);

            if (FoundMergeField == null)
                throw new Exception("Field not found");

            if (FoundMergeField.TheTable == null)
                throw new Exception("Field is not contained in a table");

            //Get the current row in the table
            //If added/deleted rows, rowIndex will be different than original value set in document
            FoundMergeField.SetRowBorder(rowIndex, leftBorder, rightBorder, topBorder, bottomBorder);
        }

        /// <summary>
        /// Sets shading on the cell for a field
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="fieldName"></param>
        public void SetCellShading(int rowIndex, string fieldName)
        {
            MergeFieldItem FoundMergeField = FindField(fieldName);

            if (FoundMergeField == null)
                throw new Exception("Field not found");

            if (FoundMergeField.TheTable == null)
                throw new Exception("Field is not contained in a table");

            //Get the current row in the table
            //If added/deleted rows, rowIndex will be different than original value set in document
            FoundMergeField.SetCellShading(rowIndex);
        }

        /// <summary>
        /// Sets shading on ROW for specified field
        /// </summary>
        public void SetRowShading(int rowIndex, string fieldName)
        {
            MergeFieldItem FoundMergeField = FindField(fieldName);

            if (FoundMergeField == null)
                throw new Exception("Field not found");

            if (FoundMergeField.TheTable == null)
                throw new Exception("Field is not contained in a table");

            //Get the current row in the table
            //If added/deleted rows, rowIndex will be different than original value set in document
            FoundMergeField.SetRowShading(rowIndex);
        }

        /// <summary>
        /// Merges the cell from one field into another
        /// Example: Total Received: $600.00; Payments Received: $600.00.  Rather than show two text items, 
        /// merge into one. Call merge with the first field slot, and 2nd field slot in same row
        /// </summary>
        public void MergeFields(string firstFieldName, string secondFieldName, int rowIndex)
        {
            //Get the first item
            MergeFieldItem FirstMergeFieldItem = FindField(firstFieldName);
            MergeFieldItem SecondMergeFieldItem = FindField(secondFieldName);

            // Only existence is checked; whether both fields are in the same table and row is left
            // to MergeCells.
            if (FirstMergeFieldItem == null || SecondMergeFieldItem == null)
            {
               throw new Exception("Unable to merge fields. One of the fields does not exist in the document." +
                        "\nFirst fieldname = " + firstFieldName + ", Second fieldname = " + secondFieldName);
            }

            //Merge the second items cell into the first
            FirstMergeFieldItem.MergeCells(rowIndex, SecondMergeFieldItem);
        }


        //Find all fields in the document that are set in the passed parameter.  Pass back in a list
        private List<MergeFieldItem> FindAllFields(WordprocessingDocument wordDocument)
        {
            return FindAllFields(wordDocument.MainDocumentPart);
        }
        /// <summary>
        /// Fields are gathered in a fixed order: body, headers, footers, then body tables, so table
        /// entries replace the earlier plain entries of the same name.
        /// </summary>
        private List<MergeFieldItem> FindAllFields(MainDocumentPart wordDocument)
        {
            List<MergeFieldItem> FieldList = new List<MergeFieldItem>();


            //Find all in document
            foreach (FieldCode fieldCode in wordDocument.RootElement.Descendants<FieldCode>())
            {
                MergeFieldItem AddItem = new MergeFieldItem(fieldCode, null, null, null, null, -1, -1);
                FieldList.Add(AddItem);
            }

            foreach (SimpleField simpleField in wordDocument.RootElement.Descendants<SimpleField>())
            {
                MergeFieldItem AddItem = new MergeFieldItem(simpleField, null, null, null, null, -1, -1);
                FieldList.Add(AddItem);
            }


            //Find all in headerss
            foreach (HeaderPart header in wordDocument.HeaderParts)
            {
                //Find all fieldcodes in headerss
                foreach (FieldCode fieldCode in header.RootElement.Descendants<FieldCode>())
                {
                    MergeFieldItem AddItem = new MergeFieldItem(fieldCode, header, null, null, null, -1, -1);
                    FieldList.Add(AddItem);
                }
                foreach (SimpleField simpleField in header.RootElement.Descendants<SimpleField>())
                {
                    MergeFieldItem AddItem = new MergeFieldItem(simpleField, header, null, null, null, -1, -1);
                    FieldList.Add(AddItem);
                }
            }

            //Find all in footers
            foreach (FooterPart footer in wordDocument.FooterParts)
            {
                foreach (FieldCode fieldCode in footer.RootElement.Descendants<FieldCode>())
                {
                    // Footer fields are created without their footer part, unlike header fields,
                    // which receive the header part.
                    MergeFieldItem AddItem = new MergeFieldItem(fieldCode, null, null, null, null, -1, -1);
                    FieldList.Add(AddItem);
                }
                foreach (SimpleField simpleField in footer.RootElement.Descendants<SimpleField>())
                {
                    MergeFieldItem AddItem = new MergeFieldItem(simpleField, null, null, null, null, -1, -1);
                    FieldList.Add(AddItem);
                }
            }

            //Build tables document
            foreach (var table in wordDocument.Document.Body.Elements<Table>())
            {
                // Indexes start at -1 and are raised before use, so the first row and the first
                // cell are both 0.
                int rowIndex = -1;
                foreach (var row in table.Elements<TableRow>())
                {
                    rowIndex += 1;
                    int cellIndex = -1;

                    foreach (var cell in row.Elements<TableCell>())
                    {
                        cellIndex += 1;

                        foreach (FieldCode fieldCode in cell.Descendants<FieldCode>())
                        {
                            MergeFieldItem newItem = new MergeFieldItem(fieldCode, null, table, row, cell, rowIndex, cellIndex);

                            // Every older entry of the same name found outside a table is removed,
                            // so FindField returns a table entry for this name.
                            FieldList.RemoveAll(theEntry => theEntry.FieldName == newItem.FieldName && theEntry.TheTable == null); //Remove these items, cuz this field is a better fit
                            
                            // The entry is appended at the end, so for a name repeated across
                            // table cells the first cell found in document order is the one
                            // FindField returns.
                            FieldList.Add(newItem);
                        }

                        foreach (SimpleField theSimpleField in cell.Descendants<SimpleField>())
                        {
                            MergeFieldItem newItem = new MergeFieldItem(theSimpleField, null, table, row, cell, rowIndex, cellIndex);

                            FieldList.RemoveAll(theEntry => theEntry.FieldName == newItem.FieldName && theEntry.TheTable == null); //Remove these items, cuz this field is a better fit

                            FieldList.Add(newItem);
                        }
                    }
                }
            }

            // Each item is prepared once the whole list is known, including items later dropped in
            // favour of a table entry, which have already been removed by now.
            foreach (MergeFieldItem theItem in FieldList)
                theItem.PrepareForMerge();

            return FieldList;
        }

        /// <summary>
        /// Finds the current state for the item
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private MergeFieldItem FindField(string fieldName)
        {
            // AllMergeFields is null until OpenWordDocument succeeds, so every lookup before then
            // throws.
            MergeFieldItem TheResult = AllMergeFields.Where(theEntry => theEntry.FieldName == fieldName).FirstOrDefault();
            return TheResult;
        }
    }

}
