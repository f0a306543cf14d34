/*
 * Preview window that renders its PrintDocument to page images the first time it is shown, then
 * paints one page at a time. GeneratePages fills the pages array, and ShowPage clamps the index
 * and sets the label and button states. The panel's Paint handler draws pages[currentPage] scaled
 * to fit.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SelroFen
{
    /// <summary>
    /// Print preview window for a PrintDocument. The pages are rendered once when the window is
    /// shown; the tool bar prints the document on its printer and moves between the pages.
    /// </summary>
    public class CoolPrintPreviewDialog : Form
    {
        public PrintDocument Document { get; set; }

        /// <summary>
        /// Starts empty rather than null, so ShowPage and the Paint handler can check Length before
        /// anything is rendered.
        /// </summary>
        private PreviewPageInfo[] pages = new PreviewPageInfo[0];
        private int currentPage;

        private ToolStrip toolStrip;
        private ToolStripButton buttonPrint;
        private ToolStripButton buttonFirst;
        private ToolStripButton buttonPrevious;
        private ToolStripButton buttonNext;
        private ToolStripButton buttonLast;
        private ToolStripLabel labelPage;
        private ToolStripButton buttonClose;
        private Panel pagePanel;

        public CoolPrintPreviewDialog()
        {
            toolStrip = new ToolStrip();
            buttonPrint = new ToolStripButton("Print", null, buttonPrint_Click, "buttonPrint");
            // The navigation buttons may pass indexes that are out of range; ShowPage clamps them.
            buttonFirst = new ToolStripButton("<<", null, (s, e) => ShowPage(0), "buttonFirst");
            buttonPrevious = new ToolStripButton("<", null, (s, e) => ShowPage(currentPage - 1), "buttonPrevious");
            labelPage = new ToolStripLabel("");
            buttonNext = new ToolStripButton(">", null, (s, e) => ShowPage(currentPage + 1), "buttonNext");
            buttonLast = new ToolStripButton(">>", null, (s, e) => ShowPage(pages.Length - 1), "buttonLast");
            buttonClose = new ToolStripButton("Close", null, (s, e) => Close(), "buttonClose");
            // Nothing can be printed until the pages have been rendered.
            buttonPrint.Enabled = false;
            toolStrip.Items.AddRange(new ToolStripItem[] { buttonPrint, new ToolStripSeparator(), buttonFirst, buttonPrevious, labelPage, buttonNext, buttonLast, new ToolStripSeparator(), buttonClose });

            pagePanel = new Panel();
            pagePanel.Dock = DockStyle.Fill;
            pagePanel.BackColor = SystemColors.AppWorkspace;
            pagePanel.Paint += pagePanel_Paint;
            // A resize repaints the panel so the page is rescaled to the new size.
            pagePanel.Resize += (s, e) => pagePanel.Invalidate();

            // The panel is added before the tool strip, so the tool strip docks at the top first
            // and the Fill panel takes the rest.
            Controls.Add(pagePanel);
            Controls.Add(toolStrip);
            Text = "Print Preview";
            Size = new Size(700, 800);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Rendering starts once the window is shown, so the window appears first while the
            // document prints into images.
            GeneratePages();
        }

        /// <summary>
        /// Runs the document through a preview controller and keeps each page's image. The
        /// document's own controller is put back afterwards, so Print goes to the printer.
        /// </summary>
        private void GeneratePages()
        {
            pages = new PreviewPageInfo[0];
            if (Document != null)
            {
                PrintController savedController = Document.PrintController;
                PreviewPrintController previewController = new PreviewPrintController();
                Document.PrintController = previewController;
                Cursor = Cursors.WaitCursor;
                try
                {
                    // Print raises the document's page events once per page. With the preview
                    // controller, each page is drawn into an image instead of being sent on.
                    Document.Print();
                    pages = previewController.GetPreviewPageInfo();
                }
                finally
                {
                    // Restored in finally, so the document keeps its own controller and the cursor
                    // resets even when printing throws.
                    Document.PrintController = savedController;
                    Cursor = Cursors.Default;
                }
            }
            // Also called when no pages were made. The label then reads "No pages" and the
            // navigation and Print buttons are all disabled.
            ShowPage(0);
        }

        private void ShowPage(int pageIndex)
        {
            // Example with 3 pages: ">" on the third page asks for index 3, which clamps to 2.
            // With no pages, -1 is raised to 0, and the Paint handler then draws nothing.
            if (pageIndex >= pages.Length)
                pageIndex = pages.Length - 1;
            if (pageIndex < 0)
                pageIndex = 0;
            currentPage = pageIndex;

            labelPage.Text = pages.Length == 0 ? "No pages" : "Page " + (currentPage + 1) + " of " + pages.Length;
            buttonFirst.Enabled = buttonPrevious.Enabled = currentPage > 0;
            buttonNext.Enabled = buttonLast.Enabled = currentPage < pages.Length - 1;
            buttonPrint.Enabled = pages.Length > 0;
            pagePanel.Invalidate();
        }

        /// <summary>
        /// Draws the current page as large as fits in the panel, keeping its proportions.
        /// </summary>
        private void pagePanel_Paint(object sender, PaintEventArgs e)
        {
            if (pages.Length == 0)
                return;
            Image pageImage = pages[currentPage].Image;
            Size pageSize = pages[currentPage].PhysicalSize;
            // A page without a physical size is drawn at its image size instead.
            if (pageSize.Width <= 0 || pageSize.Height <= 0)
                pageSize = pageImage.Size;

            const int border = 10;
            // Example: a 420 x 620 client area and an 800 x 1000 page give 400 / 800 = 0.5 and 600
            // / 1000 = 0.6. The smaller scale, 0.5, makes the page 400 x 500, placed at 10, 60 so
            // it is centred.
            float scale = Math.Min((float)(pagePanel.ClientSize.Width - 2 * border) / pageSize.Width,
                                   (float)(pagePanel.ClientSize.Height - 2 * border) / pageSize.Height);
            // A panel no larger than the two borders gives a scale of 0 or less, and nothing is
            // drawn.
            if (scale <= 0)
                return;
            int width = (int)(pageSize.Width * scale);
            int height = (int)(pageSize.Height * scale);
            Rectangle pageRect = new Rectangle((pagePanel.ClientSize.Width - width) / 2, (pagePanel.ClientSize.Height - height) / 2, width, height);

            e.Graphics.FillRectangle(Brushes.White, pageRect);
            e.Graphics.DrawImage(pageImage, pageRect);
            e.Graphics.DrawRectangle(Pens.Black, pageRect);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (Document == null)
                return;
            // Print runs the document again with the controller that GeneratePages restored.
            Document.Print();
        }
    }
}
