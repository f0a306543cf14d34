using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace OpenXMLHelper
{
    public class WordFieldItem
    {
        #region Enumerations

        public enum FieldTypes { MergeField, SimpleField, Other }

        #endregion Enumerations

        #region Private Static Variables

        private static List<WordFieldItem> AllFields = new List<WordFieldItem>();
        private static List<TrackMerged> MergedCells = new List<TrackMerged>();
        private static List<ClonedFirstRow> ClonedRows = new List<ClonedFirstRow>();

        #endregion Private Static Variables

        #region Public Variables

        public string FieldName = "";
        public int OriginalRowIndex = -1;
        public int ColumnIndex = -1;
        public FieldTypes FieldType = FieldTypes.Other;

        #endregion Public Variables

        #region Public Class Variables

        public FieldCode TheFieldCode;
        public SimpleField TheSimpleField;
        public Table TheTable;

        #endregion Public Class Variables

        #region Private Class Variables

        private HeaderPart TheHeaderPart = null;
        private FooterPart TheFooterPart = null;
        private ParagraphProperties DefaultParagraphProperties = null;

        #endregion Private Class Variables

        #region Private Constructor

        /// <summary>
        /// The field is classified by its element type and instruction. Only fields whose
        /// instruction starts with " MERGEFIELD" get a name; all others stay FieldTypes.Other. A
        /// field of any other element type returns at once with every member left at its default.
        /// </summary>
        private WordFieldItem(object theField, object headerOrFooter, Table theTable, int rowIndex, int colIndex)
        {
            if(theField is FieldCode)
            {
                TheFieldCode = (FieldCode)theField;
                FieldName = GetFieldName(TheFieldCode.Text);
                if(FieldName == "")
                    FieldType = FieldTypes.Other;
                else
                    FieldType = FieldTypes.MergeField;
            }
            else if(theField is SimpleField)
            {
                TheSimpleField = (SimpleField)theField;
                FieldName = GetFieldName(TheSimpleField.Instruction.Value);
                if(FieldName == "")
                    FieldType = FieldTypes.Other;
                else
                    FieldType = FieldTypes.SimpleField;
            }
            else
                { return; }

            // Add in if this is part of the Header or Footer of the document.
            if(headerOrFooter != null)
            {
                if(headerOrFooter is HeaderPart)
                    TheHeaderPart = (HeaderPart)headerOrFooter;
                else if(headerOrFooter is FooterPart)
                    TheFooterPart = (FooterPart)headerOrFooter;
            }

            // Get any paragraph formatting the is associated with the field.
            OpenXmlElement elementBeforeField = null;
            if(TheFieldCode != null)
                elementBeforeField = TheFieldCode.Parent;
            else
                elementBeforeField = TheSimpleField.Parent;

            // Paragraph properties are deep-cloned here so that later edits to the source
            // paragraph do not change the copy. Rows added later reuse this copy for the field's
            // column.
            if(elementBeforeField.Elements<ParagraphProperties>().Count() > 0)
                DefaultParagraphProperties = (ParagraphProperties)elementBeforeField.Elements<ParagraphProperties>().First().CloneNode(true);

            // If we aren't in a table then we are done.
            if(theTable == null)
                { return; }

            // Table information
            TheTable = (Table)theTable;
            ColumnIndex = colIndex;
            OriginalRowIndex = rowIndex;

            // Make sure what we are pointing at exists.
            GetCellFromTable(rowIndex, colIndex);
        }

        #endregion Private Constructor

        #region Static Public Function

        public static List<WordFieldItem> FindAllFields(WordprocessingDocument wordDocument)
        {
            return FindAllFields(wordDocument.MainDocumentPart);
        }

        /// <summary>
        /// The three static lists are rebuilt on every call and are shared by all instances. Items
        /// from an earlier document must not be used after another document has been scanned.
        /// </summary>
        public static List<WordFieldItem> FindAllFields(MainDocumentPart wordDocument)
        {
            // Initialize the static variables.
            ClonedRows = new List<ClonedFirstRow>();
            MergedCells = new List<TrackMerged>();
            AllFields = new List<WordFieldItem>();

            // Get all of the Fields outside of tables (body, header, and footer).
            // These fields should only be set using the "SetValueOfField" method that does not have any row information.
            foreach(FieldCode theField in wordDocument.RootElement.Descendants<FieldCode>())
                AllFields.Add(new WordFieldItem(theField, null, null, -1, -1));
            foreach(SimpleField theField in wordDocument.RootElement.Descendants<SimpleField>())
                AllFields.Add(new WordFieldItem(theField, null, null, -1, -1));

            foreach(var theHeader in wordDocument.HeaderParts)
            {
                foreach(FieldCode theField in theHeader.RootElement.Descendants<FieldCode>())
                    AllFields.Add(new WordFieldItem(theField, theHeader, null, -1, -1));
                foreach(SimpleField theField in theHeader.RootElement.Descendants<SimpleField>())
                    AllFields.Add(new WordFieldItem(theField, theHeader, null, -1, -1));
            }

            foreach(var theFooter in wordDocument.FooterParts)
            {
                foreach(FieldCode theField in theFooter.RootElement.Descendants<FieldCode>())
                    AllFields.Add(new WordFieldItem(theField, theFooter, null, -1, -1));
                foreach(SimpleField theField in theFooter.RootElement.Descendants<SimpleField>())
                    AllFields.Add(new WordFieldItem(theField, theFooter, null, -1, -1));
            }

            // Search for any tables.
            List<WordFieldItem> tableFields = new List<WordFieldItem>();
            // Only top-level tables in the body are scanned for row and column positions. Fields
            // in nested tables or in header and footer tables keep no table information.
            foreach(Table theTable in wordDocument.Document.Body.Elements<Table>())
            {
                bool foundFirstColumn = false;
                int rowIndex = -1;
                foreach(TableRow theRow in theTable.Elements<TableRow>())
                {
                    // Row and column indexes are zero-based positions among the TableRow and
                    // TableCell elements. A cell spanning several grid columns still counts as
                    // one.
                    rowIndex++;
                    int colIndex = -1;
                    foreach(TableCell theCell in theRow.Elements<TableCell>())
                    {
                        colIndex++;
                        foreach(FieldCode theField in theCell.Descendants<FieldCode>())
                        {
                            WordFieldItem tableField = new WordFieldItem(theField, null, theTable, rowIndex, colIndex);
                            tableFields.Add(tableField);

                            // Per table, the first row holding a named field is kept as the
                            // template for rows added later.
                            if(!foundFirstColumn)
                            {
                                if(tableField.FieldType == FieldTypes.MergeField || tableField.FieldType == FieldTypes.SimpleField)
                                {
                                    foundFirstColumn = true;
                                    ClonedRows.Add(new ClonedFirstRow(theTable, theRow));
                                }
                            }
                        }
                        foreach(SimpleField theField in theCell.Descendants<SimpleField>())
                        {
                            WordFieldItem tableField = new WordFieldItem(theField, null, theTable, rowIndex, colIndex);
                            tableFields.Add(tableField);

                            if(!foundFirstColumn)
                            {
                                if(tableField.FieldType == FieldTypes.MergeField || tableField.FieldType == FieldTypes.SimpleField)
                                {
                                    foundFirstColumn = true;
                                    ClonedRows.Add(new ClonedFirstRow(theTable, theRow));
                                }
                            }
                        }
                    }
                }
            }

            // If we found any fields in a table, add them to the list if the field isn't already in the list.
            // Otherwise, replace the entry in the list with the entry from the table since it has more information.
            foreach(var tableField in tableFields)
            {
                // Elements are matched by reference. Every table field was already added from the
                // body scan, so this loop replaces that entry in place and keeps the list order.
                foreach(var matchItem in AllFields.Where(fEntry => (tableField.TheFieldCode != null && tableField.TheFieldCode == fEntry.TheFieldCode) || (tableField.TheSimpleField != null && tableField.TheSimpleField == fEntry.TheSimpleField)).ToList())
                {
                    int indexOfMatch = AllFields.IndexOf(matchItem);
                    if(indexOfMatch < 0)
                        AllFields.Add(tableField);
                    else
                        AllFields[indexOfMatch] = tableField;
                }
            }

            return AllFields;
        }

        #endregion Static Public Function

        #region Private Members

        /// <summary>
        /// The name is the text between the 11-character prefix " MERGEFIELD" and the first
        /// backslash, trimmed. For example, " MERGEFIELD  FirstName  \* MERGEFORMAT " has its
        /// backslash at index 24, and Substring(11, 13).Trim() gives "FirstName". With no
        /// backslash, the final character is left out, which is usually the trailing space.
        /// </summary>
        private string GetFieldName(string theText)
        {
            if(theText.StartsWith(" MERGEFIELD"))
            {
                int backSlashIndex = theText.IndexOf("\\");
                if(backSlashIndex < 0)
                    backSlashIndex = theText.Length - 1;

                // An index of 11 or less means nothing follows the prefix, so the instruction
                // gives no name.
                if(backSlashIndex <= 11)
                    return "";
                else
                    return theText.Substring(11, backSlashIndex - 11).Trim();
            }
            else
                return "";
        }

        private TableCell GetCellFromTable(int rowIndex, int colIndex)
        {
            TableRow theRow = GetRowFromTable(rowIndex);
            if(theRow == null)
                return null;

            if(theRow.Elements<TableCell>().Count() < colIndex + 1)
                return null;

            return theRow.Elements<TableCell>().ElementAt(colIndex);
        }

        private TableRow GetRowFromTable(int rowIndex)
        {
            if(TheTable == null)
                return null;

            if(TheTable.Elements<TableRow>().Count() < rowIndex + 1)
                return null;

            return TheTable.Elements<TableRow>().ElementAt(rowIndex);
        }

        /// <summary>
        /// Rows are appended until the requested index exists. Each new row is a deep clone of the
        /// template row, and every known field column in it is blanked and given that field's
        /// paragraph properties. For example, asking for index 4 in a 2-row table appends 3 rows.
        /// </summary>
        private TableRow GetRow_AddNewRowsIfNecessary(int rowIndex)
        {
            // Find the first field that was found in the Table. It hopefully has a default row with a paragraph that
            // can be used when we need to add a row.
            ClonedFirstRow defaultRow = ClonedRows.Where(theEntry => TheTable == theEntry.TheTable).FirstOrDefault();

            // Find all of the fields that are in the same table as this Field and add any rows to the table if necessary.
            var fieldsForTable = AllFields.Where(theEntry => TheTable == theEntry.TheTable).ToList();
            while(rowIndex + 1 > TheTable.Elements<TableRow>().Count())
            {
                // Clone and add a blank row with the same paragraph properties as the first one.
                TableRow newRow = (TableRow)defaultRow.ClonedRow.CloneNode(true);
                TheTable.Append(newRow);

                foreach(var aField in fieldsForTable)
                {
                    // The new row is always the last one, so its index is the row count minus one.
                    int newRowIndex = TheTable.Elements<TableRow>().Count() - 1;

                    // set the cell value to blank.
                    SetCellValue(newRowIndex, aField.ColumnIndex, "");

                    // Set the paragraph properties to the original field column's paragraph properties.
                    if(aField.DefaultParagraphProperties != null)
                    {
                        TableCell addedCell = GetCellFromTable(newRowIndex, aField.ColumnIndex);
                        if(addedCell.Elements<Paragraph>().Count() != 0)
                        {
                            Paragraph thePara = addedCell.Elements<Paragraph>().First();
                            thePara.ParagraphProperties = (ParagraphProperties)aField.DefaultParagraphProperties.CloneNode(true);
                        }
                    }
                }
            }

            return GetRowFromTable(rowIndex);
        }

        #endregion Private Members

        #region Public Functions

        /// <summary>
        /// This overload is only for fields outside tables. Table fields need a row index and are
        /// rejected.
        /// </summary>
        public void SetValueOfField(string theText)
        {
            // Verify that this method was the correct method to attempt the merge of this field.
            theText = RemoveInvalidXmlChars(theText);
            if(TheTable != null)
                throw new Exception("You are attempting to change the text of a field that is in a table but if haven't provided a row number to place the text in.");

            // Set the field code value.
            if(TheSimpleField != null)
            {
                SetSimpleFieldValue(theText);
                return;
            }
            else
            {
                if(TheFieldCode != null)
                {
                    SetFieldCodeValue(theText);
                    return;
                }
            }

            throw new Exception("Internal logic error in 'SetValueOfField'");
        }

        /// <summary>
        /// The row may be far beyond the table's current size; missing rows are created first.
        /// </summary>
        public void SetValueOfField(int rowIndex, string theText)
        {
            // Verify that this method was the correct method to attempt the merge of this field.
            theText = RemoveInvalidXmlChars(theText);
            if(TheTable == null)
                throw new Exception("You are trying to set a value of a field in a table but the field is not contained in a table.");

            // Row finder function that makes sure there is at least enough rows in the table to set the requested value.
            // If not it adds the number of rows required.
            GetRow_AddNewRowsIfNecessary(rowIndex);

            // Verify that previous cells have not been merged into the cell that is currently being set.
            // That would not allow the requested data to be set.
            var checkResults = MergedCells.Where(theEntry => TheTable == theEntry.TheTable && theEntry.RowNumber == rowIndex && ColumnIndex > theEntry.FirstCell && ColumnIndex <= theEntry.LastCell).FirstOrDefault();
            if(checkResults != null)
                throw new Exception("Value cannot be set because the requested cell no longer exists as a result of a merging of cells.\nField = " + FieldName + ", Row = " + rowIndex.ToString() + ", Column = " + ColumnIndex.ToString() + ", Field value = " + theText);

            // Check to see if the requested row is the original row.
            // This is only important if the FieldCode hasn't already been replaced with regular text.
            // In that case any additional rows would confuse the situation.
            if(rowIndex == OriginalRowIndex)
            {
                if(TheSimpleField != null && TheSimpleField.Parent != null)
                {
                    SetSimpleFieldValue(theText);
                    return;
                }
                else if(TheFieldCode != null && TheFieldCode.Parent != null)
                {
                    SetFieldCodeValue(theText);
                    return;
                }
            }

            SetCellValue(rowIndex, ColumnIndex, theText);
        }

        /// <summary>
        /// The cell's paragraphs are all replaced by one paragraph with a single run. Only the
        /// first paragraph's properties are kept, and run formatting is lost. A missing cell is
        /// silently skipped.
        /// </summary>
        private void SetCellValue(int rowIndex, int colIndex, string theValue)
        {
            // Replace the existing item with the replacement.
            TableCell theCell = GetCellFromTable(rowIndex, colIndex);
            if(theCell == null)
                return;

            Paragraph newPara = new Paragraph(new Run(new Text(theValue)));
            Text newTextElement = newPara.Elements<Run>().First().Elements<Text>().First();

            UpdateTextElementWithLineBreaks(newTextElement);

            if(theCell.Elements<Paragraph>().Count() > 0)
            {
                Paragraph prevPara = theCell.Elements<Paragraph>().First();
                if(prevPara.Elements<ParagraphProperties>().Count() > 0)
                {
                    // Clone the existing paragraph properties.
                    newPara.ParagraphProperties = (ParagraphProperties)prevPara.ParagraphProperties.CloneNode(true);
                }
            }

            // The properties are cloned before the old paragraphs are removed, because removal
            // detaches the source.
            theCell.RemoveAllChildren<Paragraph>();
            theCell.Append(newPara);
        }

        /// <summary>
        /// The first run whose text holds «Name» is cloned, so its run formatting is kept. The
        /// placeholder is swapped for the value, and the clone takes the whole field's place.
        /// Without such a run, a plain unformatted run is used.
        /// </summary>
        private void SetSimpleFieldValue(string theText)
        {
            if(TheSimpleField.Parent == null)
            {
                // This error can occur if the field code was used in multiple places in the document.
                throw new Exception("Cannot set the text value for a field that was previously set.\nField = " + FieldName + " Text value = " + theText);
            }

            // Search for the Run element that contained the field code.
            Run theRun = null;
            foreach(Run aRun in TheSimpleField.Elements<Run>())
            {
                if(aRun.Elements<Text>().Count() > 0 && aRun.Elements<Text>().First().Text.Contains("«" + FieldName + "»"))
                {
                    theRun = aRun;
                    break;
                }
            }

            // If no prior text, create a new run with the specified text, otherwise
            // clone the prior run and set the text value.
            if(theRun == null)
                theRun = new Run(new Text(theText));
            else
            {
                theRun = (Run)theRun.CloneNode(true);
                theRun.Elements<Text>().First().Text = theRun.Elements<Text>().First().Text.Replace("«" + FieldName + "»", theText);
            }

            // Insert the new value into the document.
            TheSimpleField.Parent.ReplaceChild(theRun, TheSimpleField);

            UpdateTextElementWithLineBreaks(theRun.Elements<Text>().First());
        }

        /// <summary>
        /// The field code's run lies in a chain of sibling runs: begin, instruction, separate,
        /// result, end. The runs from begin through separate are removed, and only the result run,
        /// holding the new text, stays with the end marker.
        /// </summary>
        private void SetFieldCodeValue(string theText)
        {
            if(TheFieldCode.Parent == null)
            {
                // This error can occur if the field code was used in multiple places in the document.
                throw new Exception("Cannot set the text value for a field that was previously set.\nField = " + FieldName + " Text value = " + theText);
            }

            /*
              Microsoft Word generates the following XML structure around the word that begins and ends with //:
                  <w:r><w:fldChar w:fldCharType="begin" /></w:r>
                  <w:r><w:instrText xml:space="preserve"> MERGEFIELD  FirstName  \* MERGEFORMAT </w:instrText></w:r>
                  <w:r><w:fldChar w:fldCharType="separate" /></w:r>
                  <w:r><w:rPr><w:noProof /></w:rPr><w:t>«FirstName»</w:t></w:r>
                  <w:r><w:fldChar w:fldCharType="end" /></w:r>
            */

            // Since we passed a FieldCode object the Parent is a Run. We need to search
            // through the Run elements that come before and after the Run that contains
            // the FieldCode object to find the specific fldChar and Text parts of the element.

            // Find the start of the FieldCode structure.
            List<OpenXmlElement> beforeElement = TheFieldCode.Parent.ElementsBefore().ToList();
            // The begin marker is the closest one before the instruction, hence the descending
            // order by position. The separator and the «Name» text are the first ones after it.
            FieldChar theBeginning = beforeElement.Where(theElement => theElement.Elements<FieldChar>().Count() > 0 && ((FieldCharValues)theElement.Elements<FieldChar>().First().FieldCharType == FieldCharValues.Begin)).OrderByDescending(theElement => beforeElement.IndexOf(theElement)).Select(theElement => theElement.Elements<FieldChar>().First()).FirstOrDefault();

            // Find the end of the FieldCode structure.
            List<OpenXmlElement> afterElement = TheFieldCode.Parent.ElementsAfter().ToList();
            FieldChar theSeperator = afterElement.Where(theElement => theElement.Elements<FieldChar>().Count() > 0 && ((FieldCharValues)theElement.Elements<FieldChar>().First().FieldCharType == FieldCharValues.Separate)).Select(theElement => theElement.Elements<FieldChar>().First()).FirstOrDefault();
            Text theTextElement = afterElement.Where(theElement => theElement.Elements<Text>().Count() > 0 && theElement.Elements<Text>().First().Text.Contains("«" + FieldName + "»")).Select(theElement => theElement.Elements<Text>().First()).FirstOrDefault();
            if(theBeginning == null || theSeperator == null || theTextElement == null)
                throw new Exception("FieldCode structure is not what was expected. Internal logic error");

            // Remove all of the elements in the structure except for the element that contains "Text" element that
            // will be updated to contain the replacement text.
            List<OpenXmlElement> theDoc = TheFieldCode.Parent.Parent.Elements().ToList();
            int lastElementIndex = theDoc.IndexOf(theSeperator.Parent);
            int firstElementIndex = theDoc.IndexOf(theBeginning.Parent);
            int textElementIndex = theDoc.IndexOf(theTextElement.Parent);

            // Every run from begin up to and including separate is removed, except the text run.
            // Removing the instruction run is what leaves TheFieldCode.Parent null for later
            // calls.
            for(int theIndex = firstElementIndex; theIndex <= lastElementIndex; theIndex++)
            {
                if(theIndex != textElementIndex)
                {
                    theDoc[theIndex].RemoveAllChildren();
                    theDoc[theIndex].Remove();
                }
            }

            // Replace the "«" and "»" text display marker characters with the new field data.
            theTextElement.Text = theTextElement.Text.Replace("«" + FieldName + "»", theText);

            // Need to split the "\n\" character and put in a break element if necessary.
            UpdateTextElementWithLineBreaks(theTextElement);
        }

        /// <summary>
        /// The text is split on Environment.NewLine. Each later piece is appended to the run's end
        /// as a Break followed by a new Text. For example, "A\r\nB" becomes Text "A", Break, Text
        /// "B". Text with no newline is left as it is.
        /// </summary>
        private void UpdateTextElementWithLineBreaks(Text textElement)
        {
            // OpenXmlSDK will encode line breaks when converting to the XML, but the "\n" character is required.
            // Within Microsoft Word a break is handled with '<w:br>' and does not match the '\n' during encoding.
            if(textElement.Text == null)
                return;

            string[] newLineStrings = { Environment.NewLine };
            string[] lineBreaks = textElement.Text.Split(newLineStrings, StringSplitOptions.None);
            bool firstLine = true;
            foreach(var aLine in lineBreaks)
            {
                if(firstLine)
                {
                    textElement.Text = aLine;
                    firstLine = false;
                    continue;
                }

                // New elements go to the end of the parent run, after anything already in it, not
                // directly after this Text.
                textElement.Parent.Append(new Break());
                Text newTextElement = new Text(aLine);
                textElement.Parent.Append(newTextElement);
            }
        }

        /// <summary>
        /// Without this function attempting to replace the text of a MERGEFIELD with
        /// text that contains an invalid XML character will cause an unreadable DOCX file.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static string RemoveInvalidXmlChars(string text)
        {
            if(text == null)
                return null;

            // The filter is applied to single UTF-16 chars. XmlConvert.IsXmlChar returns false for
            // each surrogate half, so characters outside the Basic Multilingual Plane are dropped
            // as well.
            return new string(text.Where(theChar => XmlConvert.IsXmlChar(theChar)).ToArray());
	    }

        /// <summary>
        /// This merges this field's column through lastField's column in the given row into one
        /// cell. The cells after the first are deleted, their widths are added to the first cell,
        /// and the span is recorded so later sets to the deleted columns throw.
        /// </summary>
        public void MergeCells(int rowIndex, WordFieldItem lastField)
        {
            if(TheTable == null)
                throw new Exception("You are trying to merge cells for a field and the field is not part of a table.\nFieldName = " + FieldName);

            //If the desired row index is greater than the actual number of rows then we need to create new rows.
            TableRow theRow = GetRow_AddNewRowsIfNecessary(rowIndex);

            // Verify that the cells are present.
            if(theRow.Elements<TableCell>().Count() < (ColumnIndex + 1))
                throw new Exception("The cell you are trying to merge doesn't exist in the row of the table.\nFirst FieldName = " + FieldName + ", Last FieldName = " + lastField.FieldName);

            // Get the cell for the ColumnIndex.
            TableCell firstCell = theRow.Elements<TableCell>().ElementAt(ColumnIndex);

            // Get the cell for the last merged cell index
            int lastCellIndex = theRow.Elements<TableCell>().Count() - 1;
            // The last column is clamped to the row's actual last cell.
            if(lastField.ColumnIndex < lastCellIndex)
                lastCellIndex = lastField.ColumnIndex;
            if(lastCellIndex < ColumnIndex)
                throw new Exception("You are trying to merge cells but the index of the last cell in the merge is less than the index of the first cell of the merge.\nFirst FieldName = " + FieldName + ", Last FieldName = " + lastField.FieldName);

            // Remove all but the first cell.
            int cellWidth = 0;
            TableCellWidth cellWidthObject = null;
            // The loop walks from right to left, so that removing a cell does not shift the
            // positions of cells not yet visited. It ends on the first cell, leaving
            // cellWidthObject as that cell's width. Each cell must already have a width element.
            for(int rIndex = lastCellIndex; rIndex >= ColumnIndex; rIndex--)
            {
                TableCell aCell = theRow.Elements<TableCell>().ElementAt(rIndex);
                cellWidthObject = aCell.TableCellProperties.Elements<TableCellWidth>().First();
                int currentWidth = 0;
                int.TryParse(cellWidthObject.Width, out currentWidth);
                // A width that fails to parse adds 0. For example, widths "1000" and "2000" merge
                // into "3000".
                cellWidth = cellWidth + currentWidth;
                if(rIndex != ColumnIndex)
                {
                    // Remove all of the content of the cell.
                    aCell.RemoveAllChildren();
                    // Remove the cell itself.
                    aCell.Remove();
                }
            }
            cellWidthObject.Width = cellWidth.ToString();

            // Create the span.
            firstCell.TableCellProperties.GridSpan = new GridSpan() { Val = lastField.ColumnIndex - ColumnIndex + 1 };

            // Track that this cell was merged so that later attempts to set the value of a cell no longer in the
            // table will generate and error rather than be ignored.
            MergedCells.Add(new TrackMerged(TheTable, rowIndex, ColumnIndex, lastField.ColumnIndex));
        }

        /// <summary>
        /// All cells get top and bottom borders. The left value goes only to the first cell and the
        /// right value only to the last, so the borders between cells in the row are left
        /// unchanged.
        /// </summary>
        public void SetRowBorder(int rowIndex, bool leftBorder, bool rightBorder, bool topBorder, bool bottomBorder)
        {
            if(TheTable == null)
                throw new Exception("Unable to set the border of a row. The referenced field is not part of a table.\nFieldName = " + FieldName);

            //If the desired row index is greater than the actual number of rows then we need to create new rows.
            var theRow = GetRow_AddNewRowsIfNecessary(rowIndex);

            EnumValue<BorderValues> topValue = null;
            if(topBorder)
                topValue = new EnumValue<BorderValues>(BorderValues.Single);
            else
                topValue = new EnumValue<BorderValues>(BorderValues.Nil);
            EnumValue<BorderValues> bottomValue = null;
            if(bottomBorder)
                bottomValue = new EnumValue<BorderValues>(BorderValues.Single);
            else
                bottomValue = new EnumValue<BorderValues>(BorderValues.Nil);

            EnumValue<BorderValues> leftValue = null;
            if(leftBorder)
                leftValue = new EnumValue<BorderValues>(BorderValues.Single);
            else
                leftValue = new EnumValue<BorderValues>(BorderValues.Nil);
            EnumValue<BorderValues> rightValue = null;
            if(rightBorder)
                rightValue = new EnumValue<BorderValues>(BorderValues.Single);
            else
                rightValue = new EnumValue<BorderValues>(BorderValues.Nil);

            int totalCells = theRow.Elements<TableCell>().Count();
            int theIndex = 0;
            foreach(TableCell theCell in theRow.Elements<TableCell>())
            {
                bool isFirstCell = false;
                bool isLastCell = false;
                if(theIndex == 0)
                    isFirstCell = true;
                if(theIndex == totalCells - 1)
                    isLastCell = true;
                SetCellBorder(theCell, topValue, bottomValue, leftValue, rightValue, isFirstCell, isLastCell);

                theIndex++;
            }
        }

        /// <summary>
        /// This sets all four borders of this field's cell in the given row.
        /// </summary>
        public void SetCellBorder(int rowIndex, bool leftBorder, bool rightBorder, bool topBorder, bool bottomBorder)
        {
            if(TheTable == null)
                throw new Exception("Unable to set the border of a row. The referenced field is not part of a table.\nFieldName = " + FieldName);

            //If the desired row index is greater than the actual number of rows then we need to create new rows.
            TableRow theRow = GetRow_AddNewRowsIfNecessary(rowIndex);
            TableCell theCell = GetCellFromTable(rowIndex, ColumnIndex);

            // Get the value for the top border.
            EnumValue<BorderValues> topValue = null;
            if(topBorder)
                topValue = new EnumValue<BorderValues>(BorderValues.Single);
            else
                topValue = new EnumValue<BorderValues>(BorderValues.Nil);

            // Get the value for the bottom border.
            EnumValue<BorderValues> bottomValue = null;
            if(bottomBorder)
                bottomValue = new EnumValue<BorderValues>(BorderValues.Single);
            else
                bottomValue = new EnumValue<BorderValues>(BorderValues.Nil);

            // Get the value for the left border.
            EnumValue<BorderValues> leftValue = null;
            if(leftBorder)
                leftValue = new EnumValue<BorderValues>(BorderValues.Single);
            else
                leftValue = new EnumValue<BorderValues>(BorderValues.Nil);

            // Get the value for the right border.
            EnumValue<BorderValues> rightValue = null;
            if(rightBorder)
                rightValue = new EnumValue<BorderValues>(BorderValues.Single);
            else
                rightValue = new EnumValue<BorderValues>(BorderValues.Nil);

            SetCellBorder(theCell, topValue, bottomValue, leftValue, rightValue);
        }

        /// <summary>
        /// Existing border elements are reused and new ones are appended, so repeated calls do not
        /// duplicate them. Nil removes a border, and Single draws one. The cell must already have
        /// TableCellProperties.
        /// </summary>
        private void SetCellBorder(TableCell theCell, EnumValue<BorderValues> topValue, EnumValue<BorderValues> bottomValue, EnumValue<BorderValues> leftValue, EnumValue<BorderValues> rightValue, bool setLeft=true, bool setRight=true)
        {
            // Get the cell border properties.
            TableCellBorders theBorders = null;
            if(theCell.TableCellProperties.Elements<TableCellBorders>().Count() != 0)
                theBorders = theCell.TableCellProperties.Elements<TableCellBorders>().First();
            else
            {
                theBorders = new TableCellBorders();
                theCell.TableCellProperties.Append(theBorders);
            }

            // add in the top border and assigned value to it.
            TopBorder topBorder = null;
            if(theBorders.Elements<TopBorder>().Count() != 0)
                topBorder = theBorders.Elements<TopBorder>().First();
            else
            {
                topBorder = new TopBorder();
                theBorders.Append(topBorder);
            }
            topBorder.Val = topValue;

            // add in the bottom border and assigned value to it.
            BottomBorder bottomBorder = null;
            if(theBorders.Elements<BottomBorder>().Count() != 0)
                bottomBorder = theBorders.Elements<BottomBorder>().First();
            else
            {
                bottomBorder = new BottomBorder();
                theBorders.Append(bottomBorder);
            }
            bottomBorder.Val = bottomValue;

            // add in the left border and assigned value to it.
            if(setLeft)
            {
                LeftBorder leftBorder = null;
                if(theBorders.Elements<LeftBorder>().Count() != 0)
                    leftBorder = theBorders.Elements<LeftBorder>().First();
                else
                {
                    leftBorder = new LeftBorder();
                    theBorders.Append(leftBorder);
                }
                leftBorder.Val = leftValue;
            }

            // add in the right border and assigned value to it.
            if(setRight)
            {
                RightBorder rightBorder = null;
                if(theBorders.Elements<RightBorder>().Count() != 0)
                    rightBorder = theBorders.Elements<RightBorder>().First();
                else
                {
                    rightBorder = new RightBorder();
                    theBorders.Append(rightBorder);
                }
                rightBorder.Val = rightValue;
            }
        }

        public void SetRowShading(int rowIndex)
        {
            if(TheTable == null)
                throw new Exception("Unable to set the border of a row. The referenced field is not part of a table.\nFieldName = " + FieldName);

            //If the desired row index is greater than the actual number of rows then we need to create new rows.
            TableRow theRow = GetRow_AddNewRowsIfNecessary(rowIndex);

            foreach(TableCell theCell in theRow.Elements<TableCell>())
                SetCellShading(theCell);
        }

        public void SetCellShading(int rowIndex)
        {
            if(TheTable == null)
                throw new Exception("Unable to set the border of a row. The referenced field is not part of a table.\nFieldName = " + FieldName);

            //If the desired row index is greater than the actual number of rows then we need to create new rows.
            TableRow theRow = GetRow_AddNewRowsIfNecessary(rowIndex);
            TableCell theCell = GetCellFromTable(rowIndex, ColumnIndex);

            SetCellShading(theCell);
        }

        /// <summary>
        /// Properties are created if absent, and an existing Shading element is overwritten. Every
        /// call applies the same fixed fill and theme shade values.
        /// </summary>
        private void SetCellShading(TableCell theCell)
        {
            if(theCell.TableCellProperties == null)
                theCell.TableCellProperties = new TableCellProperties();

            Shading theShading = null;
            if(theCell.TableCellProperties.Elements<Shading>().Count() > 0)
                theShading = theCell.TableCellProperties.Elements<Shading>().First();
            else
            {
                theShading = new Shading();
                theCell.TableCellProperties.Append(theShading);
            }

            theShading.Val = new EnumValue<ShadingPatternValues>(ShadingPatternValues.Clear);
            theShading.Color = "auto";
            theShading.Fill = "D9D9D9";
            theShading.ThemeFill = ThemeColorValues.Background1;
            theShading.ThemeFillShade = "D9";
        }

        #endregion Public Functions
    }
}
