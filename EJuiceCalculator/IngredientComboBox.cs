/*
 * A ComboBox that remembers the item picked when its drop-down closes. If SelectedIndex later
 * changes while the text still matches that item, the control switches back to the remembered
 * index.
 */
using System.Windows.Forms;

namespace EJuiceCalculator
{
    class IngredientComboBox : ComboBox
    {
        private string TextOnDropDownClosed = "";
        private int IndexOnDropDownClosed = -1;

        protected override void OnDropDownClosed(System.EventArgs e)
        {
            IndexOnDropDownClosed = this.SelectedIndex;
            if (IndexOnDropDownClosed > -1)
            {
                TextOnDropDownClosed = this.Items[IndexOnDropDownClosed].ToString();
            }
            base.OnDropDownClosed(e);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            // Once the text no longer matches the picked item, the remembered index is dropped,
            // and later index changes are left alone.
            if (IndexOnDropDownClosed != -1 && this.Text != TextOnDropDownClosed)
            {
                IndexOnDropDownClosed = -1;
            }
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            if (IndexOnDropDownClosed != -1 && TextOnDropDownClosed == this.Text && this.SelectedIndex != IndexOnDropDownClosed)
            {
                this.SelectedIndex = IndexOnDropDownClosed;
            }
        }
    }
}
