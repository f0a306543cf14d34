using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroFen;
using System.Drawing;

namespace EJuiceCalculator
{
    public class ComboBoxWithSubItems:ComboBoxHover
    {
        /// <summary>
        /// The delegate is used for when the combo box event RECOGNIZES an input
        /// Caution, as the centralized select index changed event will always call after EVERY select index changed,
        /// you need to ensure this event is not interrupting the subitems click events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ItemSelectedHandler(object sender, ComboBoxWithSubItemsEntry e);
        // Necessary for the event
        public event ItemSelectedHandler OverItemSelectedEvent;

        /// <summary>
        /// This is the only good way to handle the totalcomboboxitems, you have to get rid of the other items, or they
        /// just dissappear, no touching items collections directly, except to get them
        /// 
        /// 
        /// in theory, everything in here should be the immediate tree items
        /// </summary>
        public List<ComboBoxWithSubItemsEntry> OverItems = new List<ComboBoxWithSubItemsEntry>();

        public ComboBoxWithSubItems()
            : base()
        {
            Hover += new HoverEventHandler(HoverEvent);
            EndHover += new HoverEndEventHandler(UnHoverEvent);
        }
        
        ToolTip MyToolTip = new ToolTip();

        /// <summary>
        /// Handles the combo box hovering
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HoverEvent(object sender, HoverEventArgs e)
        {
            // first see if we want to use this
            if (!DefaultOptions.CurrentOptions.DisplayIngredientTooltips)
                return;

            if (e.itemIndex < 0 || e.itemIndex >= Items.Count)
                return;
            // The list can hold entries of other types, which get no tooltip.
            if (!(Items[e.itemIndex] is ComboBoxWithSubItemsEntry))
                return;

            ComboBoxWithSubItemsEntry j = (ComboBoxWithSubItemsEntry)Items[e.itemIndex];
            // These are the subitems, so end and return
            if( j.TheItem==null)
            {
                MyToolTip.Hide(this);
                return;
            }

            ComboBoxWithSubItemsEntry sampleIt = (ComboBoxWithSubItemsEntry)j;

            if(!(sampleIt.TheItem is Ingredient))
            return;

            Ingredient i =(Ingredient)sampleIt.TheItem;
            string content = i.DefaultNotes;

            if (content == null) content = "";
            // Usually loose document... strip out that first paragraph as it 
            // breaks the display tips
            int nPos = content.IndexOf('\n');
            if (nPos > -1)
                content = content.Substring(0, nPos);
            
            if( content.Length > 130)
            content = content.Substring(0, 130);

            // CursorPosition is in screen coordinates, so it is turned into this control's
            // coordinates before Show.
            Point point = this.PointToClient(e.CursorPosition);

                MyToolTip.Show(content, this, point);


        }

        private void UnHoverEvent(object sender, HoverEventArgs e)
        {
            // When tooltips are switched off there is nothing to hide.
            if (!DefaultOptions.CurrentOptions.DisplayIngredientTooltips)
                return;

            MyToolTip.Hide(this);
        }

        /// <summary>
        /// OverItems, Items and AutoCompleteCustomSource are changed together so that their indexes
        /// stay aligned; removing by index relies on this.
        /// </summary>
        public void OverAddItem(ComboBoxWithSubItemsEntry newItem)
        {
            OverItems.Add(newItem);
            this.Items.Add(newItem);
            AutoCompleteCustomSource.Add(newItem.ToString());
        }

        public void OverAddMultipleItems(ComboBoxWithSubItemsEntry[] newItems)
        {
            OverItems.AddRange(newItems);
            this.Items.AddRange(newItems);
            foreach (ComboBoxWithSubItemsEntry entry in newItems)
                AutoCompleteCustomSource.Add(entry.ToString());
        }

