/*
 * Lays out and prints a sheet of labels as a PrintDocument. Callers add LabelDraw items, and
 * printing places them cell by cell in a grid described by LabelSheetSettings, which is built from
 * a PrintLabelEntry. OnBeginPrint turns the requested page range into a starting label index. Each
 * OnPrintPage call draws one sheet's worth of labels, advances the shared NextLabel and NextPage
 * counters, and decides whether another page follows.
 */
using System.Drawing.Printing;
using System.Drawing;
using System.Collections.ObjectModel;

namespace SelroFen
{
    public class LabelSet : PrintDocument
    {
        public Font LabelFont;
        /// <summary>
        /// Labels in print order; a label's index decides which sheet and which cell it lands in.
        /// </summary>
        private Collection<LabelDraw> Labels = new Collection<LabelDraw>();
        private LabelSheetSettings lssLabelSheetSettings;
        /// <summary>
        /// Index of the next label to draw, carried from page to page during one print job.
        /// </summary>
        private decimal NextLabel;
        private decimal NextPage;
        private decimal LastPage;
        public LabelSet(PrintLabelEntry theEntry, Font theFont)
        {
            this.LabelFont = theFont;
            this.lssLabelSheetSettings = new LabelSheetSettings(theEntry);
            base.DefaultPageSettings = this.lssLabelSheetSettings;
            // Paper size comes from the entry's sheet width and height, truncated to whole units
            // by the int casts.
            base.DefaultPageSettings.PaperSize = new PaperSize("Letter", (int)theEntry.SheetWidth, (int)theEntry.SheetHeight);
        }
        public void AddLabel(LabelDraw NewLabel)
        {
            this.Labels.Add(NewLabel);
        }
        public Collection<LabelDraw> GetLabels()
        {
            // Returns the live collection, not a copy, so changes made through it change what
            // prints.
            return this.Labels;
        }
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            base.OnBeginPrint(e);
            this.NextPage = (decimal)base.PrinterSettings.FromPage;
            // A FromPage of zero or less is treated as page 1.
            this.NextPage = (this.NextPage < 1 ? 1 : this.NextPage);
            this.LastPage = (decimal)base.PrinterSettings.ToPage;
            // Skips the labels of earlier pages; for example FromPage 3 with 30 labels per sheet
            // starts at label 60.
            this.NextLabel = (this.NextPage - 1) * this.lssLabelSheetSettings.LabelsPerSheet;
        }
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            PrinterPage.Prepare(this, e.Graphics);
            base.OnPrintPage(e);
            float PrintPosX = 0;
            float PrintPosY = 0;
            float printWidth = 0;
            float printHeight = 0;
            int labelCount = this.Labels.Count;
            int i;
            int j;
            RectangleF labelRectangle;
            // Drawing starts at the hard margins, so the hard margin is taken off each sheet
            // margin; capping it at the sheet margin keeps the start position from going negative.
            float minimalLeftOffset = base.DefaultPageSettings.HardMarginX;
            float minimalTopOffset = base.DefaultPageSettings.HardMarginY;
            if (minimalLeftOffset > this.lssLabelSheetSettings.Margins.Left)
            {
                minimalLeftOffset = this.lssLabelSheetSettings.Margins.Left;
            }
            if (minimalTopOffset > this.lssLabelSheetSettings.Margins.Top)
            {
                minimalTopOffset = this.lssLabelSheetSettings.Margins.Top;
            }

            // The drawable area of each label is its size less its inner margins.
            printWidth = (float)this.lssLabelSheetSettings.LabelWidth - (this.lssLabelSheetSettings.LabelMargins.Left + this.lssLabelSheetSettings.LabelMargins.Right);
            printHeight = (float)this.lssLabelSheetSettings.LabelHeight - (this.lssLabelSheetSettings.LabelMargins.Top + this.lssLabelSheetSettings.LabelMargins.Bottom);

            for (j=0;j<this.lssLabelSheetSettings.LabelRows;j++)
            {
                for (i = 0; i < this.lssLabelSheetSettings.LabelColumns; i++)
                {
                    // Cells after the last label are left blank, but the loops still run through
                    // the whole grid.
                    if (this.NextLabel < labelCount)
                    {
                        LabelDraw ll = Labels[(int)this.NextLabel];

                        PrintPosX = (this.lssLabelSheetSettings.Margins.Left - minimalLeftOffset);
                        PrintPosY = (this.lssLabelSheetSettings.Margins.Top - minimalTopOffset);

                        // Example: sheet left margin 50, hard margin 20, label width 260, column
                        // spacing 15 and inner left margin 5 put column 2 at 30 + 2 × 275 + 5 =
                        // 585.
                        PrintPosX += (float)(i * (this.lssLabelSheetSettings.LabelWidth + this.lssLabelSheetSettings.LabelColumnSpacing)) + this.lssLabelSheetSettings.LabelMargins.Left;
                        PrintPosY += (float)(j * (this.lssLabelSheetSettings.LabelHeight + this.lssLabelSheetSettings.LabelRowSpacing)) + this.lssLabelSheetSettings.LabelMargins.Top;

                        labelRectangle = new RectangleF(new PointF(PrintPosX, PrintPosY), new SizeF(printWidth, printHeight));

                        ll.DrawLabel(e.Graphics, this.LabelFont, Brushes.Black, labelRectangle);

                        this.NextLabel++;
                    }
                }
            }
            this.NextPage++;
            if (this.LastPage == (decimal)0) // Test for All, since LastPage will become zero if printing all pages
            {
                e.HasMorePages = this.NextLabel < (decimal)this.Labels.Count;
            }
            else
            {
                // With a page range, printing stops after ToPage even if labels remain.
                e.HasMorePages = this.NextPage <= this.LastPage;
            }
        }
    }
}
