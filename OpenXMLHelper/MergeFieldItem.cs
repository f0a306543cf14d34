using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;

namespace OpenXMLHelper
{
    public class MergeFieldItem
    {
        public enum FieldTypes
        {
            FieldCode,
            SimpleField,
            Unknown
        }

        public enum TextJustification
        {
            Left,
            Right,
            Center
        }

        /// <summary>
        /// Zero-based row and column of the table cell that held the field, or -1 when the field is
        /// not in a table.
        /// </summary>
        public int TheFirstRowNumber = -1;
        public int TheFirstColNumber = -1;
        public FieldTypes FieldType = FieldTypes.Unknown;
        public string FieldName = "";

        /// <summary>
        /// Exactly one of TheFieldCode and TheSimpleField is set, depending on which constructor
        /// built the item.
        /// </summary>
        private FieldCode TheFieldCode;
        private SimpleField TheSimpleField;
        /// <summary>
        /// Set only by PrepareForMerge. It is null until then, and the value setters and
        /// SetFieldValue rely on it for the first row.
        /// </summary>
        private Text TheTextField;
        private HeaderPart TheHeaderPart;
        public Table TheTable;
        private TableRow TheTableRow;
        private TableCell TheTableCell;

        /// <summary>
        /// Nothing in this file reads or writes this flag.
        /// </summary>
        public bool FieldValueSet = false;

