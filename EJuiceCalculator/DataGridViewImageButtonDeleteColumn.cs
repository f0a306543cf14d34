using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
    public class DataGridViewImageButtonDeleteColumn : DataGridViewButtonColumn
    {
        public DataGridViewImageButtonDeleteColumn()
        {
            this.CellTemplate = new DataGridViewImageButtonDeleteCell();
            // We don't need to resize it, it's small
            this.Width = 22;
            // Don't let this resize
            this.Resizable = DataGridViewTriState.False;
        }
    }
}
