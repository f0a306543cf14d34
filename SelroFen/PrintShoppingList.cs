/*
 * Prints a shopping list as a table of vendor, item name, quantity, cost and line total, with a
 * grand total at the end. The constructor does all the work at once: it asks the user for a
 * printer, builds the fonts, then runs a print job whose page handler is raised once per page. The
 * page handler first calls PrintHeaders, which measures the column positions and draws the heading
 * row. It then keeps the index of the next item and the running total in fields between pages, so
 * a long list picks up on the next page where the previous one stopped.
 */
namespace SelroFen
{
	using System;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;

	public class PrintShoppingList
    {
        private DefaultOptions OurDefaultOptions;
        private ShoppingList TheShoppingList;
        private PrinterSettings printerSettings;
        private Brush theBrush;
        /// <summary>
        /// Both fonts use the face and size from the default options and are created only after the
        /// printer dialog is accepted.
        /// </summary>
        private Font theFont;
        private Font theBoldFont;

        // data about the print document
        private float leftMargin, topMargin;
        private float documentWidth, documentHeight;
        private float lineHeight;

        /// <summary>
        /// Index of the next item to print; it survives between page events so each page continues
        /// the list rather than restarting it.
        /// </summary>
        private int ItemIndex;
        /// <summary>
        /// Running sum of every printed line total, carried across pages until the grand total is
        /// drawn.
        /// </summary>
        private decimal grandTotal;

        /// <summary>
        /// Left edges of the columns, set by PrintHeaders on each page before any row is drawn.
        /// </summary>
        private float XVendorNameLocation;
        private float XItemNameLocation;
        private float XQuantityLocation;
        private float XCostLocation;
        private float XTotalLocation;

        /// <summary>
        /// Column widths, also set by PrintHeaders; row text wraps within these widths.
        /// </summary>
        private float XVendorNameWidth;
        private float XItemNameWidth;
        private float XQuantityWidth;
        private float XCostWidth;
        private float XTotalWidth;

        /// <summary>
        /// Orientation is fixed here and is applied to the printer settings, the document defaults
        /// and each page.
        /// </summary>
        private bool PrintLandScape = true;

        public PrintShoppingList(ShoppingList shoppingList, DefaultOptions ourDefaultOptions)
        {
            this.OurDefaultOptions = ourDefaultOptions;
            this.TheShoppingList = shoppingList;
            PrintDocument pd = new PrintDocument();
            // If the user cancels the printer dialog, nothing is printed and the document is
            // disposed at once.
            if (!GetPrinterInformation())
            {
                pd.Dispose();
                return;
            }
            if (PrintLandScape == true) { pd.DefaultPageSettings.Landscape = true; }
            else { pd.DefaultPageSettings.Landscape = false; }
            pd.PrinterSettings = this.printerSettings;
            pd.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPageEvent);

            // Print raises PrintDocument_PrintPageEvent once per page until the handler sets
            // HasMorePages to false.
            pd.Print();
            pd.Dispose();
        }


        private bool GetPrinterInformation()
        {

            PrintDialog printDialog = new PrintDialog();

            if (printDialog.ShowDialog() == DialogResult.Cancel)
            {
                printDialog.Dispose();
                return false;
            }

            this.printerSettings = printDialog.PrinterSettings;

            if (PrintLandScape == true) { printerSettings.DefaultPageSettings.Landscape = true; }
            else { printerSettings.DefaultPageSettings.Landscape = false; }

            printDialog.Dispose();


            // create a brush to draw with
            theBrush = new SolidBrush(Color.Black);
            float theSize;
            // create the base font

            if (!float.TryParse(OurDefaultOptions.DefaultPrintSize, out theSize))
            {
                theSize = 12;
            }
            theFont = new Font(OurDefaultOptions.DefaultPrintFont, theSize);
            theBoldFont = new Font(OurDefaultOptions.DefaultPrintFont, theSize, FontStyle.Bold);

            return true;
        }