        public void OverRemoveItem(ComboBoxWithSubItemsEntry removeItem)
        {
            OverItems.Remove(removeItem);
            // The index has to be read before the removal, because after it IndexOf returns -1.
            int index = Items.IndexOf(removeItem);
            Items.Remove(removeItem);
            if (index > -1)
                AutoCompleteCustomSource.RemoveAt(index);
        }
        /// <summary>
        /// Removing by index assumes all three lists hold the same entries in the same order, which
        /// is only true while the top level is loaded.
        /// </summary>
        public void OverRemoveItem(int removeIndex)
        {
            OverItems.RemoveAt(removeIndex);
            Items.RemoveAt(removeIndex);
            AutoCompleteCustomSource.RemoveAt(removeIndex);
        }

        public void OverClearItems()
        {
            OverItems.Clear();
            Items.Clear();
            AutoCompleteCustomSource.Clear();
        }
        public void OverSelectItem(ComboBoxWithSubItemsEntry selectItem)
        {
            // The parent level is loaded first so that the entry is in Items when it is selected.
            LoadCombobox(selectItem.GetParent());
            this.SelectedItem = selectItem;
        }

        /// <summary>
        /// Checks the results when the dropdown closes, to ensure that
        /// any stray index changes after the dropdown closes (a common "plagueish" control issue on 
        /// combo box) don't manipulate the control, since the visual control MUST be tracking along with
        /// the current index after we know the text is the same, unless something changes, we assume any
        /// overlaps are unintentional
        /// 
        /// This is what happens:
        /// https://social.msdn.microsoft.com/Forums/windows/en-US/591273ec-f83b-4251-9ccd-0d5e98854bdc/why-does-combobox-selectedindexchanged-get-called-after-dropdownclosed?forum=winforms
        /// </summary>
        int IndexOnDropDownClosed = -1;
        string TextOnDropDownClosed = "";
        /// <summary>
        /// Saves the index and text at close, so a later stray SelectedIndexChanged with the same
        /// text can be told apart.
        /// </summary>
        protected override void OnDropDownClosed(EventArgs e)
        {
            IndexOnDropDownClosed = this.SelectedIndex;
            if (IndexOnDropDownClosed>-1)
            TextOnDropDownClosed = Items[IndexOnDropDownClosed].ToString();
            base.OnDropDownClosed(e);
        }


        /// <summary>
        /// If the text changes, then OVERRIDE the whole thing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Once the text differs from what was saved at close, the guard is cleared and later
            // selections are handled normally.
            if (IndexOnDropDownClosed != -1 && this.Text != TextOnDropDownClosed)
            {
                IndexOnDropDownClosed = -1;
            }


        }
        /// <summary>
        /// Handles the selection from the list itself
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Only acts while the text still matches what was saved when the dropdown closed.
            if (IndexOnDropDownClosed != -1 && TextOnDropDownClosed == this.Text)
            {
                if (this.SelectedIndex != IndexOnDropDownClosed)
                {

                    if (IndexOnDropDownClosed < Items.Count)
                    {
                        this.SelectedIndex = IndexOnDropDownClosed;
                        return;
                    }
                    else
                    { IndexOnDropDownClosed = this.SelectedIndex; }
                }
            }




                // Sometimes, this fires, but we don't actually wanna fire it, it's some stupid default.. ugh...
                if (this.SelectedIndex < 0 )
            {
                    base.OnSelectedIndexChanged(e);
                if (OverItemSelectedEvent != null)
                    OverItemSelectedEvent(this, null);
                return;
            }
            
            
            // A direct cast: every item in Items is expected to be a ComboBoxWithSubItemsEntry.
            ComboBoxWithSubItemsEntry cEntry = (ComboBoxWithSubItemsEntry)Items[SelectedIndex];

            List<ComboBoxWithSubItemsEntry> matEntries = cEntry.GetSubItemsEntries();

            // If the entry we selected has sub items, LOAD them and keep the dropdown open,
            // which allows the user to browse the updated list of what is in there
            if (matEntries != null && matEntries.Count > 0)
            {
                // Load us
                LoadCombobox(cEntry);
                DroppedDown = true;
                return;
            }

