using System;
using System.Linq;
using System.Windows.Forms;

namespace SimpleCalculators
{
    /// <summary>
    /// This form is used to calculate the nicotine and PG/VG levels of several liquids mixed
    /// together.
    /// </summary>
    public partial class SimpleCalcMixMultipleItems : Form
    {
        public SimpleCalcMixMultipleItems()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the volume, nicotine level and PG/VG levels of the mix. E.g. 10 ml at 12 mg
        /// 100/0, 10 ml at 0 mg 50/50 and 20 ml at 0 mg 0/100 give 40 ml at 3 mg, 37.5/62.5.
        /// </summary>
        private void CalculateTotals()
        {
            IngInfo totals = new IngInfo();
            // The liquids in the mix are the list's items, each holding its IngInfo.
            IngInfo.CalculateTotals(totals, listViewLiquids.Items.Cast<ListViewItem>().Select(theItem => (IngInfo)theItem.Tag));

            numericUpDownTotalVolume.Value = totals.Volume;
            numericUpDownTotalNic.Value = totals.NicLevel;
            numericUpDownTotalPG.Value = totals.PGLevel * 100;
            numericUpDownTotalVG.Value = totals.VGLevel * 100;
        }

        /// <summary>
        /// Adds the liquid entered to the list and updates the results.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            if (name == "")
            {
                name = "Liquid " + (listViewLiquids.Items.Count + 1);
            }

            IngInfo liquid = new IngInfo(name, numericUpDownNic.Value, numericUpDownPG.Value, numericUpDownVG.Value, numericUpDownVolume.Value);

            ListViewItem item = new ListViewItem(new string[]
            {
                name,
                numericUpDownVolume.Value.ToString("0.00"),
                numericUpDownNic.Value.ToString("0.00"),
                numericUpDownPG.Value.ToString("0.00"),
                numericUpDownVG.Value.ToString("0.00")
            });
            item.Tag = liquid;
            listViewLiquids.Items.Add(item);

            textBoxName.Text = "";
            CalculateTotals();
        }

        /// <summary>
        /// Removes the selected liquid from the list and updates the results.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listViewLiquids.SelectedItems.Count == 0)
            {
                return;
            }

            listViewLiquids.Items.Remove(listViewLiquids.SelectedItems[0]);
            CalculateTotals();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
