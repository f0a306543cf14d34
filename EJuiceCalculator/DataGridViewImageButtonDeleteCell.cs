using System.Drawing;
using System.Windows.Forms;

namespace EJuiceCalculator
{
    /// <summary>
    /// Cell of DataGridViewImageButtonDeleteColumn: a small button showing a delete (X) image
    /// instead of text. Clicking it raises the grid's CellContentClick like any button cell.
    /// </summary>
    public class DataGridViewImageButtonDeleteCell : DataGridViewButtonCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Background and border as usual, then the delete image in place of the button text
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts & ~(DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ContentBackground));

            Rectangle buttonBounds = new Rectangle(cellBounds.X + 2, cellBounds.Y + 2, cellBounds.Width - 4, cellBounds.Height - 4);
            int side = System.Math.Min(buttonBounds.Width, buttonBounds.Height);
            if (side > 0 && (paintParts & DataGridViewPaintParts.ContentForeground) != 0)
            {
                Rectangle imageBounds = new Rectangle(buttonBounds.X + (buttonBounds.Width - side) / 2, buttonBounds.Y + (buttonBounds.Height - side) / 2, side, side);
                ControlPaint.DrawCaptionButton(graphics, imageBounds, CaptionButton.Close, ReadOnly ? ButtonState.Inactive : ButtonState.Normal);
            }
        }
    }
}
