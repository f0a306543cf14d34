using System;

namespace EJuiceCalculator
{
    // Defines an event arg for when the user is attempting to sort the columns
    public class ShoppingSortEventArgs : EventArgs
    {
        /// <summary>
        /// The column the user clicked.
        /// </summary>
        public ShoppingControl.SortByValues SortByColumn;
        /// <summary>
        /// True for ascending order.
        /// </summary>
        public bool SortAscending;

        public ShoppingSortEventArgs(ShoppingControl.SortByValues sortBy, bool ascending)
        {
            this.SortByColumn = sortBy;
            this.SortAscending = ascending;
        }
    } // end of ShoppingSortEventArgs
}