            // if we're on a subitem, we need to get the parent and investigate it
            if (cEntry.TheItem == null)
            {
                // Load us
                ComboBoxWithSubItemsEntry parentEntry = cEntry.GetParent();
                LoadCombobox(parentEntry);
                DroppedDown = true;
                return;
            }
                base.OnSelectedIndexChanged(e);

            if (OverItemSelectedEvent != null)
                OverItemSelectedEvent(this, cEntry);
        }

        

        /// <summary>
        /// Loads the combobox with subentries based off the provided tree structure
        /// </summary>
        /// <param name="theParent"></param>
        private void LoadCombobox(ComboBoxWithSubItemsEntry theParent)
        {
            // Items and AutoCompleteCustomSource are both cleared and refilled in the same order,
            // which keeps their indexes matching.
            this.Items.Clear();
            AutoCompleteCustomSource.Clear();
            List<ComboBoxWithSubItemsEntry> curEntries = null ;

            if(theParent==null)
                curEntries = OverItems;
            else
                curEntries = theParent.GetSubItemsEntries();

            if (theParent != null)
            {
                // The entry to go up is only added below the top level and always sits at index 0.
                Items.Add(new ComboBoxWithSubItemsEntry(null,"... (up one level)"));
                AutoCompleteCustomSource.Add("... (up one level)");
            }
            

            foreach (ComboBoxWithSubItemsEntry entry in curEntries)
            {
                this.Items.Add(entry);
                AutoCompleteCustomSource.Add(entry.ToString());
            }
        }
    }




    /// <summary>
    /// Acts as the combo box item that goes in ComboBoxWithSubItems
    /// 
    /// The idea is that each entry will have a parent (who is null on the top row of entries), a handle to the item it will insert or whatnot
    /// of its own thing (such as the object, like an ingredient or whatever), and then a List of sub items, and the parent visually
    /// links itself to these items and handles the changes earlier.
    /// </summary>
    public class ComboBoxWithSubItemsEntry
    {
        public object TheItem = null;
        // handles the parent entry 
        private ComboBoxWithSubItemsEntry TheParent = null;

        public string DisplayValue = "";

        // A list of the sub items
        private List<ComboBoxWithSubItemsEntry> SubItems = new List<ComboBoxWithSubItemsEntry>();


        public ComboBoxWithSubItemsEntry(object theEntry, string displayValue, ComboBoxWithSubItemsEntry theParent = null)
        {
            DisplayValue = displayValue;
            TheItem = theEntry;
            TheParent = theParent;
        }

        public ComboBoxWithSubItemsEntry AddSubItem(object subItem, string displayValue)
        {
            ComboBoxWithSubItemsEntry newEntry = new ComboBoxWithSubItemsEntry(subItem, displayValue, this);

            SubItems.Add(newEntry);

            return newEntry;
        }

        public void AddMultipleSubItems( IEnumerable<Object> subItems)
        {
            // subItems is enumerated twice, once to count and once to fill, so it has to give the
            // same items both times.
            ComboBoxWithSubItemsEntry[] newSubItems = new ComboBoxWithSubItemsEntry[subItems.Count()];
            int j = 0;

            foreach (object subItem in subItems)
            {
                // The display text comes from each object's ToString, and the new entry's parent
                // is this one.
                newSubItems[j] = new ComboBoxWithSubItemsEntry(subItem, subItem.ToString(), this);
                j++;
            }

            SubItems.AddRange(newSubItems);
        }

        public void RemoveItem(ComboBoxWithSubItemsEntry item)
        { SubItems.Remove(item); }
        public void RemoveItem(int itemIndex)
        { SubItems.RemoveAt(itemIndex); }

        public ComboBoxWithSubItemsEntry GetParent()
        { return TheParent; }

        /// <summary>
        /// This returns the live list, not a copy, so a caller's changes alter this entry's
        /// children.
        /// </summary>
        public List<ComboBoxWithSubItemsEntry> GetSubItemsEntries()
        { return SubItems; }

        public void ClearSubItems()
        { SubItems.Clear(); }

        public override string ToString()
        {
            return DisplayValue;
        }



    }
}
