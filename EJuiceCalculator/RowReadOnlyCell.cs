namespace EJuiceCalculator
{
    /// <summary>
    /// One locked cell of the bulk edit grid: the column ColName is read-only in rows of type
    /// RowType. FormatAsNA true shows the cell blank (not applicable), false keeps the value shown.
    /// </summary>
    public class RowReadOnlyCell
    {
        /// <summary>
        /// The row types of the bulk edit grid (one for each ingredient type).
        /// </summary>
        public enum IngredientTypeValues { FlavorEntry, Nicotine, PGEntry, VGEntry }

        public IngredientTypeValues RowType;
        public string ColName;
        public bool FormatAsNA;

        public RowReadOnlyCell(IngredientTypeValues rowType, string colName, bool formatAsNA)
        {
            RowType = rowType;
            ColName = colName;
            FormatAsNA = formatAsNA;
        }
    }
}
