using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Printing;
using System.Windows.Forms;
using SelroFen;

namespace PrintPageDesigner
{
    /// <summary>
    /// Prints the controls built from a layout and recipe, carrying over items that don't fit onto
    /// following pages.
    /// </summary>
    public class PagePrinter : PrintDocument
    {
        // The layout we're using to print
        private PageLayout ThePageLayout;

        // Who we're printing for
        private Recipe TheRecipe;

        // A list of LabelObjects to print
        private List<System.Windows.Forms.Control> ItemsToPrint;

        // Which ItemToPrint we're printing
        int printIndex = 0;

        // Is this the first item on the page
        bool firstItemOnPage = true;

        /// <summary>
        /// Builds the controls and asks for a printer; returns false on cancel, and then Print
        /// should not be called.
        /// </summary>
        public bool PrintSetup(PageLayout pageLayout, Recipe theRecipe)
        {
            ItemsToPrint = PictureObject.BuildControlsForDesigner(pageLayout, typeof(LabelObject), theRecipe);
            ThePageLayout = pageLayout;
            TheRecipe = theRecipe;

            // Let the user decide which printer to use
            PrintDialog printDialog = new PrintDialog();
            if (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                printDialog.Dispose();
                return false;
            }

            // Use the printer settings chosen by the user
            PrinterSettings = printDialog.PrinterSettings;

            printDialog.Dispose();

            return true;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);

            // Set up printing
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            PrinterPage.Prepare(this, e.Graphics);
            // Get the page height so we won't run off the bottom
            float pageHeight = (float)e.PageBounds.Height;
            // printIndex is kept across pages so each page continues where the last one stopped;
            // it is never reset, so one instance prints only once.
            firstItemOnPage = true;

            // The current height of the page
            int currHeight = 0;

            // Set the initial height to whatever is first
            if (printIndex != 0)
            {
                // Later pages shift every item up by the Y of their first item, so that item
                // prints at the top.
                currHeight = ItemsToPrint[printIndex].Location.Y;
            }

            // Loop through each item and print it at print location
            while (printIndex < ItemsToPrint.Count)
            {
                // If this won't fit on the current page...
                if (e.Graphics.MeasureString(ItemsToPrint[printIndex].Text, ItemsToPrint[printIndex].Font).Height
                       + ItemsToPrint[printIndex].Location.Y - currHeight > pageHeight && !firstItemOnPage)
                {
                    e.HasMorePages = true;
                    return;
                }

                firstItemOnPage = false;

                // Write the text
                System.Drawing.Brush tmpBrush = new System.Drawing.SolidBrush(ItemsToPrint[printIndex].ForeColor);
                e.Graphics.DrawString(ItemsToPrint[printIndex].Text, ItemsToPrint[printIndex].Font, tmpBrush, ItemsToPrint[printIndex].Location.X, ItemsToPrint[printIndex].Location.Y - currHeight);

                // Move to the next item
                printIndex++;
            }

            e.HasMorePages = false;
        }
    }
}