        private void PrintDocument_PrintPageEvent(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            PrinterPage.Prepare(sender, g);

            // Set up initial print document variables
            //

            this.leftMargin = e.PageSettings.Margins.Left;
            this.topMargin = e.PageSettings.Margins.Top;

            // In landscape the paper's height becomes the printable width, e.g. a 1100 high page
            // with no hard margin and a 100 top margin gives a width of 1000.
            if (PrintLandScape == true)
            {
                e.PageSettings.Landscape = true;

                //Landscape, documentHeight and documentWidth switch:
                this.documentWidth = e.PageSettings.PaperSize.Height - e.PageSettings.HardMarginY - topMargin;
                this.documentHeight = e.PageSettings.PaperSize.Width - e.PageSettings.HardMarginX - leftMargin;
            }
            else
            {
                e.PageSettings.Landscape = false;
                this.documentWidth = e.PageSettings.PaperSize.Width - e.PageSettings.HardMarginX - leftMargin;
                this.documentHeight = e.PageSettings.PaperSize.Height - e.PageSettings.HardMarginY - topMargin;
            }



            this.lineHeight = PrinterPage.GetHeight(theFont, g);

            PrintHeaders(g);

            // Rows start two bold-font lines below the top margin, leaving room for the heading
            // and its underline.
            float theY = topMargin + (2 * theBoldFont.Height);

            // get the stringFormat classes we need
            StringFormat right = new StringFormat(StringFormatFlags.NoClip);
            right.Alignment = StringAlignment.Center;
            StringFormat left = new StringFormat(StringFormatFlags.NoClip);
            left.Alignment = StringAlignment.Far;

            // Guarantees at least one row per page: a row taller than the remaining space is still
            // printed if it is the first on the page, so an oversized item cannot make every page
            // come out empty.
            bool mustPrintBeforeHasMorePages = true;

            RectangleF printArea;

            while (this.ItemIndex < this.TheShoppingList.AllItems.Count)
            {
                SizeF vendorSize = g.MeasureString((this.TheShoppingList.AllItems[ItemIndex].Vendor.ToString()), theFont, (int)this.XVendorNameWidth);
                SizeF itemNameSize = g.MeasureString((this.TheShoppingList.AllItems[ItemIndex].ItemName.ToString()), theFont, (int)this.XItemNameWidth);

                // A row is pushed to the next page when either its wrapped vendor or its wrapped
                // item name would pass the bottom of the page.
                if ((theY + vendorSize.Height > documentHeight) || (theY + itemNameSize.Height > documentHeight))
                {
                    if (mustPrintBeforeHasMorePages == false)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                }

                mustPrintBeforeHasMorePages = false;
                // Vendor

                printArea = new RectangleF(XVendorNameLocation, theY, XVendorNameWidth, vendorSize.Height);
                g.DrawString((this.TheShoppingList.AllItems[ItemIndex].Vendor.ToString()), theFont, theBrush, printArea, PrinterPage.NoClip);


                // ItemName
                printArea = new RectangleF(XItemNameLocation, theY, XItemNameWidth, itemNameSize.Height);
                g.DrawString((this.TheShoppingList.AllItems[ItemIndex].ItemName.ToString()), theFont, theBrush, printArea, PrinterPage.NoClip);

                // Quantity

                string quantity = this.TheShoppingList.AllItems[ItemIndex].Quantity.ToString("#,##0");
                printArea = new RectangleF(XQuantityLocation, theY, XQuantityWidth, theFont.Height);
                g.DrawString(quantity, theFont, theBrush, printArea, right);

                // CostPerItem

                string cost = this.TheShoppingList.AllItems[ItemIndex].CostPerItem.ToString("#,##0.00");
                printArea = new RectangleF(XCostLocation, theY, XCostWidth, theFont.Height);
                g.DrawString(cost, theFont, theBrush, printArea, left);

                // Calculate and print Total

                decimal itemsTotal = this.TheShoppingList.AllItems[ItemIndex].CostPerItem * this.TheShoppingList.AllItems[ItemIndex].Quantity;
                string total = (itemsTotal).ToString("#,##0.00");

                grandTotal = grandTotal + itemsTotal;

                printArea = new RectangleF(XTotalLocation, theY, XTotalWidth, theFont.Height);
                g.DrawString(total, theFont, theBrush, printArea, left);

                // increment to next line

                float incY;
                // The row advances by the tallest of one font line, the wrapped item name and the
                // wrapped vendor; with a 16-high font and a name wrapped to 32, the step is 32.
                incY = theFont.Height;
                if (itemNameSize.Height > incY) { incY = itemNameSize.Height; }
                if (vendorSize.Height > incY) { incY = vendorSize.Height; }

                theY = theY + (incY);
                // Double spacing adds one more font line, so the example above would move down 48
                // in total.
                if (OurDefaultOptions.PrintSingleSpace == false)
                {
                    theY = theY + theFont.Height;
                }
                this.ItemIndex++;
            }

            // grand total:  
            Pen line = new Pen(theBrush);
            // The rule across all columns sits one font height above the current position, between
            // the last row and the grand total.
            g.DrawLine(line, XVendorNameLocation, theY - theFont.Height, (XTotalLocation + XTotalWidth), (theY - theFont.Height));

            float theWidth = g.MeasureString("Grand Total  ", theBoldFont).Width;

            // The label's box is exactly its measured width and ends where the total column
            // starts, so the label sits just left of the grand total figure.
            printArea = new RectangleF(XTotalLocation - theWidth, (theY + 1), theWidth, theBoldFont.Height);
            g.DrawString("Grand Total  ", theBoldFont, theBrush, printArea, PrinterPage.NoClip);

            string total2 = (grandTotal).ToString("#,##0.00");

            printArea = new RectangleF(XTotalLocation, (theY + 1), XTotalWidth, theBoldFont.Height);
            g.DrawString(total2, theBoldFont, theBrush, printArea, left);

            // Only reached once every item has been printed, which ends the print job.
            e.HasMorePages = false;
        }

