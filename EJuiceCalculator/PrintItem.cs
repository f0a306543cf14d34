/*
 * Bundles a grid position (row and column) with a recipe and a label entry, so one label placement
 * can be carried as a single object and shown as text.
 */
using SelroFen;

namespace EJuiceCalculator
{
    public class PrintItem
    {
        public int Row;
        public int Column;
        public Recipe TheRecipe;
        public LabelEntry TheLabel;
        public PrintItem(int row, int col, Recipe theRecipe, LabelEntry theLabel)
        {
            Row = row;
            Column = col;
            TheRecipe = theRecipe;
            TheLabel = theLabel;
        }

        public override string ToString()
        {
            // Reads Name from both TheRecipe and TheLabel, so both must be non-null when this is
            // called.
            return "Row = " + Row.ToString() + ", Col = " + Column.ToString() + ", Recipe = " + TheRecipe.Name + ", Label = " + TheLabel.Name; 
        }
    }
}
