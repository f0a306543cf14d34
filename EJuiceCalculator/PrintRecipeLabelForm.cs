/*
 * Lets the user print one recipe label onto a sheet of labels, choosing the sheet template, the
 * font and colour, and which of three lines carries the recipe name, the PG/VG and nicotine text,
 * today's date and the last-made date. Saved choices are read from LabelSheetDefinitions when the
 * form is built and written back through SaveData when it closes. Every change that affects the
 * label invalidates pictureBoxDemo, whose Paint handler rebuilds the label through BuildTheLabel
 * and draws it. Printing and preview build the same label, place it in the chosen row and column
 * cell, and fill every other cell with an empty LabelDraw.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
    public partial class PrintRecipeLabelForm : MyFormClass
    {
        /// <summary>
        /// Brush colour for label text; replaced by the font dialog's colour in
        /// PerformInitializations and after each accepted font dialog.
        /// </summary>
        private Color FontColor = Color.Black;
        /// <summary>
        /// Template currently chosen in comboBoxPaper; null until a selection is made, and the
        /// preview shows a prompt instead of a label while it is null. Its TotalRows and
        /// TotalColumns bound the row/column pickers and the printing loops.
        /// </summary>
        private PrintLabelEntry SelectedEntry;
        /// <summary>
        /// Source of the name, PG and VG percentages, nicotine level and optional last-made date
        /// printed on the label.
        /// </summary>
        private Recipe SelectedRecipe;
        private Font SelectedFont;
        /// <summary>
        /// Supplies the date format used by DateToString and is passed on to LabelLayoutForm.
        /// </summary>
        private DefaultOptions OurDefaultOptions;
        /// <summary>
        /// Holds both the list of label sheet templates and the last-used print settings; loaded in
        /// PerformInitializations, changed as the user picks, and persisted with SaveData on
        /// closing.
        /// </summary>
        private LabelSheetDefinitions SheetDefinitions;

        // While this list is not empty, LinesChangedEvent ignores radio button changes.
        // It is filled while the handler itself changes a radio button, so that the
        // change is not acted on a second time.
        private System.Collections.Generic.List<Boolean>
                 ignoreLinesChangedEvent = new System.Collections.Generic.List<Boolean>();

        /// <summary>
        /// The two arguments are stored before InitializeComponent, and PerformInitializations runs
        /// after it because it reads and sets the controls that InitializeComponent creates.
        /// </summary>
        public PrintRecipeLabelForm(Recipe theRecipe,
            DefaultOptions ourDefaultOptions)
        {
            OurDefaultOptions = ourDefaultOptions;
            SelectedRecipe = theRecipe;

            InitializeComponent();

            PerformInitializations();
        }

        private void PerformInitializations()
        {
            // Must come first: every later step reads the saved settings or the template list from
            // this object.
            SheetDefinitions = LabelSheetDefinitions.LoadDefaults();
            // Centres the bottom buttons for the initial size; the handler uses neither argument,
            // so passing null is acceptable.
            PrintRecipeLabelForm_SizeChanged(this, null);

            // A saved font is restored only when it has a name and a positive size; otherwise the
            // dialog keeps the Arial 10 font set in InitializeComponent.
            if (SheetDefinitions.LabelPrintLastFontName != null &&
                SheetDefinitions.LabelPrintLastFontName != "" &&
                SheetDefinitions.LabelPrintLastFontSize > 0) 
                {
                    Font tempFont = new Font(SheetDefinitions.LabelPrintLastFontName,
                        SheetDefinitions.LabelPrintLastFontSize);
                        
                    if (tempFont != null)
                        {
                            fontDialog1.Font = tempFont;
                        }
                }
            // A colour never saved loads as Color.Empty (invisible text); the dialog's own colour stays then.
            if (!SheetDefinitions.LabelPrintLastColor.IsEmpty)
                fontDialog1.Color = SheetDefinitions.LabelPrintLastColor;
            // SelectedFont and FontColor start out equal to the dialog's values, so the preview
            // and the font text box match what the dialog will show when opened.
            SelectedFont = fontDialog1.Font;
            FontColor = fontDialog1.Color;
            textBoxFontName.Text = FontToString();

            // Fills the combo box without selecting anything; the selection is made below so that
            // comboBoxPaper_SelectedIndexChanged sets SelectedEntry and the row/column limits.
            LoadComboBox(null);

            // Looks up the last-used template by name; FirstOrDefault gives null when no entry has
            // that name.
            PrintLabelEntry
                entryFound = SheetDefinitions.AllLabelSheetNames.Where
                (theRecord => theRecord.LabelName ==
                              SheetDefinitions.LabelPrintLastLabelType).
                FirstOrDefault();

            if (entryFound != null)
            {
                comboBoxPaper.SelectedItem = entryFound;
            }
            else
            {
                // Falls back to the first template; with an empty list nothing is selected and
                // SelectedEntry stays null.
                if (comboBoxPaper.Items.Count > 0)
                    comboBoxPaper.SelectedIndex = 0;
            }

            // Checking a radio button here runs LinesChangedEvent, which keeps the two dates
            // exclusive. Because the last-made date is restored after the date, it keeps its line
            // if both were saved with one, and the date becomes None.
            if (SheetDefinitions.LabelPrintDate == 
                LabelSheetDefinitions.LabelPrintLineNumber.Line1)
            {
                radioButtonDateLine1.Checked = true;
            }
            else if (SheetDefinitions.LabelPrintDate == 
                LabelSheetDefinitions.LabelPrintLineNumber.Line2)
            {
                radioButtonDateLine2.Checked = true;
            }
            else if (SheetDefinitions.LabelPrintDate == 
                LabelSheetDefinitions.LabelPrintLineNumber.Line3)
            {
                radioButtonDateLine3.Checked = true;
            }
            else
            {
                radioButtonDateNone.Checked = true;
            }

            if (SheetDefinitions.LabelPrintLDate ==
                LabelSheetDefinitions.LabelPrintLineNumber.Line1)
            {
                radioButtonLDateLine1.Checked = true;
            }
            else if (SheetDefinitions.LabelPrintLDate ==
                LabelSheetDefinitions.LabelPrintLineNumber.Line2)
            {
                radioButtonLDateLine2.Checked = true;
            }
            else if (SheetDefinitions.LabelPrintLDate ==
                LabelSheetDefinitions.LabelPrintLineNumber.Line3)
            {
                radioButtonLDateLine3.Checked = true;
            }
            else
            {
                radioButtonLDateNone.Checked = true;
            }


            // The PG/VG and name groups have no rule linking them to other groups, so their
            // restore order does not matter.
            if (SheetDefinitions.LabelPrintPGVGNic == 
                LabelSheetDefinitions.LabelPrintLineNumber.Line1)
            {
                radioButtonPGVGLine1.Checked = true;
            }
            else if (SheetDefinitions.LabelPrintPGVGNic == 
                LabelSheetDefinitions.LabelPrintLineNumber.Line2)
            {
                radioButtonPGVGLine2.Checked = true;
            }
            else if (SheetDefinitions.LabelPrintPGVGNic == 
                LabelSheetDefinitions.LabelPrintLineNumber.Line3)
            {
                radioButtonPGVGLine3.Checked = true;
            }
            else
            {
                radioButton1PGVGNone.Checked = true;
            }

            if (SheetDefinitions.LabelPrintRecipeName == 
                LabelSheetDefinitions.LabelPrintLineNumber.Line1)
            {
                radioButtonNameLine1.Checked = true;
            }
            else if (SheetDefinitions.LabelPrintRecipeName == 
                LabelSheetDefinitions.LabelPrintLineNumber.Line2)
            {
                radioButtonNameLine2.Checked = true;
            }
            else if (SheetDefinitions.LabelPrintRecipeName == 
                LabelSheetDefinitions.LabelPrintLineNumber.Line3)
            {
                radioButtonNameLine3.Checked = true;
            }
            else
            {
                radioButtonNameNone.Checked = true;
            }

            // Setting Checked runs checkBoxCenterText_CheckedChanged when the value changes, which
            // only repaints the preview.
            checkBoxCenterText.Checked = SheetDefinitions.LabelPrintCenterText;
        }

        /// <summary>
        /// Clears the existing items and loads every entry, then selects the given entry when
        /// one is passed.
        /// </summary>
        private void LoadComboBox(PrintLabelEntry selectItem)
        {
            //	Here we load up the document types combobox
            comboBoxPaper.Items.Clear();
            // The items are the PrintLabelEntry objects themselves, so SelectedItem can be cast
            // back to PrintLabelEntry; the shown text comes from each entry's ToString.
            foreach (PrintLabelEntry thePrintLabelEntry in SheetDefinitions.AllLabelSheetNames)
            {
                comboBoxPaper.Items.Add(thePrintLabelEntry);
            }

            // With null, no item is selected after Clear, so a caller that needs a selection must
            // make it itself, as PerformInitializations does.
            if (selectItem != null)
            {
                comboBoxPaper.SelectedItem = selectItem;
            }
        }

        private string FontToString()
        {
            // For Arial at 10 points this gives "Font=Arial; Size=10".
            return "Font=" + SelectedFont.Name + 
                "; Size=" + SelectedFont.Size.ToString();
        }

        private void GetFontInfo()
        {
            // Lets the user pick a colour in the same dialog; the colour is kept apart from the
            // font in FontColor.
            fontDialog1.ShowColor = true;

            // Any result but Cancel counts as acceptance. The new font, colour and text are
            // applied, the preview is redrawn, and the choice is written into SheetDefinitions so
            // that SaveData keeps it for the next opening.
            if (fontDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                SelectedFont = fontDialog1.Font;
                FontColor = fontDialog1.Color;
                textBoxFontName.Text = FontToString();
                pictureBoxDemo.Invalidate();
                SheetDefinitions.LabelPrintLastFontName = fontDialog1.Font.Name;
                SheetDefinitions.LabelPrintLastFontSize = fontDialog1.Font.Size;
                SheetDefinitions.LabelPrintLastColor = fontDialog1.Color;
            }
        }

        /// <summary>
        /// Draws the preview: the background is cleared to the form colour, then either a one-line
        /// prompt across the whole picture box or the built label on a white rectangle is drawn.
        /// </summary>
        private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Only the demo picture box is drawn; any other sender is ignored.
            if (sender != pictureBoxDemo)
            {
                return;
            }

            e.Graphics.Clear(this.BackColor);
            SolidBrush brush1 = new SolidBrush(FontColor);

            // Without a template there is no label size and without a font nothing to draw the
            // text with, so a fixed Arial 10 prompt is drawn instead.
            if (SelectedEntry == null || SelectedFont == null)
            {
                LabelDraw emptyLabel = new LabelDraw();
                emptyLabel.AddTextLine("Paper and font must be selected");
                RectangleF panel = new RectangleF
                    (0, 0, pictureBoxDemo.Width, pictureBoxDemo.Height);
                emptyLabel.DrawLabel(e.Graphics, new Font("Arial", 10), 
                    brush1, panel);
                return;
            }

            LabelDraw theLabel = BuildTheLabel();
            
            // LabelWidth and LabelHeight are used directly as units of the preview Graphics with
            // no scaling, so a template larger than the picture box is cut off at its edges.
            RectangleF panel1 = new RectangleF
                    (0, 0, (float)SelectedEntry.LabelWidth, (float)SelectedEntry.LabelHeight);

            SolidBrush brush2 = new SolidBrush(Color.White);
            e.Graphics.FillRectangle(brush2, panel1);

            theLabel.DrawLabel(e.Graphics,SelectedFont, brush1, panel1);
        }

        /// <summary>
        /// Joins items placed on the same line with a single space. Example: "" plus "Mango" gives
        /// "Mango"; adding "Pg/Vg = 30/70  3.0mg" then gives "Mango Pg/Vg = 30/70  3.0mg".
        /// </summary>
        private string AddTextToLine(string theLine, string theText)
        {
            if (theLine == "")
            {
                theLine = theLine + theText;
            }
            else
            {
                theLine = theLine + " " + theText;
            }

            return theLine;
        }

        /// <summary>
        /// Formats a date in the pattern chosen in the options; in .NET custom formats each '/'
        /// becomes the current culture's date separator. A format not listed falls back to the
        /// culture's default date-and-time text for that date at midnight.
        /// </summary>
        private string DateToString(DateTime dateValue)
        {
            string returnValue = dateValue.Date.ToString();

            switch (OurDefaultOptions.PrintDateFormat)
            {
                case DefaultOptions.PrintDateFormats.DDMMYY:
                    returnValue = dateValue.ToString("dd/MM/yy");
                    break;
                case DefaultOptions.PrintDateFormats.DDMMYYYY:
                    returnValue = dateValue.ToString("dd/MM/yyyy");
                    break;
                case DefaultOptions.PrintDateFormats.MMDDYY:
                    returnValue = dateValue.ToString("MM/dd/yy");
                    break;
                case DefaultOptions.PrintDateFormats.MMDDYYYY:
                    returnValue = dateValue.ToString("MM/dd/yyyy");
                    break;
                case DefaultOptions.PrintDateFormats.YYMMDD:
                    returnValue = dateValue.ToString("yy/MM/dd");
                    break;
                case DefaultOptions.PrintDateFormats.YYYYMMDD:
                    returnValue = dateValue.ToString("yyyy/MM/dd");
                    break;
                default:
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Assembles the three text lines from the checked radio buttons. Items are added in a
        /// fixed order (name, PG/VG and nicotine, today's date, last-made date), so items sharing a
        /// line appear in that order. A None choice adds nothing, and an empty line is still added,
        /// which keeps every line in its position.
        /// </summary>
        private LabelDraw BuildTheLabel()
        {
            LabelDraw theLabel = new LabelDraw();
            string line1 = "";
            string line2 = "";
            string line3 = "";

            if (radioButtonNameLine1.Checked)
            {
                line1 = AddTextToLine(line1, SelectedRecipe.Name);
            }
            else if (radioButtonNameLine2.Checked)
            {
                line2 = AddTextToLine(line2, SelectedRecipe.Name);
            }
            else if (radioButtonNameLine3.Checked)
            {
                line3 = AddTextToLine(line3, SelectedRecipe.Name);
            }

            // Example: PG 0.3 and VG 0.7 of the recipe with nicotine 3 give "Pg/Vg = 30/70
            // 3.0mg"; the percentages are rounded to whole numbers and the nicotine level to one
            // decimal.
            string addData = "Pg/Vg = " + (SelectedRecipe.PGEntry.RecipeTotalPercentageInRecipe * 100).ToString("0") + "/"
                + (SelectedRecipe.VGEntry.RecipeTotalPercentageInRecipe * 100).ToString("0") + "  " + 
                SelectedRecipe.DefaultNicotineLevel.ToString("0.0") + "mg";

            if (radioButtonPGVGLine1.Checked)
            {
                line1 = AddTextToLine(line1, addData);
            }
            else if (radioButtonPGVGLine2.Checked)
            {
                line2 = AddTextToLine(line2, addData);
            }
            else if (radioButtonPGVGLine3.Checked)
            {
                line3 = AddTextToLine(line3, addData);
            }

            // Today's date is read each time the label is built, so preview and print show the
            // date of the moment they were made.
            string dateString = DateToString(DateTime.Now);

            if (radioButtonDateLine1.Checked)
            {
                line1 = AddTextToLine(line1, dateString);
            }
            else if (radioButtonDateLine2.Checked)
            {
                line2 = AddTextToLine(line2, dateString);
            }
            else if (radioButtonDateLine3.Checked)
            {
                line3 = AddTextToLine(line3, dateString);
            }

            // Without a last-made date nothing is added, even when a line is chosen for it.
            if (SelectedRecipe.LastMadeDate.HasValue == true)
            {
                dateString = DateToString(SelectedRecipe.LastMadeDate.Value);

                if (radioButtonLDateLine1.Checked)
                {
                    line1 = AddTextToLine(line1, dateString);
                }
                else if (radioButtonLDateLine2.Checked)
                {
                    line2 = AddTextToLine(line2, dateString);
                }
                else if (radioButtonLDateLine3.Checked)
                {
                    line3 = AddTextToLine(line3, dateString);
                }
            }

            theLabel.AddTextLine(line1);
            theLabel.AddTextLine(line2);
            theLabel.AddTextLine(line3);

            // Alignment is set only when centring is wanted; otherwise LabelDraw's own default
            // applies.
            if (checkBoxCenterText.Checked)
            {
                theLabel.SetTextAlignment(true);
            }

            return theLabel;
        }

        private void checkBoxCenterText_CheckedChanged(object sender, EventArgs e)
        {
            pictureBoxDemo.Invalidate();
        }

        private void buttonChange_Click(object sender, EventArgs e)
        {
            GetFontInfo();
        }

        /// <summary>
        /// Keeps SelectedEntry and the row/column pickers in line with the chosen template. A
        /// negative index means no selection, which disables the pickers and returns early, leaving
        /// SelectedEntry as it was.
        /// </summary>
        private void comboBoxPaper_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxPaper.SelectedIndex < 0)
            {
                groupBoxRowColumn.Enabled = false;
                return;
            }

            groupBoxRowColumn.Enabled = true;

            SelectedEntry = (PrintLabelEntry)comboBoxPaper.SelectedItem;
            // The current value is lowered before the maximum is set, so it never exceeds the new
            // limit. Example: row 8 on a 10-row sheet becomes row 5 after switching to a 5-row
            // sheet.
            if (numericUpDownRow.Value > SelectedEntry.TotalRows)
            {
                numericUpDownRow.Value = SelectedEntry.TotalRows;
            }

            numericUpDownRow.Maximum = SelectedEntry.TotalRows;

            if (numericUpDownColumn.Value > SelectedEntry.TotalColumns)
            {
                numericUpDownColumn.Value = SelectedEntry.TotalColumns;
            }

            numericUpDownColumn.Maximum = SelectedEntry.TotalColumns;
            // Remembered by name, which PerformInitializations matches against on the next
            // opening.
            SheetDefinitions.LabelPrintLastLabelType = SelectedEntry.LabelName;
            pictureBoxDemo.Invalidate();
        }

        private void PrintRecipeLabelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SheetDefinitions.SaveData();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            DoThePrint(false);
        }

        /// <summary>
        /// Builds the same sheet as DoThePrint, but shows the print dialog first and only after OK
        /// either shows a standard print preview or prints.
        /// </summary>
        private void DoThePrintOLD(bool printPreview)
        {
            LabelSet theDocument = new LabelSet((PrintLabelEntry)comboBoxPaper.SelectedItem,
                fontDialog1.Font);
            LabelDraw theLabel = BuildTheLabel(); // Get the printed udpated

            for (int r = 1; r <= Convert.ToInt32(SelectedEntry.TotalRows); r++)
            {
                for (int c = 1; c <= Convert.ToInt32(SelectedEntry.TotalColumns); c++)
                {
                    if (r == Convert.ToInt32(numericUpDownRow.Value) &&
                        c == Convert.ToInt32(numericUpDownColumn.Value))
                    {
                        theDocument.AddLabel(theLabel);
                    }
                    else
                    {
                        theDocument.AddLabel(new LabelDraw());
                    }
                }
            }

            PrintDialog pDialog = new PrintDialog();
            pDialog.Document = theDocument;

            if (pDialog.ShowDialog() == DialogResult.OK)
            {
                if (printPreview)
                {
                    PrintPreviewDialog previewDialog = new PrintPreviewDialog();
                    previewDialog.Document = theDocument;
                    previewDialog.ShowDialog();
                    previewDialog.Dispose();
                }
                else
                {
                    theDocument.Print();
                }
            }

            pDialog.Dispose();
        }

        /// <summary>
        /// Produces one LabelSet entry per cell, rows outer and columns inner; only the cell at the
        /// chosen row and column holds the built label, the rest are blank. Example: 3 rows by 2
        /// columns with row 2, column 2 chosen gives six entries, the fourth of which is the label.
        /// </summary>
        private void DoThePrint(bool printPreview)
        {
            // Uses fontDialog1.Font, which equals SelectedFont after initialisation and after each
            // accepted font dialog.
            LabelSet theDocument = new LabelSet
                ((PrintLabelEntry)comboBoxPaper.SelectedItem,
                fontDialog1.Font);
            LabelDraw theLabel = BuildTheLabel(); // Get the printed updated

            for (int r = 1; r <= Convert.ToInt32(SelectedEntry.TotalRows); r++)
            {
                for (int c = 1; c <= Convert.ToInt32(SelectedEntry.TotalColumns); c++)
                {
                    if (r == Convert.ToInt32(numericUpDownRow.Value) &&
                        c == Convert.ToInt32(numericUpDownColumn.Value))
                    {
                        theDocument.AddLabel(theLabel);
                    }
                    else
                    {
                        theDocument.AddLabel(new LabelDraw());
                    }
                }
            }

            // Preview skips the printer dialog and returns as soon as the preview window closes.
            if (printPreview)
            {
                CoolPrintPreviewDialog previewDialog = new CoolPrintPreviewDialog();
                previewDialog.Document = theDocument;

                previewDialog.ShowDialog();
                previewDialog.Dispose();
                return;
            }

            PrintDialog pDialog = new PrintDialog();
            pDialog.Document = theDocument;

            // The sheet is printed only when the user confirms the printer dialog.
            if (pDialog.ShowDialog() == DialogResult.OK)
            {
                theDocument.Print();
                pDialog.Dispose();
            }
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Keeps the Print, Print preview and Exit buttons centred as a group while keeping the
        /// gaps between them. Example with the positions 100, 193 and 289 from InitializeComponent
        /// and an Exit width of 75: the group is 93 + 96 + 75 = 264 wide, so a form 459 wide puts
        /// Print at 97, Preview at 190 and Exit at 286.
        /// </summary>
        private void PrintRecipeLabelForm_SizeChanged(object sender, EventArgs e)
        {
            int spaceBetweenPrintAndPreview = buttonPrintPreview.Location.X - 
                buttonPrint.Location.X;
            int spaceBetweenPreviewAndExit = buttonExit.Location.X - 
                buttonPrintPreview.Location.X;

            int totalWidth = spaceBetweenPrintAndPreview + 
                spaceBetweenPreviewAndExit + buttonExit.Width;
        
            // Centres on the outer form Width, borders included, rather than the client width.
            buttonPrint.Location = new System.Drawing.Point((this.Width - totalWidth) / 2, 
                buttonPrint.Location.Y);
            buttonPrintPreview.Location = new System.Drawing.Point(buttonPrint.Location.X +
                spaceBetweenPrintAndPreview, buttonPrintPreview.Location.Y);
            buttonExit.Location = new System.Drawing.Point(buttonPrintPreview.Location.X +
                spaceBetweenPreviewAndExit, buttonPrintPreview.Location.Y);
        }

        /// <summary>
        /// Opens the template editor modally with the current template and the shared
        /// SheetDefinitions, then refills the combo box from that object's list and selects the
        /// entry the editor reports as current.
        /// </summary>
        private void buttonManage_Click(object sender, EventArgs e)
        {
            LabelLayoutForm testForm = new LabelLayoutForm((PrintLabelEntry)comboBoxPaper.SelectedItem,
                SheetDefinitions, OurDefaultOptions);
            testForm.ShowDialog();
            PrintLabelEntry selectedObject = testForm.CurrentlySelected;
            testForm.Dispose();

            LoadComboBox(selectedObject);
        }

        private void buttonPrintPreview_Click(object sender, EventArgs e)
        {
            DoThePrint(true);
        }

        /// <summary>
        /// Handles all sixteen radio buttons. Keeps today's date and the last-made date from both
        /// being printed: choosing a line for either sets the other to None. Every change repaints
        /// the preview.
        /// </summary>
        private void LinesChangedEvent(object sender, EventArgs e)
        {
            if (ignoreLinesChangedEvent.Count > 0) return;

            // A radio change fires both for the button turned off and for the one turned on; only
            // a newly checked date button acts.
            if ((sender == radioButtonDateLine1 && radioButtonDateLine1.Checked == true) ||
                (sender == radioButtonDateLine2 && radioButtonDateLine2.Checked == true) ||
                (sender == radioButtonDateLine3 && radioButtonDateLine3.Checked == true))
            {
                // Checking the None button fires CheckedChanged on it and on the button it
                // unchecks; the entry in the list makes those nested calls return at once, and
                // removing it afterwards lets later changes through.
                ignoreLinesChangedEvent.Add(true);
                radioButtonLDateNone.Checked = true;
                ignoreLinesChangedEvent.RemoveAt(0);
            }
            else if ((sender == radioButtonLDateLine1 && radioButtonLDateLine1.Checked == true) ||
                (sender == radioButtonLDateLine2 && radioButtonLDateLine2.Checked == true) ||
                (sender == radioButtonLDateLine3 && radioButtonLDateLine3.Checked == true))
            {
                ignoreLinesChangedEvent.Add(true);
                radioButtonDateNone.Checked = true;
                ignoreLinesChangedEvent.RemoveAt(0);
            }
            
            pictureBoxDemo.Invalidate();
        }

        /// <summary>
        /// Copies each group's checked line into SheetDefinitions, falling back to None, then saves
        /// these together with the font, colour and template name stored earlier.
        /// </summary>
        private void PrintRecipeLabelForm_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            if (radioButtonNameLine1.Checked)
            {
                SheetDefinitions.LabelPrintRecipeName = LabelSheetDefinitions.LabelPrintLineNumber.Line1;
            }
            else if (radioButtonNameLine2.Checked)
            {
                SheetDefinitions.LabelPrintRecipeName = LabelSheetDefinitions.LabelPrintLineNumber.Line2;
            }
            else if (radioButtonNameLine3.Checked)
            {
                SheetDefinitions.LabelPrintRecipeName = LabelSheetDefinitions.LabelPrintLineNumber.Line3;
            }
            else
            {
                SheetDefinitions.LabelPrintRecipeName = LabelSheetDefinitions.LabelPrintLineNumber.None;
            }

            if (radioButtonPGVGLine1.Checked)
            {
                SheetDefinitions.LabelPrintPGVGNic = LabelSheetDefinitions.LabelPrintLineNumber.Line1;
            }
            else if (radioButtonPGVGLine2.Checked)
            {
                SheetDefinitions.LabelPrintPGVGNic = LabelSheetDefinitions.LabelPrintLineNumber.Line2;
            }
            else if (radioButtonPGVGLine3.Checked)
            {
                SheetDefinitions.LabelPrintPGVGNic = LabelSheetDefinitions.LabelPrintLineNumber.Line3;
            }
            else
            {
                SheetDefinitions.LabelPrintPGVGNic = LabelSheetDefinitions.LabelPrintLineNumber.None;
            }

            if (radioButtonDateLine1.Checked)
            {
                SheetDefinitions.LabelPrintDate = LabelSheetDefinitions.LabelPrintLineNumber.Line1;
            }
            else if (radioButtonDateLine2.Checked)
            {
                SheetDefinitions.LabelPrintDate = LabelSheetDefinitions.LabelPrintLineNumber.Line2;
            }
            else if (radioButtonDateLine3.Checked)
            {
                SheetDefinitions.LabelPrintDate = LabelSheetDefinitions.LabelPrintLineNumber.Line3;
            }
            else
            {
                SheetDefinitions.LabelPrintDate = LabelSheetDefinitions.LabelPrintLineNumber.None;
            }

            if (radioButtonLDateLine1.Checked)
            {
                SheetDefinitions.LabelPrintLDate = LabelSheetDefinitions.LabelPrintLineNumber.Line1;
            }
            else if (radioButtonLDateLine2.Checked)
            {
                SheetDefinitions.LabelPrintLDate = LabelSheetDefinitions.LabelPrintLineNumber.Line2;
            }
            else if (radioButtonLDateLine3.Checked)
            {
                SheetDefinitions.LabelPrintLDate = LabelSheetDefinitions.LabelPrintLineNumber.Line3;
            }
            else
            {
                SheetDefinitions.LabelPrintLDate = LabelSheetDefinitions.LabelPrintLineNumber.None;
            }

            SheetDefinitions.LabelPrintCenterText = checkBoxCenterText.Checked;

            SheetDefinitions.SaveData();
        }

        private void PrintRecipeLabelForm_Load(object sender, EventArgs e)
        {
            // Each hot key reuses a button's click handler, so pressing the key does the same as
            // clicking that button.
            HotKeyFunctionEntry[] keyFunctions = new []
                { 
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintLblChangeFont,
                        new HotKeyFunctionEntry.HotKeyEventHandler(buttonChange_Click)),
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintLblExit,
                        new HotKeyFunctionEntry.HotKeyEventHandler(buttonExit_Click)),
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintLblManageTypes,
                        new HotKeyFunctionEntry.HotKeyEventHandler(buttonManage_Click)),
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintLblPrint,
                        new HotKeyFunctionEntry.HotKeyEventHandler(buttonPrint_Click)),
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintLblPrintPreview,
                        new HotKeyFunctionEntry.HotKeyEventHandler(buttonPrintPreview_Click)),
                };

            // The monitor receives this form, the current options and the window type; it is not
            // stored in a field.
            HotKeyMonitor hkm =
                new HotKeyMonitor(this, DefaultOptions.CurrentOptions,
                HotKeyDefinitions.WindowTypes.PrintLabelWindow,
                keyFunctions);
        }
    }
}