        /// <summary>
        /// Runs on every page, so each page gets its own heading row, and it must run before any
        /// rows because it sets the column positions they use.
        /// </summary>
        private void PrintHeaders(Graphics g)
        {
            // The gap between neighbouring columns is the bold width of three spaces.
            float space = g.MeasureString("   ", theBoldFont).Width;

            // Each column width comes from measuring a fixed sample string in the bold font, and
            // each column starts after the previous one's width plus the gap, from the left margin
            // outward.
            this.XVendorNameWidth = g.MeasureString("Toasted Almond Versi", theBoldFont).Width;
            XVendorNameLocation = leftMargin;

            this.XItemNameWidth = g.MeasureString("Toasted Almond Version 2Toastedxxxxxx", theBoldFont).Width;
            XItemNameLocation = XVendorNameLocation + XVendorNameWidth + space;

            XQuantityWidth = g.MeasureString(" Quantity ", theBoldFont).Width;
            XQuantityLocation = XItemNameLocation + XItemNameWidth + space;

            XCostWidth = g.MeasureString("  99,999.99  ", theBoldFont).Width;
            XCostLocation = XQuantityLocation + XQuantityWidth + space;

            XTotalWidth = g.MeasureString("  999,999.99  ", theBoldFont).Width;
            XTotalLocation = XCostLocation + XCostWidth + space;

            StringFormat right = new StringFormat(StringFormatFlags.NoClip);
            right.Alignment = StringAlignment.Center;
            StringFormat left = new StringFormat(StringFormatFlags.NoClip);
            left.Alignment = StringAlignment.Far;

            RectangleF printArea = new RectangleF(XVendorNameLocation, topMargin, XVendorNameWidth, theBoldFont.Height);
            g.DrawString("Vendor", theBoldFont, theBrush, printArea, PrinterPage.NoClip);

            printArea = new RectangleF(XItemNameLocation, topMargin, XItemNameWidth, theBoldFont.Height);
            g.DrawString("Item name", theBoldFont, theBrush, printArea, PrinterPage.NoClip);

            printArea = new RectangleF(XQuantityLocation, topMargin, XQuantityWidth, theBoldFont.Height);
            g.DrawString("Quantity", theBoldFont, theBrush, printArea, right);

            printArea = new RectangleF(XCostLocation, topMargin, XCostWidth, theBoldFont.Height);
            g.DrawString("Cost", theBoldFont, theBrush, printArea, left);

            printArea = new RectangleF(XTotalLocation, topMargin, XTotalWidth, theBoldFont.Height);
            g.DrawString("Total", theBoldFont, theBrush, printArea, left);

            // Print a line under the header
            Pen line2 = new Pen(theBrush);
            // The underline is drawn one unit below the bold heading line and spans from the first
            // column's left edge to the end of the total column.
            g.DrawLine(line2, XVendorNameLocation, (topMargin + theBoldFont.Height + 1), (XTotalLocation + XTotalWidth), (topMargin + theBoldFont.Height + 1));

        }
    }
}
