/*
 * Fills a combo box with ingredients, optionally grouping them under folder header rows that have
 * no item and hold the ingredients as sub-entries, and optionally starting with a nicotine "None"
 * row. A loader must run first: it sets NicotineEntry and NicotineEmptyItem, which
 * GetSelectedItem, SelectNoItem and the search read later. GetSelectedItem turns the current row
 * back into a RecipeEntry and returns null for headers and the None row. SelectMatchingIngredient
 * walks rows and sub-rows depth-first and selects the row whose text matches a given entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using SelroFen;

namespace EJuiceCalculator
{
    public class RecipeEntryCombobox : ComboBoxWithSubItems
    {
        /// <summary>
        /// Set by each loader; when true, the "None" row counts as no selection in GetSelectedItem
        /// and is the row SelectNoItem selects.
        /// </summary>
        private bool NicotineEntry;
        /// <summary>
        /// The "None" row, with the string "None" as both item and display text; the search skips
        /// it by reference comparison.
        /// </summary>
        private ComboBoxWithSubItemsEntry NicotineEmptyItem;
        private List<ComboBoxWithSubItemsEntry> FolderEntries;

        /// <summary>
        /// These drawing resources are created together on the first draw call, keyed on
        /// backgroundBrush being null, and reused afterwards.
        /// </summary>
        private Brush backgroundBrush;
        private Brush whiteTextBrush;
        private Brush blackTextBrush;
        private Pen whitePen;
        private Pen blackPen;
        private Font BoldFont;

        public RecipeEntryCombobox()
        {
            DrawMode = DrawMode.Normal;
            BackColor = SystemColors.Control;
        }

        private void ComboBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (backgroundBrush == null)
            {
                backgroundBrush = new SolidBrush(SystemColors.Control);
                whiteTextBrush = new SolidBrush(Color.White);
                blackTextBrush = new SolidBrush(Color.Black);
                whitePen = new Pen(whiteTextBrush, 1);
                blackPen = new Pen(blackTextBrush, 1);
                BoldFont = new Font(Font, FontStyle.Bold);
            }

            // A negative index means no item is being drawn, so only the background is filled.
            if (e.Index < 0)
            {
                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                return;
            }

            ComboBoxWithSubItemsEntry theEntry = (ComboBoxWithSubItemsEntry)Items[e.Index];

            Font itemFont = Font;
            // Folder header rows carry no item, so they are drawn in bold.
            if (theEntry.TheItem == null)
            {
                itemFont = BoldFont;
            }
            
            // Draw the background of the item.
            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus ||
                (e.State & DrawItemState.Selected) == DrawItemState.Selected ||
                (e.State & DrawItemState.HotLight) == DrawItemState.HotLight)
            {
                e.DrawBackground();
            }
            else
            {
                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
            }

            // The edit portion and unselected rows are repainted with the control background and
            // black text, covering any highlight drawn above; only a selected row in the open list
            // keeps the highlight, with white text.
            if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit ||
                (e.State & DrawItemState.Selected) != DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                e.Graphics.DrawString(theEntry.DisplayValue, itemFont, blackTextBrush, e.Bounds);
            }
            else
            {
                e.Graphics.DrawString(theEntry.DisplayValue, itemFont, whiteTextBrush, e.Bounds);
            }
        }

        /// <summary>
        /// For example "Fruit" gives "** Fruit **"; the older loader compares these strings to find
        /// an existing header.
        /// </summary>
        public string GetFolderDisplayValue(string folderName)
        {
            return "** " + folderName + " **";
        }
        
        /// <summary>
        /// Builds rows in input order: an ingredient with no folder becomes a top-level row, and a
        /// foldered one becomes a sub-item of its header, which is created when its folder first
        /// appears. Row items here are RecipeEntry objects. When onlyFlavor is true, non-flavor
        /// ingredients are skipped.
        /// </summary>
        public void LoadIngredientsOLD(IEnumerable<Ingredient> theIngredients, bool nicotine, bool onlyFlavor = false)
        {
            NicotineEntry = nicotine;
            OverClearItems();

            if (nicotine == true)
            {
                NicotineEmptyItem = new ComboBoxWithSubItemsEntry("None", "None", null);
                OverAddItem(NicotineEmptyItem);
            }

            FolderEntries = new List<ComboBoxWithSubItemsEntry>();
            
            foreach (Ingredient theIng in theIngredients)
            {
                if (theIng.IngredientType != Ingredient.IngredientTypeValues.Flavor && onlyFlavor == true)
                    continue;

                if (theIng.FolderName == "")
                {
                    OverAddItem(new ComboBoxWithSubItemsEntry(new RecipeEntry(theIng), theIng.ToString(), null));
                }
                else
                {
                    // The folder match ignores case: "fruit" and "Fruit" share one header,
                    // labelled with whichever spelling came first.
                    ComboBoxWithSubItemsEntry existingEntry = FolderEntries.Where(theEntry =>
                            theEntry.DisplayValue.ToUpper() == GetFolderDisplayValue(theIng.FolderName).ToUpper()
                        ).FirstOrDefault();

                    if (existingEntry == null)
                    {
                        existingEntry = new ComboBoxWithSubItemsEntry(null, GetFolderDisplayValue(theIng.FolderName), null);
                        FolderEntries.Add(existingEntry);

                        OverAddItem(existingEntry);
                    }

                    existingEntry.AddSubItem(new RecipeEntry(theIng), theIng.ToString());
                }
            }
        }

        /// <summary>
        /// Rows here hold the Ingredient itself, which GetSelectedItem and the search cast back to
        /// Ingredient.
        /// </summary>
        public void LoadIngredients(IEnumerable<Ingredient> theIngredients, bool nicotine, bool onlyFlavor)
        {
            NicotineEntry = nicotine;
            OverClearItems();

            if (nicotine == true)
            {
                NicotineEmptyItem = new ComboBoxWithSubItemsEntry("None", "None", null);
                OverAddItem(NicotineEmptyItem);
            }

            List<Ingredient> workList = theIngredients.Where(
                fItem => (fItem.IngredientType == Ingredient.IngredientTypeValues.Flavor && onlyFlavor == true) ||
                      onlyFlavor == false).ToList();

            // Groups by exact, case-sensitive folder name and orders groups by name, so the empty
            // folder name sorts first.
            var groupedList = (from fItem in workList
                               group fItem by fItem.FolderName into theGroup
                               orderby theGroup.Key
                               select new { GroupName = theGroup.Key, SubItems = theGroup.ToList() }).ToList();

            List<Ingredient> ingredientsWithoutFolder = null;
            
            //  If there are any ingredients with no folder, add those without any subitems in the folders.
            if (DefaultOptions.CurrentOptions.ShowIngredientsAsSubItems == true)
            {
                // With the sub-item option on, headers are added in name order, and the folderless
                // group is held back so its ingredients appear after all headers as plain rows.
                foreach (var theEntryToAdd in groupedList)
                {
                    if (theEntryToAdd.GroupName == "")
                        ingredientsWithoutFolder = theEntryToAdd.SubItems;
                    else
                    {
                        ComboBoxWithSubItemsEntry existingEntry = new ComboBoxWithSubItemsEntry(null, GetFolderDisplayValue(theEntryToAdd.GroupName), null);
                        OverAddItem(existingEntry);
                        existingEntry.AddMultipleSubItems(theEntryToAdd.SubItems);
                    }
                }
            }
            else
            {
                // With the option off there are no headers: every kept ingredient becomes a flat
                // row in input order.
                ingredientsWithoutFolder = new List<Ingredient>();
                ingredientsWithoutFolder.AddRange(workList);
            }

            //  Add the ingredients with no folders
            if (ingredientsWithoutFolder != null)
            {
                foreach (Ingredient theIngredient in ingredientsWithoutFolder)
                {
                    OverAddItem(new ComboBoxWithSubItemsEntry(theIngredient, theIngredient.ToString(), null));
                }
            }
        }

        /// <summary>
        /// Returns null when nothing is selected, when the row is a folder header (it has sub-items
        /// or no item), or when it is the nicotine None row, which is recognised by its text.
        /// Otherwise it wraps the row's ingredient in a new RecipeEntry.
        /// </summary>
        public RecipeEntry GetSelectedItem()
        {
            if (SelectedIndex < 0)
            {
                //  No ingredient selected
                return null;
            }
            
            ComboBoxWithSubItemsEntry theEntry = (ComboBoxWithSubItemsEntry)SelectedItem;

            //  This entry has sub items, so it's likely its parent and not someone that has actually been selected.
            if (theEntry.GetSubItemsEntries().Count > 0)
                return null;
            
            if (theEntry.TheItem == null)
                return null;

            if (theEntry.TheItem.ToString() == "None" && NicotineEntry == true)
            {
                //  Nicotine = None
                return null;
            }

            return new RecipeEntry((Ingredient)theEntry.TheItem);
        }

        public void SelectNoItem()
        {
            // With no rows loaded, the selection is cleared even in a nicotine box.
            if (NicotineEntry == true && Items.Count > 0)
            {
                //  This is a nicotine combobox. (the nicotine combo box has an explicit None setting)
                SelectedItem = NicotineEmptyItem;
            }
            else
            {
                //  Clear the selection
                SelectedItem = null;
            }
        }

        public RecipeEntry SelectMatchingIngredient(RecipeEntry toMatch)
        {
            return SearchForItem(OverItems, toMatch);
        }

        /// <summary>
        /// Sub-items are searched before their parent row, so an ingredient inside a folder is
        /// found through its header. Ingredients match when their ToString texts are equal. The
        /// first match is selected and returned as a new RecipeEntry. If nothing matches, it
        /// returns null and the selection is not touched.
        /// </summary>
        private RecipeEntry SearchForItem(List<ComboBoxWithSubItemsEntry> searchItems, RecipeEntry toMatch)
        {
            foreach (ComboBoxWithSubItemsEntry theEntry in searchItems)
            {
                if (NicotineEmptyItem == theEntry)
                    continue;

                RecipeEntry foundIngredient = SearchForItem(theEntry.GetSubItemsEntries(), toMatch);
                if (foundIngredient != null)
                {
                    //  A matching item was found
                    return foundIngredient;
                }

                if (theEntry.TheItem != null)
                {
                    if (toMatch.RecipeIngredient.ToString() == ((Ingredient)theEntry.TheItem).ToString())
                    {
                        OverSelectItem(theEntry);
                        return new RecipeEntry((Ingredient)theEntry.TheItem);
                    }
                }
            }
            
            return null;
        }

    }
}
