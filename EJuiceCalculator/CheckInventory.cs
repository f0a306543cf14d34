namespace EJuiceCalculator
{
    using System.Windows.Forms;
    using SelroFen;

    /// <summary>
    /// Check the current inventory against
    /// the threshhold values of each ingredient
    /// </summary>
    public class CheckInventory
    {
        /// <summary>
        /// Check the current inventory against
        /// the threshhold levels, and display a dialog
        /// 
        /// If there are issues
        /// </summary>
        /// <param name="ourDefaultOptions">Default options</param>
        /// <param name="ourJuiceData">Juice data</param>
        public static void CheckInventoryValues(DefaultOptions ourDefaultOptions, JuiceData ourJuiceData)
        {
            // Sanity checks
            if ((ourDefaultOptions == null) || (ourJuiceData == null))
            {
                // Missing options or data produce no warning.
                return;
            }

            // Check for inventory warnings enabled?
            if (!ourDefaultOptions.InventoryWarningsEnabled)
            {
                // Nothing is shown when inventory warnings are turned off.
                return;
            }

            // Gather list
            string messageReturned = "";
            // A threshold of zero means no threshold is set. The test is strictly "below", so with
            // a threshold of 10, an amount of 10 gives no warning and 9.5 does.
            foreach (Ingredient anIngredient in ourJuiceData.AllAvailableIngredients)
            {
                // Any threshhold values?
                if (anIngredient.InventoryThreshhold != 0m && anIngredient.AmountInInventory < anIngredient.InventoryThreshhold)
                {
                    // Newlines go only between entries, so the message has no trailing blank line.
                    if (messageReturned != "")
                    {
                        messageReturned += "\n";
                    }
                    messageReturned += "You have " + anIngredient.AmountInInventory + "ml of " + anIngredient.ToString() + " remaining which is under the inventory threshhold of " + anIngredient.InventoryThreshhold + "ml";
                }
            }

            // Anything?
            if (messageReturned != "")
            {
                // Show the dialog
                MessageBox.Show(messageReturned, "Below inventory threshhold", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
