using System.ComponentModel;
using System.Windows.Forms;

namespace SelroFen
{
    /// <summary>
    /// What a grid column's validator gets: the cell (RowIndex, ColumnIndex) and the text to
    /// check (FormattedValue). Made from the grid's own validating args, Cancel is passed through
    /// to them; made from a cell (after a paste), FormattedValue is the cell's shown value.
    /// </summary>
    public class ValidationEventArgs : System.EventArgs
    {
        private CancelEventArgs WrappedArgs;
        private bool cancel;

        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        /// <summary>
        /// The cell's text as shown (Mono hands some validating events the value, not the text)
        /// </summary>
        public object FormattedValue
        {
            get { return formattedValue; }
            set { formattedValue = value == null || value is string ? value : System.Convert.ToString(value); }
        }
        private object formattedValue;

        public bool Cancel
        {
            get { return WrappedArgs == null ? cancel : WrappedArgs.Cancel; }
            set { if (WrappedArgs == null) cancel = value; else WrappedArgs.Cancel = value; }
        }

        public ValidationEventArgs(DataGridViewCellValidatingEventArgs e)
        {
            WrappedArgs = e;
            RowIndex = e.RowIndex;
            ColumnIndex = e.ColumnIndex;
            FormattedValue = e.FormattedValue;
        }

        public ValidationEventArgs(DataGridViewCellCancelEventArgs e, DataGridView theGrid, int columnIndex)
        {
            WrappedArgs = e;
            RowIndex = e.RowIndex;
            ColumnIndex = columnIndex;
            FormattedValue = theGrid.Rows[e.RowIndex].Cells[columnIndex].FormattedValue;
        }

        public ValidationEventArgs(int rowIndex, int columnIndex, DataGridView theGrid)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
            FormattedValue = theGrid.Rows[rowIndex].Cells[columnIndex].FormattedValue;
        }
    }

    public delegate void ValidationEventHandler(object sender, ValidationEventArgs e);
}
