/*
 * Checks the Open XML helpers for spreadsheets and word-processing documents using only the Open
 * XML SDK. Each test builds a small document, in a temporary file or a memory stream, runs a
 * helper on it and reads the result back. Row, Text and Number build the sheet contents: each cell
 * gets an explicit reference, text is stored as an inline string and numbers as raw cell values.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using ExcelHelperNameSpace;
using OpenXMLHelper;
using Xunit;
using S = DocumentFormat.OpenXml.Spreadsheet;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace EJuiceCalculator.Tests
{
    public class OfficeHelperTests
    {
        [Fact]
        public void ImportReadsTheUsedRangeOfAWorkbook()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart book = doc.AddWorkbookPart();
                book.Workbook = new S.Workbook();
                WorksheetPart sheet = book.AddNewPart<WorksheetPart>();
                // Row 3 has no C cell, so the used range is still three columns wide and that cell
                // reads back as null.
                sheet.Worksheet = new S.Worksheet(new S.SheetData(
                    Row(1, Text("A1", "Ingredient Name"), Text("B1", "PG %"), Text("C1", "Purchase Date")),
                    Row(2, Text("A2", " Strawberry "), Number("B2", "25"), Number("C2", "43831")),
                    Row(3, Text("A3", "Vanilla"), Number("B3", "12.5"))));
                // The Sheets entry links the worksheet part by its relationship id; without it the
                // workbook would have no sheet to select.
                book.Workbook.AppendChild(new S.Sheets(new S.Sheet { Id = book.GetIdOfPart(sheet), SheetId = 1, Name = "Sheet1" }));
            }

            // The calls ImportFromExcel makes, in its order
            ExcelHelper helper = new ExcelHelper(false);
            ExcelWorkbook workbook = helper.OpenExcelWorkbook(path);
            ExcelWorksheet worksheet = workbook.SelectWorksheet(1);
            int rows = worksheet.GetLastUsedRow();
            int cols = worksheet.GetLastUsedCol();
            // The buffer is sized to the used range before any cell is read. The Cells indexer is
            // then [row, column], counting from 1.
            worksheet.Cells.SetBufferSize(rows, cols);

            Assert.Equal(3, rows);
            Assert.Equal(3, cols);
            Assert.Equal("PG %", worksheet.Cells[1, 2].TextValue);
            // Text comes back untrimmed, since the inline text was written with preserved spacing.
            Assert.Equal(" Strawberry ", worksheet.Cells[2, 1].TextValue);
            Assert.Equal(12.5M, worksheet.Cells[3, 2].DecimalValue);
            // A plain numeric cell with no date style can still be read through DateTimeValue.
            Assert.Equal(new DateTime(2020, 1, 1), worksheet.Cells[2, 3].DateTimeValue);
            Assert.Null(worksheet.Cells[3, 3].TextValue);
            // Asking for a sheet past the last one gives null rather than an exception.
            Assert.Null(workbook.SelectWorksheet(2));

            worksheet.Dispose();
            workbook.CloseWorkbook();
            workbook.Dispose();
            helper.Quit();
            File.Delete(path);
        }

        [Fact]
        public void AFileThatIsNoWorkbookGivesNoWorkbook()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "not a workbook");
            ExcelHelper helper = new ExcelHelper(false);

            // Text content is not a valid package, and OpenExcelWorkbook returns null for it
            // instead of throwing.
            Assert.Null(helper.OpenExcelWorkbook(path));

            helper.Quit();
            File.Delete(path);
        }

        [Fact]
        public void MergeFieldsOfAWordTemplateAreFilled()
        {
            string template = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".docx");
            string result = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".docx");
            using (WordprocessingDocument doc = WordprocessingDocument.Create(template, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = doc.AddMainDocumentPart();
                // The title uses a simple merge field whose shown text is only a placeholder.
                W.Paragraph title = new W.Paragraph(new W.Run(new W.Text("Recipe: ") { Space = SpaceProcessingModeValues.Preserve }),
                    new W.SimpleField(new W.Run(new W.Text("«RecipeName»"))) { Instruction = " MERGEFIELD RecipeName " });
                // An ingredient table row holding a complex merge field, as Word writes it
                W.Paragraph cell = new W.Paragraph(
                    new W.Run(new W.FieldChar { FieldCharType = W.FieldCharValues.Begin }),
                    new W.Run(new W.FieldCode(" MERGEFIELD IngName \\* MERGEFORMAT ") { Space = SpaceProcessingModeValues.Preserve }),
                    new W.Run(new W.FieldChar { FieldCharType = W.FieldCharValues.Separate }),
                    new W.Run(new W.Text("«IngName»")),
                    new W.Run(new W.FieldChar { FieldCharType = W.FieldCharValues.End }));
                // The body holds the title paragraph, then a one-row table with the complex field,
                // then an empty paragraph.
                main.Document = new W.Document(new W.Body(title, new W.Table(new W.TableRow(new W.TableCell(cell))), new W.Paragraph()));
            }

            WordXMLDocument word = new WordXMLDocument();
            word.OpenWordDocument(template, result);
            word.SetFieldValue("RecipeName", "Strawberry Cream");
            // The indexed overload fills the table's field by index. Index 0 fills the existing
            // row and index 1 adds a second row, giving the two rows PG and VG checked below.
            word.SetFieldValue("IngName", 0, "PG");
            word.SetFieldValue("IngName", 1, "VG");
            word.CloseOpenedDocument(false);

            using (WordprocessingDocument doc = WordprocessingDocument.Open(result, false))
            {
                W.Body body = doc.MainDocumentPart.Document.Body;
                Assert.Equal("Recipe: Strawberry Cream", body.Elements<W.Paragraph>().First().InnerText);
                Assert.Equal(new[] { "PG", "VG" }, body.Descendants<W.TableRow>().Select(r => r.InnerText).ToArray());
                // Filled fields are replaced by their text, leaving no field codes or simple
                // fields behind.
                Assert.Empty(body.Descendants<W.FieldCode>());
                Assert.Empty(body.Descendants<W.SimpleField>());
            }

            // Saved as PDF: a PDF that could not be written is reported as such
            word.OpenWordDocument(template, result);
            // The folder in this path is a new GUID that does not exist, so the write fails and
            // false is returned instead of an exception.
            Assert.False(word.CloseAndSaveAsPDF(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "recipe.pdf"), false));
            string pdf = Path.ChangeExtension(result, ".pdf");
            // The document is opened again before the second save, as each CloseAndSaveAsPDF here
            // follows its own OpenWordDocument.
            word.OpenWordDocument(template, result);
            Assert.True(word.CloseAndSaveAsPDF(pdf, false));
            Assert.True(File.Exists(pdf));
            File.Delete(pdf);
            File.Delete(template);
            File.Delete(result);
        }

        [Fact]
        public void ACellWrittenInANewRowKeepsTheRowsInOrder()
        {
            using (MemoryStream stream = new MemoryStream())
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(stream, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart book = doc.AddWorkbookPart();
                book.Workbook = new S.Workbook();
                WorksheetPart sheet = book.AddNewPart<WorksheetPart>();
                sheet.Worksheet = new S.Worksheet(new S.SheetData(Row(1, Text("A1", "Name")), Row(5, Text("A5", "Notes"))));
                book.AddNewPart<SharedStringTablePart>().SharedStringTable = new S.SharedStringTable();
                book.Workbook.AppendChild(new S.Sheets(new S.Sheet { Id = book.GetIdOfPart(sheet), SheetId = 1, Name = "Recipe" }));

                // ExcelDocumentItem wraps the package that is already open, and SelectSheet finds
                // the sheet by its name.
                SelroFen.ExcelSheetItem recipeSheet = new SelroFen.ExcelDocumentItem { OpenedDocument = doc }.SelectSheet("Recipe");
                // The value lands in sheet row 3, not 2, as the assertion below shows, so the
                // helper's row argument is one less than the sheet's row index.
                recipeSheet.SetCellValue(2, 1, "Strawberry");

                // The new row sits between rows 1 and 5, keeping the row elements in ascending
                // index order as the spreadsheet format expects.
                Assert.Equal(new uint[] { 1, 3, 5 }, sheet.Worksheet.Descendants<S.Row>().Select(r => r.RowIndex.Value).ToArray());
                Assert.Equal("Strawberry", recipeSheet.GetCurrentCellValue(2, 1));
            }
        }

        static S.Row Row(uint index, params S.Cell[] cells)
        {
            return new S.Row(cells) { RowIndex = index };
        }

        static S.Cell Text(string reference, string text)
        {
            // Storing text as an inline string with preserved spacing lets the cell be read
            // without any shared string table.
            return new S.Cell(new S.InlineString(new S.Text(text) { Space = SpaceProcessingModeValues.Preserve })) { CellReference = reference, DataType = S.CellValues.InlineString };
        }

        static S.Cell Number(string reference, string number)
        {
            // A cell with no data type is read as a number.
            return new S.Cell(new S.CellValue(number)) { CellReference = reference };
        }
    }
}
