using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EJuiceCalculator
{
    /// <summary>
    /// Cells on the clipboard, ready to paste into a grid. Made with no arguments it is only the
    /// marker the bulk edit grid puts beside its own copied cells; made with the grid it reads the
    /// clipboard text (tab between cells, one line a row). Text the grid copied itself starts with
    /// the header line (and, with row headers shown, a row header cell on each line): both are
    /// dropped. The paste starts at the top left selected cell (StartingRow, StartingCol as a
    /// display index) and is repeated (RepeatCount) as often as it fits in the selected rows.
    /// </summary>
    [Serializable]
    public class ClipboardObjectFromMe
    {
        [Serializable]
        public class ClipRow
        {
            public List<string> CellValues = new List<string>();
        }

        public List<ClipRow> TheRows = new List<ClipRow>();
        public int StartingRow;
        public int StartingCol;
        public int RepeatCount = 1;

        public ClipboardObjectFromMe() { }

        public ClipboardObjectFromMe(DataGridView theGrid)
        {
            IDataObject ClipData = Clipboard.GetDataObject();
            if (ClipData == null) return;
            bool FromMe = ClipData.GetDataPresent(typeof(ClipboardObjectFromMe));
            string ClipText = ClipData.GetData(DataFormats.UnicodeText) as string;
            if (ClipText == null) ClipText = ClipData.GetData(DataFormats.Text) as string;
            if (ClipText == null) return;

            List<string> Lines = ClipText.Replace("\r\n", "\n").Split('\n').ToList();
            if (Lines.Count > 0 && Lines[Lines.Count - 1] == "") Lines.RemoveAt(Lines.Count - 1);
            if (FromMe && Lines.Count > 0) Lines.RemoveAt(0);
            foreach (string Line in Lines)
            {
                ClipRow Row = new ClipRow();
                Row.CellValues.AddRange(Line.Split('\t'));
                if (FromMe && theGrid.RowHeadersVisible && Row.CellValues.Count > 0) Row.CellValues.RemoveAt(0);
                TheRows.Add(Row);
            }

            if (theGrid.SelectedCells.Count > 0)
            {
                StartingRow = theGrid.SelectedCells.Cast<DataGridViewCell>().Min(theCell => theCell.RowIndex);
                StartingCol = theGrid.SelectedCells.Cast<DataGridViewCell>().Min(theCell => theCell.OwningColumn.DisplayIndex);
                int SelectedRows = theGrid.SelectedCells.Cast<DataGridViewCell>().Max(theCell => theCell.RowIndex) - StartingRow + 1;
                if (TheRows.Count > 0) RepeatCount = Math.Max(1, SelectedRows / TheRows.Count);
            }
            else if (theGrid.CurrentCell != null)
            {
                StartingRow = theGrid.CurrentCell.RowIndex;
                StartingCol = theGrid.CurrentCell.OwningColumn.DisplayIndex;
            }
        }
    }
}
