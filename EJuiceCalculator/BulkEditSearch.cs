namespace EJuiceCalculator
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Bulk Edit search/filter
    /// </summary>
    public class BulkEditSearch : MyFormClass
    {
        #region Member Variables
        /// <summary>
        /// Grid owned by the caller. Searching changes its selected cells and scroll position, so
        /// focus in the grid follows each match.
        /// </summary>
        private DataGridView TheGrid;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox textBoxSearch;
        private Label label2;
        private Button buttonAll;
        private Button buttonUnselect;
        private Button buttonSearch;
        private Button buttonExit;
        private CheckedListBox checkedListBoxSearch;
        #endregion

        #region Construstors
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="theGrid"></param>
        public BulkEditSearch(DataGridView theGrid)
        {
            // Save the grid
            TheGrid = theGrid;

            // TheGrid must be set before the form loads, because the Load handler reads its
            // columns and selected cells.
            InitializeComponent();
        }
        #endregion

        #region UI Events
        /// <summary>
        /// Select all available columns
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAll_Click(object sender, EventArgs e)
        {
            for (int index = 0; index < checkedListBoxSearch.Items.Count; index++)
            {
                // Each call raises ItemCheck, which queues a refresh of the Find button's enabled
                // state.
                checkedListBoxSearch.SetItemChecked(index, true);
            }
        }

        /// <summary>
        /// Unselect all columns
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUnselect_Click(object sender, EventArgs e)
        {
            for (int index = 0; index < checkedListBoxSearch.Items.Count; index++)
            {
                checkedListBoxSearch.SetItemChecked(index, false);
            }
        }

        /// <summary>
        /// On Form load, populate the check list box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BulkEditSearch_Load(object sender, EventArgs e)
        {
            // Create grid header columns
            List<GridColumn> gridColumns = new List<GridColumn>();

            // Add all columns with headers that are not null or empty
            foreach (DataGridViewColumn aCol in TheGrid.Columns)
            {
                // Columns without header text are left out, since the list shows only the header
                // text and they would appear as blank entries.
                if ((aCol.HeaderText != "") && (aCol.HeaderText != null))
                {
                    gridColumns.Add(new GridColumn(aCol));
                }
            }

            // Sort list for display
            gridColumns = gridColumns.OrderBy(theCol => theCol.ToString()).ToList();

            // Add columns to drop down
            foreach (GridColumn aCol in gridColumns)
            {
                // Items are GridColumn objects, so a list position is not a grid column index. Use
                // TheColumn.Index to get back to the grid.
                checkedListBoxSearch.Items.Add(aCol);
            }

            // Unselect all checks
            buttonUnselect_Click(null, null);

            // Make sure the grid cell that is selected is checked by default
            foreach (DataGridViewCell selCell in TheGrid.SelectedCells)
            {
                // Several selected cells in one column find the same item and check it again,
                // which changes nothing. Cells in headerless columns find no item.
                GridColumn checkItem = gridColumns.Where(theItem => TheGrid.Columns[selCell.ColumnIndex] == theItem.TheColumn).FirstOrDefault();
                if (checkItem != null)
                {
                    // IndexOf finds the item by reference, which works because the same GridColumn
                    // instances were added to Items above.
                    checkedListBoxSearch.SetItemChecked(checkedListBoxSearch.Items.IndexOf(checkItem), true);
                }
            }

            // Sets the Find button's initial state. The search text is still empty at load, so the
            // button starts disabled.
            checkedListBoxSearch_ItemCheck(null, null);
        }

        /// <summary>
        /// Search for givgen text
        /// </summary>
        /// <param name="columnIndexes">Collection of indexes to search in the grid</param>
        /// <param name="searchValue">The value to search for</param>
        /// <returns>True if found, else false</returns>
        private bool SearchGrid(List<int> columnIndexes, string searchValue)
        {
            // Set value to all upper characters with no spaces before or after
            searchValue = searchValue.Trim().ToUpper();

            // Order column indexes
            columnIndexes = columnIndexes.OrderBy(tIndex => tIndex).ToList();

            // In truth, you should always have a valid column index check list
            if (columnIndexes == null)
            {
                columnIndexes = new List<int>();

                // Put in a column index position for each column, in order
                for (int index = 0; index < TheGrid.Columns.Count; index++)
                {
                    columnIndexes.Add(index);
                }
            }

            // Default starting location
            int startingRow = 0;
            // This is a position within columnIndexes, not a grid column index.
            int startingColumnIndex = 0;

            // If any cells are selected, start from the first selected cell
            if (TheGrid.SelectedCells.Count > 0)
            {
                // Get first selected cell
                startingRow = TheGrid.SelectedCells[0].RowIndex;

                // Start one spot past that position
                int columnStart = TheGrid.SelectedCells[0].ColumnIndex + 1;

                // Default to not found (-1)
                int columnCheck = -1;

                // Check each column, position of columnStart
                for (int columnCounter = 0; columnCounter < columnIndexes.Count; columnCounter++)
                {
                    // Is the column at or past columnStart? IF so save this index
                    if (columnIndexes[columnCounter] >= columnStart)
                    {
                        // Store the list position of the next column. For example, with columns
                        // [2,3,4] and the selection in grid column 3, columnStart is 4 and the
                        // search resumes at position 2.
                        columnCheck = columnCounter;
                        break;
                    }
                }

                // If we found no column to start searching off of
                if (columnCheck == -1)
                {
                    // Start at beginning on next line
                    startingRow++;

                    // Start with first column
                    startingColumnIndex = 0;
                }
                else
                {
                    // Start with next column
                    startingColumnIndex = columnCheck;
                }
            }

            // Unselect all of the selected cells
            for (int rowIndex = TheGrid.SelectedCells.Count - 1; rowIndex >= 0; rowIndex--)
            {
                // Count down because the selection shrinks as cells are cleared, which keeps the
                // index inside the remaining collection.
                TheGrid.SelectedCells[rowIndex].Selected = false;
            }

            // Check each row, starting with the selected row
            for (int rowIndex = startingRow; rowIndex < TheGrid.Rows.Count; rowIndex++)
            {
                // Check each column
                for (int columnCounter = startingColumnIndex; columnCounter < columnIndexes.Count; columnCounter++)
                {
                    // Get column value
                    int columnValue = columnIndexes[columnCounter];

                    // Null check value. Is it a match?
                    if ((TheGrid.Rows[rowIndex].Cells[columnValue].Value != null) &&
                        (TheGrid.Rows[rowIndex].Cells[columnValue].Value.ToString().ToUpper().Contains(searchValue)))
                    {
                        // Unselect every cell
                        foreach (DataGridViewCell aCell in TheGrid.SelectedCells)
                        {
                            aCell.Selected = false;
                        }

                        // Select value
                        TheGrid.Rows[rowIndex].Cells[columnValue].Selected = true;

                        // Make sure row/col is shown
                        TheGrid.FirstDisplayedScrollingRowIndex = rowIndex;
                        // Scroll so the matched row and column are shown at the top left of the
                        // grid.
                        TheGrid.FirstDisplayedScrollingColumnIndex = columnValue;

                        // The match stays selected, so the next Find resumes one column past it.
                        return true;
                    }
                }

                // Start over with the first column
                startingColumnIndex = 0;
            }

            // Nothing is selected now, so the next Find starts from row 0 at the first listed
            // column. The "start from the top" message relies on this.
            return false;
        }

        /// <summary>
        /// Search for selected columns
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Empty string?
            if (textBoxSearch.Text.Trim() == "")
            {
                // An empty search must not run, because Contains("") is true for every non-null
                // cell and would match the first one.
                return;
            }

            // Sanity check
            if (checkedListBoxSearch.CheckedIndices.Count == 0)
            {
                // With no columns checked there is nothing to search.
                return;
            }

            // Populate collection of columns
            List<int> selectedColumns = new List<int>();
            foreach (GridColumn aCol in checkedListBoxSearch.CheckedItems)
            {
                // Pass the grid's own column index, because the list box order is sorted by header
                // text.
                selectedColumns.Add(aCol.TheColumn.Index);
            }

            // The match is case-insensitive, since both the search text and the cell text are
            // upper-cased, and cells with a null value are skipped.
            if (!SearchGrid(selectedColumns, textBoxSearch.Text.Trim()))
            {
                MessageBox.Show("Text not found, Find again to start search from the top.", "Not found", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Exit, close dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Escape also closes the form, because this button is the CancelButton.
            Close();
        }

        /// <summary>
        /// Whenever a check event occurs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkedListBoxSearch_ItemCheck(object sender, EventArgs e)
        {
            // ItemCheck fires before the check state changes, so the refresh is posted to run
            // afterwards and sees the new state. TextChanged uses the same handler.
            this.BeginInvoke(new MethodInvoker(EnableSearchButton));
        }

        /// <summary>
        /// Disable search if nothing is selected
        /// </summary>
        private void EnableSearchButton()
        {
            // Sanity check
            if ((checkedListBoxSearch.CheckedIndices.Count == 0) || 
                (textBoxSearch.Text.Trim() == ""))
            {
                // Find stays disabled until there is both search text and at least one checked
                // column.
                buttonSearch.Enabled = false;
            } 
            else
            {
                buttonSearch.Enabled = true;
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BulkEditSearch));
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonAll = new System.Windows.Forms.Button();
            this.buttonUnselect = new System.Windows.Forms.Button();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.checkedListBoxSearch = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Text to search for";
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Location = new System.Drawing.Point(108, 19);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(119, 20);
            this.textBoxSearch.TabIndex = 1;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.checkedListBoxSearch_ItemCheck);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Columns to search";
            // 
            // buttonAll
            // 
            this.buttonAll.Location = new System.Drawing.Point(214, 121);
            this.buttonAll.Name = "buttonAll";
            this.buttonAll.Size = new System.Drawing.Size(75, 24);
            this.buttonAll.TabIndex = 4;
            this.buttonAll.Text = "Select all";
            this.buttonAll.UseVisualStyleBackColor = true;
            this.buttonAll.Click += new System.EventHandler(this.buttonAll_Click);
            // 
            // buttonUnselect
            // 
            this.buttonUnselect.Location = new System.Drawing.Point(214, 151);
            this.buttonUnselect.Name = "buttonUnselect";
            this.buttonUnselect.Size = new System.Drawing.Size(75, 24);
            this.buttonUnselect.TabIndex = 5;
            this.buttonUnselect.Text = "Unselect all";
            this.buttonUnselect.UseVisualStyleBackColor = true;
            this.buttonUnselect.Click += new System.EventHandler(this.buttonUnselect_Click);
            // 
            // buttonSearch
            // 
            this.buttonSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSearch.Location = new System.Drawing.Point(67, 255);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 24);
            this.buttonSearch.TabIndex = 6;
            this.buttonSearch.Text = "Find";
            this.buttonSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonExit.Location = new System.Drawing.Point(166, 255);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 24);
            this.buttonExit.TabIndex = 7;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // checkedListBoxSearch
            // 
            this.checkedListBoxSearch.CheckOnClick = true;
            this.checkedListBoxSearch.FormattingEnabled = true;
            this.checkedListBoxSearch.Location = new System.Drawing.Point(15, 75);
            this.checkedListBoxSearch.Name = "checkedListBoxSearch";
            this.checkedListBoxSearch.Size = new System.Drawing.Size(182, 139);
            this.checkedListBoxSearch.TabIndex = 9;
            this.checkedListBoxSearch.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxSearch_ItemCheck);
            // 
            // BulkEditSearch
            // 
            this.AcceptButton = this.buttonSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonExit;
            this.ClientSize = new System.Drawing.Size(309, 331);
            this.Controls.Add(this.checkedListBoxSearch);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.buttonUnselect);
            this.Controls.Add(this.buttonAll);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxSearch);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BulkEditSearch";
            this.SaveRestoreLocation = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search ingredients";
            this.Load += new System.EventHandler(this.BulkEditSearch_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// Support class to be able to display columns in a drop down box.
    /// The default is that the "To String" simply returns the name of
    /// whatever object you are listing in the drop down box - which is
    /// obvious. By using this, you can display one thing in the drop
    /// down box, limit be selected, but return and act upon a different
    /// value.
    /// </summary>
    public class GridColumn
    {
        /// <summary>
        /// The grid column to list
        /// in the combo box
        /// </summary>
        public DataGridViewColumn TheColumn;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="theColumn">Column to store</param>
        public GridColumn(DataGridViewColumn theColumn)
        {
            // Save the column
            TheColumn = theColumn;
        }

        #region Events
        /// <summary>
        /// Display the column header text
        /// </summary>
        /// <returns>Returns column header text</returns>
        public override string ToString()
        {
            if (TheColumn == null)
            {
                // A null column shows as an empty entry. The list is sorted by this text.
                return "";
            }

            return TheColumn.HeaderText;
        }
        #endregion
    }
}