        public MergeFieldItem(FieldCode fieldCode, HeaderPart theHeaderPart, Table theTable, TableRow tableRow, TableCell tableCell, int rowNumber, int colNumber)
        {
            TheFieldCode = fieldCode;
            TheHeaderPart = theHeaderPart;
            TheTable = theTable;
            if (tableRow != null)
            {
                // Row and cell are deep clones, so later edits to the live table never change the
                // templates used to add rows or replace empty cells.
                TheTableRow = (TableRow)tableRow.CloneNode(true);
            }
            if (tableCell != null)
            {
                TheTableCell = (TableCell)tableCell.CloneNode(true);
            }
            TheFirstRowNumber = rowNumber;
            TheFirstColNumber = colNumber;

            // Get the field name from the merge field code. The format of this code is in the following form:
            // MERGEFIELD  If ... preceding instructions ... = "test" "Value if true" "Value if false"  \* MERGEFORMAT
            string theFieldName = fieldCode.Text;
            // The instruction text can be split over the next run, so a FieldCode found directly
            // in the following run is appended before the name is parsed.
            OpenXmlElement mergeFieldRunElement = fieldCode.Parent.NextSibling();
            if (mergeFieldRunElement != null && mergeFieldRunElement is Run)
            {
                if (mergeFieldRunElement.Descendants<FieldCode>().Count() > 0)
                {
                    FieldCode wordField = mergeFieldRunElement.Descendants<FieldCode>().First();
                    if (wordField.Text != null)
                    {
                        theFieldName = theFieldName + wordField.Text;
                    }
                }
            }
            int formatSymbolsStart = theFieldName.IndexOf(@"\");
            if (formatSymbolsStart < 0)
            {
                // With no format switch, the end is set to the length of the instruction, so the
                // whole name is kept and any trailing space is trimmed below.
                formatSymbolsStart = theFieldName.Length;
            }
            // An instruction that ends at or before index 11 holds no name, so FieldType stays
            // Unknown, FieldName stays empty and PrepareForMerge does nothing for this item.
            if (formatSymbolsStart <= 11)
            {
                return;
            }
            FieldType = FieldTypes.FieldCode;
            // Characters before index 11 are treated as the leading " MERGEFIELD " keyword, so the
            // name runs from index 11 to the first backslash. For " MERGEFIELD  ExtractNumber  \*
            // MERGEFORMAT" the backslash is at 28, so Substring(11, 17) trims to "ExtractNumber".
            FieldName = theFieldName.Substring(11, formatSymbolsStart - 11).Trim();
        }

        public MergeFieldItem(SimpleField simpleField, HeaderPart theHeaderPart, Table theTable, TableRow tableRow, TableCell tableCell, int rowNumber, int colNumber)
        {
            TheHeaderPart = theHeaderPart;
            TheTable = theTable;
            TheSimpleField = simpleField;
            if (tableRow != null)
            {
                TheTableRow = (TableRow)tableRow.CloneNode(true);
            }
            if (tableCell != null)
            {
                TheTableCell = (TableCell)tableCell.CloneNode(true);
            }
            TheFirstRowNumber = rowNumber;
            TheFirstColNumber = colNumber;

            // Get the field name from the simple field instruction
            if (simpleField.Instruction.Value.StartsWith(@" MERGEFIELD"))
            {
                int formatSymbolsStart = simpleField.Instruction.Value.IndexOf(@"\");
                if (formatSymbolsStart < 0)
                {
                    // The same end rule and index-11 offset as the complex-field constructor. This
                    // relies on " MERGEFIELD " being exactly 11 characters plus a separator.
                    formatSymbolsStart = simpleField.Instruction.Value.Length;
                }
                if (formatSymbolsStart <= 11)
                {
                    return;
                }
                FieldType = FieldTypes.SimpleField;
                FieldName = simpleField.Instruction.Value.Substring(11, formatSymbolsStart - 11).Trim();
            }
        }

        /// <summary>
        /// This must run before any value or format is set, because it removes the field markup and
        /// assigns TheTextField. Unknown fields are skipped, so TheTextField stays null for them.
        /// </summary>
        public void PrepareForMerge()
        {
            switch (FieldType)
            {
                case FieldTypes.FieldCode:
                    PrepareFieldCode();
                    return;
                case FieldTypes.SimpleField:
                    PrepareSimpleField();
                    return;
            }
        }

        private void PrepareFieldCode()
        {
            string fieldName = "«" + FieldName + "»";

            // A field code that has already been detached from the document cannot be prepared
            // again, so the call is ignored.
            if (TheFieldCode.Parent == null)
            {
                return;
            }
            // A complex field has the form below:

            // MERGEFIELD  ExtractNumber  \* MERGEFORMAT
            // будет заменено на :
            // «ExtractNumber»

            // The name of a complex field is made up of a series of run elements. Depending on the use of MS Word and the contents of the run element,
            // there could be text, fieldcode and / or fieldchar elements as well. An example of how a complex field could look is below (fieldchar name attributes
            // removed for clarity. The format of the name attributes is "w:fldCharType"):

            //  <w:r>
            //     <w:rPr>
            //     </w:rPr>
            //     <w:fldChar>
            //  </w:r>
            //  <w:r>
            //     <w:rPr>
            //     </w:rPr>
            //     <w:instrText xml:space="preserve"> MERGEFIELD  ExtractNumber  \* MERGEFORMAT </w:instrText>
            //  </w:r>
            //  <w:r>
            //     <w:rPr>
            //     </w:rPr>
            //     <w:fldChar>
            //  </w:r>
            //  <w:r w:rsidRPr="0046461A">
            //     <w:rPr>
            //        <w:noProof/>
            //     </w:rPr>
            //     <w:t>«ExtractNumber»</w:t>
            //  </w:r>
            //  <w:r>
            //     <w:rPr>
            //     </w:rPr>
            //     <w:fldChar>
            //  </w:r>

            List<OpenXmlElement> beforeFieldElements = TheFieldCode.Parent.ElementsBefore().ToList();
            // This takes the nearest Begin fldChar before the instruction run. Ordering by
            // descending index picks the closest one when several fields share a paragraph.
            FieldChar fieldBegin = beforeFieldElements.Where(theElement => { return theElement.Elements<FieldChar>().Count() > 0 && theElement.Elements<FieldChar>().First().FieldCharType == FieldCharValues.Begin; }).OrderByDescending(theElement => { return beforeFieldElements.IndexOf(theElement); }).Select(theElement => { return theElement.Elements<FieldChar>().First(); }).FirstOrDefault();

            List<OpenXmlElement> afterFieldElements = TheFieldCode.Parent.ElementsAfter().ToList();
            // This takes the first End fldChar after the instruction. With nested fields it may
            // close an inner field.
            FieldChar fieldEnd = afterFieldElements.Where(theElement => { return theElement.Elements<FieldChar>().Count() > 0 && theElement.Elements<FieldChar>().First().FieldCharType == FieldCharValues.End; }).Select(theElement => { return theElement.Elements<FieldChar>().First(); }).FirstOrDefault();

            // The displayed result run is found by its placeholder text, for example
            // «ExtractNumber», rather than by the Separate fldChar.
            Text fieldText = afterFieldElements.Where(theElement => { return theElement.Elements<Text>().Count() > 0 && theElement.Elements<Text>().First().Text.Contains(fieldName); }).Select(theElement => { return theElement.Elements<Text>().First(); }).FirstOrDefault();

            // Если не нашли - ищем без спец символов
            if (fieldText == null)
            {
                // Some documents show the result without the guillemets. Matching on the bare name
                // then lets SplitTextFieldIfNecessary cut the right length.
                string checkFieldName = fieldName;
                // Remove special characters
                if (checkFieldName.StartsWith("«"))
                {
                    checkFieldName = checkFieldName.Substring(1);
                    if (checkFieldName.EndsWith("»"))
                    {
                        checkFieldName = checkFieldName.Substring(0, checkFieldName.Length - 1);
                        fieldText = afterFieldElements.Where(
                            theElement =>
                            {
                                return theElement.Elements<Text>().Count() > 0 && 
                                    theElement.Elements<Text>().First().Text.Contains(checkFieldName);
                            }).Select(theElement => 
                            {
                                return theElement.Elements<Text>().First(); 
                            }).FirstOrDefault();
                        if (fieldText != null)
                        {
                            fieldName = checkFieldName;
                        }
                    }
                }
            }

            // All three parts are needed to know which runs to remove. A field without a visible
            // result run fails here instead of being left half-removed.
            if (fieldBegin == null || fieldEnd == null || fieldText == null)
            {
                // Something went wrong here. The FieldCode should have the structure above
                throw new Exception("FieldCode structure is not what was expected. Internal logic error");
            }

            // Remove all the elements after the fieldCode that aren't needed any more
            List<OpenXmlElement> rootElements = TheFieldCode.Parent.Parent.Elements().ToList();
            int endElementIndex = rootElements.IndexOf(fieldEnd.Parent);
            int startElementIndex = rootElements.IndexOf(fieldBegin.Parent);
            int textIndex = rootElements.IndexOf(fieldText.Parent);
            // Every run from Begin to End inclusive is removed except the result run. Only the
            // plain run holding the text is left where the field was.
            for (int elementIndex = startElementIndex; elementIndex <= endElementIndex; elementIndex++)
            {
                // Removing from the DOM does not shift the snapshot list, so the indices stay
                // valid while the loop runs.
                if (elementIndex != textIndex)
                {
                    rootElements[elementIndex].RemoveAllChildren();
                    rootElements[elementIndex].Remove();
                }
            }

            // Set the text element used to insert the merge field text
            TheTextField = fieldText;

            // split splits the inserted text run element if necessary. MS Word tends to put all the text in one run element
            SplitTextFieldIfNecessary((Run)(TheTextField.Parent), fieldName);
        }

        private void PrepareSimpleField()
        {
            Run preferredRun = null;
            string fieldName = "«" + FieldName + "»";
            // Only direct child runs are searched. If none shows the placeholder, a bare run with
            // the placeholder is made, so the later split always finds it.
            foreach (Run theRun in TheSimpleField.Elements<Run>())
            {
                if (theRun.Elements<Text>().Count() > 0 && theRun.Elements<Text>().First().Text.Contains(fieldName))
                {
                    preferredRun = theRun;
                    break;
                }
            }
            if (preferredRun != null)
            {
                // The run is cloned because the SimpleField, with its original children, is about
                // to be replaced and detached.
                preferredRun = (Run)preferredRun.CloneNode(true);
            }
            else
            {
                preferredRun = new Run(new Text(fieldName));
            }

            // Вставить новый прогон вместо SimpleField
            TheSimpleField.Parent.ReplaceChild(preferredRun, TheSimpleField);

            // set the text element used to insert the merge field text
            TheTextField = preferredRun.Elements<Text>().First();

            // split splits the inserted text run element if necessary. MS Word tends to put all the text in one run element
            SplitTextFieldIfNecessary(preferredRun, fieldName);
        }

        /// <summary>
        /// The first Text in the run must contain fieldName. IndexOf would return -1 otherwise, and
        /// Substring would throw.
        /// </summary>
        private void SplitTextFieldIfNecessary(Run runElement, string fieldName)
        {
            Text theTextField = runElement.Elements<Text>().First();
            if (!theTextField.Text.StartsWith(fieldName))
            {
                // Insert run for any text proceeding the field name
                int fieldNameIndex = theTextField.Text.IndexOf(fieldName);
                // Example: "Dear «Name»," becomes a run "Dear ", this run and a run ",". This run
                // is then emptied to receive the value.
                Run preFieldTextRun = new Run(new Text(theTextField.Text.Substring(0, fieldNameIndex)));
                // The text is trimmed to start at the field so the length check below sees only
                // the field and what follows it.
                theTextField.Text = theTextField.Text.Substring(fieldNameIndex);
                runElement.Parent.InsertBefore(preFieldTextRun, runElement);
            }
            if (theTextField.Text.Length > fieldName.Length)
            {
                // Insert run for any text following the field name
                Run postFieldTextRun = new Run(new Text(theTextField.Text.Substring(fieldName.Length)));
                runElement.Parent.InsertAfter(postFieldTextRun, runElement);
            }
            // The field text is cleared so an unset field shows nothing instead of its
            // placeholder.
            theTextField.Text = "";
        }

        /// <summary>
        /// Rows are added as clones of the template row until rowIndex exists. Asking for row 5 of
        /// a 3-row table appends rows 3, 4 and 5. TheTableRow must be set, so this works only for
        /// fields built inside a table.
        /// </summary>
        public TableRow PrepareRow(int rowIndex)
        {
            // Add extra rows if necessary
            while (rowIndex + 1 > TheTable.Elements<TableRow>().Count())
            {
                TableRow newRow = (TableRow)TheTableRow.CloneNode(true);
                TheTable.Append(newRow);
            }
            return TheTable.Elements<TableRow>().ElementAt(rowIndex);
        }

        private Text GetCellTextElement(int rowIndex)
        {
            // The first row keeps the text element prepared by PrepareForMerge. Every other row
            // must be found or rebuilt.
            if (rowIndex == TheFirstRowNumber)
            {
                // We already have the field text element - just return it
                return TheTextField;
            }
            TableRow theRow = PrepareRow(rowIndex);
            // This assumes each row has at least TheFirstColNumber + 1 cells; ElementAt throws
            // otherwise.
            TableCell theCell = theRow.Elements<TableCell>().ElementAt(TheFirstColNumber);
            Text fieldText = FindFieldInCell(theRow, theCell, rowIndex);
            if (fieldText != null)
            {
                return fieldText;
            }

            // If the field isn't in the cell then see if there is any text in the cell. That can be used for the field.
            if (theCell.Descendants<Text>().Count() > 0)
            {
                fieldText = theCell.Descendants<Text>().ElementAt(0);
                if (fieldText != null)
                {
                    return fieldText;
                }
            }

            // If there isn't a field or any text at all inside the cell then replace the cell with a copy of the first
            // cell we found the field in
            TableCell newCell = (TableCell)TheTableCell.CloneNode(true);
            theCell.Parent.ReplaceChild(newCell, theCell);
            fieldText = FindFieldInCell(theRow, newCell, rowIndex);
            if (fieldText != null)
            {
                return fieldText;
            }

            throw new Exception("Internal error - Unable to find field in cell");
        }

        private Text FindFieldInCell(TableRow theRow, TableCell theCell, int rowIndex)
        {
            // to address the issue of a table having multiple merge fields in its cells spread across multiple rows,
            // we need to instantiate a new mergefielditem for the right row, using the specific cell (cloned from the template / option table) of interest, rather than
            // a solitary tablecell instance

            MergeFieldItem matchField = null;

            // A new item is built per field because this class prepares only its own field. The
            // clones it keeps of row and cell are separate from the live theCell that it edits.
            foreach (FieldCode theSubcode in theCell.Descendants<FieldCode>())
            {
                MergeFieldItem candidate = new MergeFieldItem(
                       theSubcode,
                       null,
                       TheTable,
                       theRow,
                       theCell,
                       rowIndex,
                       TheFirstColNumber);
                // Fields are matched only by name, so the first field with this name in the cell
                // wins.
                if (candidate.FieldName == FieldName)
                {
                    matchField = candidate;
                    break;
                }
            }
            if (matchField == null)
            {
                foreach (SimpleField theSubSimplefield in theCell.Descendants<SimpleField>())
                {
                    MergeFieldItem candidate = new MergeFieldItem(
                       theSubSimplefield,
                       null,
                       TheTable,
                       theRow,
                       theCell,
                       rowIndex,
                       TheFirstColNumber);
                    if (candidate.FieldName == FieldName)
                    {
                        matchField = candidate;
                        break;
                    }
                }
            }
            if (matchField == null)
            {
                return null;
            }
            // Preparing the match strips its field markup in the live cell and returns the emptied
            // text element to receive the value.
            matchField.PrepareForMerge();
            return matchField.TheTextField;
        }

        /// <summary>
        /// Sets individual cell borders (left, right, top and bottom) for a single field within a table.
        /// </summary>
        /// <param name="rowIndex">Row from where border should be set</param>
        /// <param name="leftBorder">Left border to be set yes or no</param>
        /// <param name="rightBorder">Right border to be set yes or no</param>
        /// <param name="topBorder">Top border to be set yes or no</param>
        /// <param name="bottomBorder">Bottom border to be set yes or no</param>
        public void SetCellBorderForField(int rowIndex, bool leftBorder, bool rightBorder, bool topBorder, bool bottomBorder)
        {
            TableRow tableRow = PrepareRow(rowIndex);
            // This assumes the cell already has TableCellProperties. SetCellBorder reads it
            // without creating one.
            TableCell tableCell = tableRow.Elements<TableCell>().ElementAt(TheFirstColNumber);

            EnumValue<BorderValues> topValue = null;
            if (topBorder)
            {
                // Single draws a line. Nil removes the border on that side, so the cell does not
                // inherit the table's border there.
                topValue = new EnumValue<BorderValues>(BorderValues.Single);
            }
            else
            {
                topValue = new EnumValue<BorderValues>(BorderValues.Nil);
            }

            EnumValue<BorderValues> bottomValue = null;
            if (bottomBorder)
            {
                bottomValue = new EnumValue<BorderValues>(BorderValues.Single);
            }
            else
            {
                bottomValue = new EnumValue<BorderValues>(BorderValues.Nil);
            }

            EnumValue<BorderValues> leftValue = null;
            if (leftBorder)
            {
                leftValue = new EnumValue<BorderValues>(BorderValues.Single);
            }
            else
            {
                leftValue = new EnumValue<BorderValues>(BorderValues.Nil);
            }

            EnumValue<BorderValues> rightValue = null;
            if (rightBorder)
            {
                rightValue = new EnumValue<BorderValues>(BorderValues.Single);
            }
            else
            {
                rightValue = new EnumValue<BorderValues>(BorderValues.Nil);
            }

            SetCellBorder(tableCell, topValue, bottomValue, leftValue, rightValue);
        }

        /// <summary>
        /// Each border element is reused if present or appended if not, so repeated calls only
        /// overwrite values. setLeft and setRight let row borders leave inner vertical edges as
        /// they are.
        /// </summary>
        private void SetCellBorder(TableCell theCell, EnumValue<BorderValues> topValue, EnumValue<BorderValues> bottomValue, EnumValue<BorderValues> leftValue, EnumValue<BorderValues> rightValue, bool setLeft = true, bool setRight = true)
        {
            TableCellBorders cellBorders = null;
            // TableCellProperties must not be null here, or this line throws.
            if (theCell.TableCellProperties.Elements<TableCellBorders>().Count() != 0)
            {
                cellBorders = theCell.TableCellProperties.Elements<TableCellBorders>().First();
            }
            else
            {
                cellBorders = new TableCellBorders();
                theCell.TableCellProperties.Append(cellBorders);
            }

            TopBorder theTopBorder = null;
            if (cellBorders.Elements<TopBorder>().Count() != 0)
            {
                theTopBorder = cellBorders.Elements<TopBorder>().First();
            }
            else
            {
                theTopBorder = new TopBorder();
                cellBorders.Append(theTopBorder);
            }
            theTopBorder.Val = topValue;

            BottomBorder theBottomBorder = null;
            if (cellBorders.Elements<BottomBorder>().Count() != 0)
            {
                theBottomBorder = cellBorders.Elements<BottomBorder>().First();
            }
            else
            {
                theBottomBorder = new BottomBorder();
                cellBorders.Append(theBottomBorder);
            }
            theBottomBorder.Val = bottomValue;

            if (setLeft)
            {
                LeftBorder theLeftBorder = null;
                if (cellBorders.Elements<LeftBorder>().Count() != 0)
                {
                    theLeftBorder = cellBorders.Elements<LeftBorder>().First();
                }
                else
                {
                    theLeftBorder = new LeftBorder();
                    cellBorders.Append(theLeftBorder);
                }
                theLeftBorder.Val = leftValue;
            }

            if (setRight)
            {
                RightBorder theRightBorder = null;
                if (cellBorders.Elements<RightBorder>().Count() != 0)
                {
                    theRightBorder = cellBorders.Elements<RightBorder>().First();
                }
                else
                {
                    theRightBorder = new RightBorder();
                    cellBorders.Append(theRightBorder);
                }
                theRightBorder.Val = rightValue;
            }
        }

        public void SetCellShading(int rowIndex)
        {
            // The row and column indices only mean something inside a table.
            if (TheTable == null)
            {
                throw new Exception("Unable to set the border of a row. The referenced field is not part of a table." +
                    "\nFieldName = " + FieldName);
            }
            TableRow tableRow = PrepareRow(rowIndex);
            IEnumerable<TableCell> theTableCells = tableRow.Elements<TableCell>();
            TableCell tableCell = theTableCells.ElementAt(TheFirstColNumber);

            SetCellShading(tableCell);
        }

        public void SetCellShading(TableCell theCell)
        {
            // Properties are created on demand here, unlike the border code.
            if (theCell.TableCellProperties == null)
            {
                theCell.TableCellProperties = new TableCellProperties();
            }

            Shading cellShading = null;
            if (theCell.TableCellProperties.Elements<Shading>().Count() > 0)
            {
                cellShading = theCell.TableCellProperties.Elements<Shading>().First();
            }
            else
            {
                cellShading = new Shading();
                theCell.TableCellProperties.Append(cellShading);
            }

            // This gives a clear pattern with a light grey fill. The theme fill and shade keep the
            // same look in viewers that use theme colours.
            cellShading.Val = new EnumValue<ShadingPatternValues>(ShadingPatternValues.Clear);
            cellShading.Color = new StringValue("auto");
            cellShading.Fill = new StringValue("D9D9D9");
            cellShading.ThemeFill = new EnumValue<ThemeColorValues>(ThemeColorValues.Background1);
            cellShading.ThemeFillShade = new StringValue("D9");
        }

        public void SetRowShading(int rowIndex)
        {
            TableRow tableRow = PrepareRow(rowIndex);
            IEnumerable<TableCell> theTableCells = tableRow.Elements<TableCell>();
            foreach (TableCell tableCell in theTableCells)
            {
                SetCellShading(tableCell);
            }
        }

        public void SetFieldValue(string theValue)
        {
            // A field in a table needs a row, because its text element differs per row. The other
            // overload handles that case.
            if (TheTable != null)
            {
                throw new Exception("MergeField is in a table and a row number is required");
            }

            TheTextField.Text = theValue;
            // The value is set first and then split on Environment.NewLine into Text and Break
            // elements.
            UpdateTextElementWithLineBreaks(TheTextField);
        }

        public void SetFieldValue(string theValue, int rowIndex, bool insertPageBreakBefore = false)
        {
            if (TheTable == null)
            {
                throw new Exception("MergeField is not in a table");
            }

            // For fields inside a table we (optionally) add new rows (if the rowIndex is beyond the count of current rows) and then
            // set the value of the first cell in the row. If the first cell has a merge field in it then we use the first merge field
            // remaining in the cell. If there isn't a merge field in the cell then we just set the value of all the text elements in the
            // cell to the supplied value
            Text cellTextElement = GetCellTextElement(rowIndex);
            if (cellTextElement != null)
            {
                cellTextElement.Text = theValue;
                UpdateTextElementWithLineBreaks(cellTextElement);
            }
            // The page break is always put on the first paragraph of the row's first cell,
            // whatever column holds the field.
            if (insertPageBreakBefore)
            {
                TableRow theRow = TheTable.Elements<TableRow>().ElementAt(rowIndex);
                if (theRow != null)
                {
                    TableCell theCell = theRow.Elements<TableCell>().ElementAt(0);
                    if (theCell != null)
                    {
                        // ElementAt throws if the cell has no paragraph, so the null checks here
                        // only guard against null entries.
                        Paragraph paragraph = theCell.Elements<Paragraph>().ElementAt(0);
                        if (paragraph != null)
                        {
                            if (paragraph.ParagraphProperties == null)
                            {
                                paragraph.ParagraphProperties = new ParagraphProperties();
                            }
                            paragraph.ParagraphProperties.PageBreakBefore = new PageBreakBefore();
                        }
                    }
                }
            }
        }

        public void SetTextBoldAttribute(bool bold, int rowIndex = -1)
        {
            // Set the textbold property for text element
            Text theTextElement = null;
            // A negative row means the field outside a table, or the first instance. A row index
            // of zero or more goes through GetCellTextElement, which may add rows.
            if (rowIndex < 0)
            {
                theTextElement = TheTextField;
            }
            else
            {
                theTextElement = GetCellTextElement(rowIndex);
            }
            if (theTextElement == null)
            {
                return;
            }
            RunProperties runProperties = GetRunPropertiesForTextElement(theTextElement);
            if (runProperties == null)
            {
                return;
            }
            if (bold)
            {
                // Add the bold element if it doesn't exist already
                if (runProperties.Descendants<Bold>().Count() == 0)
                {
                    runProperties.Append(new Bold());
                }
            }
            else
            {
                // Remove the bold element if it exists
                if (runProperties.Descendants<Bold>().Count() != 0)
                {
                    runProperties.Descendants<Bold>().First().Remove();
                }
            }
        }

        public void SetTextItalicsAttribute(bool italics, int rowIndex = -1)
        {
            // Set the italic property for text element
            Text theTextElement = null;
            if (rowIndex < 0)
            {
                theTextElement = TheTextField;
            }
            else
            {
                theTextElement = GetCellTextElement(rowIndex);
            }
            if (theTextElement == null)
            {
                return;
            }
            RunProperties runProperties = GetRunPropertiesForTextElement(theTextElement);
            if (runProperties == null)
            {
                return;
            }
            if (italics)
            {
                // Add the italic element if it doesn't exist already
                if (runProperties.Descendants<Italic>().Count() == 0)
                {
                    runProperties.Append(new Italic());
                }
            }
            else
            {
                // Remove the italic element if it exists
                if (runProperties.Descendants<Italic>().Count() != 0)
                {
                    runProperties.Descendants<Italic>().First().Remove();
                }
            }
        }

        public void SetTextStrikeThruAttribute(bool strikeThru, int rowIndex = -1)
        {
            // Set the strikethru property for text element
            Text theTextElement = null;
            if (rowIndex < 0)
            {
                theTextElement = TheTextField;
            }
            else
            {
                theTextElement = GetCellTextElement(rowIndex);
            }
            if (theTextElement == null)
            {
                return;
            }
            RunProperties runProperties = GetRunPropertiesForTextElement(theTextElement);
            if (runProperties == null)
            {
                return;
            }
            if (strikeThru)
            {
                if (runProperties.Descendants<Strike>().Count() == 0)
                {
                    runProperties.Append(new Strike());
                }
            }
            else
            {
                if (runProperties.Descendants<Strike>().Count() != 0)
                {
                    runProperties.Descendants<Strike>().First().Remove();
                }
            }
        }

        public void SetTextUnderlineAttribute(bool underLine, int rowIndex = -1)
        {
            // Set the underline property for text element
            Text theTextElement = null;
            if (rowIndex < 0)
            {
                theTextElement = TheTextField;
            }
            else
            {
                theTextElement = GetCellTextElement(rowIndex);
            }
            if (theTextElement == null)
            {
                return;
            }
            RunProperties runProperties = GetRunPropertiesForTextElement(theTextElement);
            if (runProperties == null)
            {
                return;
            }
            if (underLine)
            {
                if (runProperties.Descendants<Underline>().Count() == 0)
                {
                    // An existing Underline has its Val forced to Single so any other style is
                    // replaced.
                    runProperties.Append(new Underline() { Val = new EnumValue<UnderlineValues>(UnderlineValues.Single) });
                }
                else
                {
                    runProperties.Descendants<Underline>().First().Val = new EnumValue<UnderlineValues>(UnderlineValues.Single);
                }
            }
            else
            {
                if (runProperties.Descendants<Underline>().Count() != 0)
                {
                    runProperties.Descendants<Underline>().First().Remove();
                }
            }
        }

        public void SetTextJustification(TextJustification textJust, int rowIndex = -1)
        {
            // Set the justification property for text element
            Text theTextElement = null;
            if (rowIndex < 0)
            {
                theTextElement = TheTextField;
            } else {
                theTextElement = GetCellTextElement(rowIndex);
            }
            if (theTextElement == null)
            {
                return;
            }
            ParagraphProperties paragraphProperties = GetParagraphPropertiesForTextElement(theTextElement);
            if (paragraphProperties == null)
            {
                return;
            }
            // A Justification is added first when missing, so the switch below always has one to
            // set.
            if (paragraphProperties.Descendants<Justification>().Count() == 0)
            {
                Justification textJustification = new Justification();
                paragraphProperties.Append(textJustification);
            }
            Justification theJustification = paragraphProperties.Descendants<Justification>().First();
            switch (textJust)
            {
                case TextJustification.Left:
                    theJustification.Val = JustificationValues.Left;
                    return;
                case TextJustification.Right:
                    theJustification.Val = JustificationValues.Right;
                    return;
                case TextJustification.Center:
                    theJustification.Val = JustificationValues.Center;
                    return;
            }
        }

        private RunProperties GetRunPropertiesForTextElement(Text theText)
        {
            // If there isn't a run element then return null
            if (theText.Parent == null || theText.Parent as Run == null)
            {
                return null;
            }
            // Check for the existence of a runproperties elements - assume that the runproperties element will be the first child
            // element of the run element if there is one
            Run runElement = (Run)(theText.Parent);
            // Descendants also finds properties nested deeper in the run; the first one found is
            // used.
            if (runElement.Descendants<RunProperties>().Count() > 0)
            {
                return runElement.Descendants<RunProperties>().First();
            }

            // Create a new runproperties element
            RunProperties newRunProperties = new RunProperties();
            // New properties are put at index 0 because rPr must be the first child of a run.
            runElement.InsertAt(newRunProperties, 0);
            return newRunProperties;
        }

        /// <summary>
        /// Nothing in this file calls this method.
        /// </summary>
        private ParagraphMarkRunProperties GetParagraphMarkRunPropertiesForTextElement(Text theText)
        {
            ParagraphProperties paragraphProperties = GetParagraphPropertiesForTextElement(theText);
            if (paragraphProperties == null)
            {
                return null;
            }
            ParagraphMarkRunProperties paragraphMarkRunProperties = null;
            if (paragraphProperties.Descendants<ParagraphMarkRunProperties>().Count() == 0)
            {
                paragraphMarkRunProperties = new ParagraphMarkRunProperties();
                paragraphProperties.Append(paragraphMarkRunProperties);
            }
            else
            {
                paragraphMarkRunProperties = paragraphProperties.Descendants<ParagraphMarkRunProperties>().First();
            }
            return paragraphMarkRunProperties;
        }

        private ParagraphProperties GetParagraphPropertiesForTextElement(Text theText)
        {
            // If there isn't a text element then return null
            if (theText == null)
            {
                return null;
            }
            // If there isn't a paragraph then return null
            if (theText.Parent == null || theText.Parent as Run == null)
            {
                return null;
            }
            Run runElement = (Run)(theText.Parent);
            // Runs inside hyperlinks or other containers give null, so justification is skipped
            // for them.
            if (runElement.Parent == null || runElement.Parent as Paragraph == null)
            {
                return null;
            }
            Paragraph paragraphElement = (Paragraph)(runElement.Parent);

            // Check for the existence of a paragraphProperties elements - assume that the paragraphProperties element will be the first child
            // element of the run element if there is one
            ParagraphProperties paragraphProperties = null;
            if (paragraphElement.Descendants<ParagraphProperties>().Count() == 0)
            {
                paragraphProperties = new ParagraphProperties();
                // pPr must be the first child of a paragraph, so it is inserted at index 0.
                paragraphElement.InsertAt(paragraphProperties, 0);
            }
            else
            {
                paragraphProperties = paragraphElement.Descendants<ParagraphProperties>().First();
            }

            return paragraphProperties;
        }

        private void UpdateTextElementWithLineBreaks(Text textElement)
        {
            if (textElement.Text == null)
            {
                return;
            }

            // Only Environment.NewLine is split on, which is "\r\n" on Windows. A bare "\n" stays
            // inside the text.
            string[] lineSeparator = { System.Environment.NewLine };
            string[] splitStrings = textElement.Text.Split(lineSeparator, StringSplitOptions.None);

            bool firstString = true;
            foreach (string theString in splitStrings)
            {
                if (firstString)
                {
                    textElement.Text = theString;
                    firstString = false;
                }
                else
                {
                    // The new lines are appended to the end of the run. If the run already holds
                    // other children after the text, the new lines land after them.
                    textElement.Parent.Append(new Break());
                    Text textField = new Text(theString);
                    textElement.Parent.Append(textField);
                }
            }
        }

        /// <summary>
        /// Sets borders of a specified table row.
        /// </summary>
        /// <param name="rowIndex">Row to have borders set</param>
        /// <param name="leftBorder">Specifies whether left border should be set for a row</param>
        /// <param name="rightBorder">Specifies whether right border should be set for a row</param>
        /// <param name="topBorder">Specifies whether top border should be set for a row</param>
        /// <param name="bottomBorder">Specifies whether bottom border should be set for a row</param>
        public void SetRowBorder(int rowIndex, bool leftBorder, bool rightBorder, bool topBorder, bool bottomBorder)
        {
            if (TheTable == null)
            {
                throw new Exception("Unable to set the border of a row. The referenced field is not part of a table." +
                    "\nFieldName = " + FieldName);
            }
            TableRow tableRow = PrepareRow(rowIndex);


            EnumValue<BorderValues> topValue = null;
            if (topBorder)
            {
                topValue = new EnumValue<BorderValues>(BorderValues.Single);
            }
            else
            {
                topValue = new EnumValue<BorderValues>(BorderValues.Nil);
            }

            EnumValue<BorderValues> bottomValue = null;
            if (bottomBorder)
            {
                bottomValue = new EnumValue<BorderValues>(BorderValues.Single);
            }
            else
            {
                bottomValue = new EnumValue<BorderValues>(BorderValues.Nil);
            }

            EnumValue<BorderValues> leftValue = null;
            if (leftBorder)
            {
                leftValue = new EnumValue<BorderValues>(BorderValues.Single);
            }
            else
            {
                leftValue = new EnumValue<BorderValues>(BorderValues.Nil);
            }

            EnumValue<BorderValues> rightValue = null;
            if (rightBorder)
            {
                rightValue = new EnumValue<BorderValues>(BorderValues.Single);
            }
            else
            {
                rightValue = new EnumValue<BorderValues>(BorderValues.Nil);
            }

            // Only the first cell gets a left border and only the last gets a right one. Inner
            // vertical edges keep their existing setting.
            int numCells = tableRow.Elements<TableCell>().Count();
            int cellIndex = 0;
            foreach (TableCell theCell in tableRow.Elements<TableCell>())
            {
                bool setLeft = false;
                bool setRight = false;

                if (cellIndex == 0)
                {
                    setLeft = true;
                }
                if (cellIndex == numCells - 1)
                {
                    setRight = true;
                }
                SetCellBorder(theCell, topValue, bottomValue, leftValue, rightValue, setLeft, setRight);
                cellIndex++;
            }
        }

        public void MergeCells(int rowIndex, MergeFieldItem lastField)
        {
            if (TheTable == null)
            {
                throw new Exception("You are trying to merge cells for a field and the field is not part of a table." +
                    "\nFieldName = " + FieldName);
            }
            TableRow tableRow = PrepareRow(rowIndex);
            if (tableRow.Elements<TableCell>().Count() < TheFirstColNumber + 1)
            {
                throw new Exception("The cell you are trying to merge doesn't exist in the row of the table." +
                    "\nFirst FieldName = " + FieldName +
                    ", Last FieldName = " + lastField.FieldName);
            }
            TableCell firstCell = tableRow.Elements<TableCell>().ElementAt(TheFirstColNumber);

            // The merge ends at lastField's column, capped at the row's last cell.
            int lastColNumber = tableRow.Elements<TableCell>().Count() - 1;
            if (lastField.TheFirstColNumber < lastColNumber)
            {
                lastColNumber = lastField.TheFirstColNumber;
            }

            if (lastColNumber < TheFirstColNumber)
            {
                throw new Exception("You are trying to merge cells but the index of the last cell in the merge " +
                    "is less than the index of the first cell of the merge." +
                    "\nFirst FieldName = " + FieldName +
                    ", Last FieldName = " + lastField.FieldName);
            }
            int mergedWidth = 0;
            TableCellWidth tableCellWidth = null;

            // Cells are walked from right to left so removing a cell does not shift the index of
            // cells not yet visited.
            for (int colIndex = lastColNumber; colIndex >= TheFirstColNumber; colIndex--)
            {
                TableCell theCell = tableRow.Elements<TableCell>().ElementAt(colIndex);
                // Every merged cell must have a TableCellWidth, or First throws. Widths that
                // cannot be parsed count as zero.
                tableCellWidth = theCell.TableCellProperties.Elements<TableCellWidth>().First();
                int colWidth = 0;
                int.TryParse((string)tableCellWidth.Width, out colWidth);
                mergedWidth += colWidth;
                if (colIndex != TheFirstColNumber)
                {
                    // Remove the cell
                    theCell.RemoveAllChildren();
                    theCell.Remove();
                }
            }
            // After the loop tableCellWidth belongs to the first cell, so the summed width is
            // written there. Example: 2000 + 3000 gives 5000.
            tableCellWidth.Width = mergedWidth.ToString();

            // GridSpan uses lastField's column without the cap. If the last field lies past the
            // row end, the span is larger than the number of cells merged. The span is set in the
            // existing TableCellProperties, as WordFieldItem.MergeCells does.
            firstCell.TableCellProperties.GridSpan = new GridSpan() {Val = lastField.TheFirstColNumber - TheFirstColNumber + 1};
        }
    }
}
