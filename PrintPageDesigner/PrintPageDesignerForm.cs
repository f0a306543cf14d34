/*
 * Loads saved page definitions into a designer surface where label objects for recipe fields,
 * ingredient fields and a constant label are dragged to build a printable page. Picking a page
 * rebuilds the surface from that layout and copies its grid and paper values into the numeric
 * boxes, whose change handlers push them back to the surface. Picking a sample recipe reads the
 * current layout off the surface and rebuilds it with that recipe. Page add, delete, font defaults
 * and save all work on the one PageDefinitions instance that the surface also holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelroFen;

namespace PrintPageDesigner
{
    public partial class PrintPageDesignerForm : Form
    {
        /// <summary>
        /// Shared with the designer in LoadDefaults; its PageLayout objects are the same ones
        /// listed in the page combo.
        /// </summary>
        PageDefinitions OurPageDefinitions;
        private JuiceData OurJuiceData;
        private DefaultOptions OurDefaultOptions;

        /// <summary>
        /// LoadDefaults must run before LoadCombobox, which reads OurPageDefinitions. Selecting
        /// page 0 builds the surface while SampleRecipe is still null; LoadRecipeBox then selects
        /// recipe 0, whose handler rebuilds the page with that recipe.
        /// </summary>
        public PrintPageDesignerForm(DefaultOptions ourDefaultOptions, JuiceData ourJuiceData)
        {
            InitializeComponent();
            OurDefaultOptions = ourDefaultOptions;
            OurJuiceData = ourJuiceData;

            pictureBoxDesigner1.InitializePictureBoxObject(this.labelObjectCustomLabel);
            pictureBoxDesigner1.InitializeOwningForm(this);

            pictureBoxDesigner1.ClearDesigner();
            LoadDefaults();
            LoadCombobox();

            if (this.comboBoxPageName.Items.Count > 0)
            {
                this.comboBoxPageName.SelectedIndex = 0;
            }

            LoadRecipeItems();
            LoadRecipeBox();

        }

        /// <summary>
        /// Stacks one LabelObject per field from the top of each panel and registers each with the
        /// designer so it can be dropped. For example, a 13-pixel-high label at y 3 puts the next
        /// one at 3 + 13 + 5 = 21.
        /// </summary>
        private void LoadRecipeItems()
        {
            int xOffset = 3;
            int yOffset = 3;
            const int YOFFSET_BETWEEN_ITEMS = 5;

            foreach (PictureObject.FieldTypes field in PictureObject.RecipeFields)
            {
                LabelObject newObject = new LabelObject(field, false);
                newObject.AutoSize = true;
                this.panelRecipeItems.Controls.Add(newObject);
                newObject.Location = new Point(xOffset, yOffset);
                yOffset += newObject.Height + YOFFSET_BETWEEN_ITEMS;

                pictureBoxDesigner1.InitializePictureBoxObject(newObject);
            }

            // Ingredient labels go into a different panel, so stacking restarts at the top.
            yOffset = 3;

            foreach (PictureObject.FieldTypes field in PictureObject.IngredientFields)
            {
                // Unlike the recipe fields, ingredient labels are created with true.
                LabelObject newObject = new LabelObject(field, true);
                newObject.AutoSize = true;
                this.panelIngredients.Controls.Add(newObject);
                newObject.Location = new Point(xOffset, yOffset);
                yOffset += newObject.Height + YOFFSET_BETWEEN_ITEMS;

                pictureBoxDesigner1.InitializePictureBoxObject(newObject);
            }


        }

        private void LoadDefaults()
        {
            OurPageDefinitions = PageDefinitions.LoadDefaults();
            pictureBoxDesigner1.OurPageDefintions = OurPageDefinitions;
        }

        /// <summary>
        /// Rebuilds the list from the definitions; setting SelectedItem fires
        /// comboBoxPageName_SelectedIndexChanged, which loads that page onto the surface.
        /// </summary>
        private void LoadCombobox(PageLayout itemToSelect = null)
        {
            this.comboBoxPageName.Items.Clear();

            foreach (PageLayout layout in OurPageDefinitions.PageEntries)
            {
                this.comboBoxPageName.Items.Add(layout);
            }

            if (itemToSelect != null)
            {
                this.comboBoxPageName.SelectedItem = itemToSelect;
            }
        }

        private void LoadRecipeBox()
        {
            this.comboBoxRecipe.Items.Clear();

            // With no juice data the box stays empty and no recipe is selected.
            if (OurJuiceData != null)
            {
                foreach (SelroFen.Recipe recipe in OurJuiceData.AllRecipes)
                {
                    this.comboBoxRecipe.Items.Add(recipe);
                }
            }

            if (this.comboBoxRecipe.Items.Count > 0)
            {
                this.comboBoxRecipe.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Grid and paper values are in inches and pass from decimal to the surface's float
        /// properties.
        /// </summary>
        private void numericUpDownRowSpacing_ValueChanged(object sender, EventArgs e)
        {
            pictureBoxDesigner1.GridRowSpacing = (float)this.numericUpDownRowSpacing.Value;
        }

        private void numericUpDownColumnSpacing_ValueChanged(object sender, EventArgs e)
        {
            pictureBoxDesigner1.GridColumnSpacing = (float)this.numericUpDownColumnSpacing.Value;
        }

        private void numericUpDownWidth_ValueChanged(object sender, EventArgs e)
        {
            pictureBoxDesigner1.PaperWidth = (float)this.numericUpDownWidth.Value;
        }

        private void numericUpDownHeight_ValueChanged(object sender, EventArgs e)
        {
            pictureBoxDesigner1.PaperHeight = (float)this.numericUpDownHeight.Value;
        }

        private void comboBoxPageName_SelectedIndexChanged(object sender, EventArgs e)
        {
            PageLayout existingPageLayout = pictureBoxDesigner1.GetPageLayoutEntry();

            // With no page selected the surface is emptied and deleting is disabled.
            if (this.comboBoxPageName.SelectedIndex < 0)
            {
                pictureBoxDesigner1.ClearDesigner();
                this.buttonDelete.Enabled = false;
                return;
            }

            this.buttonDelete.Enabled = true;
            PageLayout newLayout = (PageLayout)comboBoxPageName.SelectedItem;
            pictureBoxDesigner1.CreatePageLayout(newLayout, typeof(LabelObject), pictureBoxDesigner1.SampleRecipe);
            // Each assignment fires the matching ValueChanged handler, so the surface gets these
            // values too. A layout value outside a box's Minimum or Maximum makes the assignment
            // throw.
            this.numericUpDownColumnSpacing.Value = (decimal)newLayout.ColumnGridLineSpacing;
            this.numericUpDownRowSpacing.Value = (decimal)newLayout.RowGridLineSpacing;
            this.numericUpDownHeight.Value = (decimal)newLayout.Height;
            this.numericUpDownWidth.Value = (decimal)newLayout.Width;

        }

        private void buttonNewPage_Click(object sender, EventArgs e)
        {
            GetNewPageNameForm form = new GetNewPageNameForm(OurPageDefinitions);
            DialogResult result = form.ShowDialog();
            // NewName is read before Dispose; on Cancel the name is dropped and nothing is added.
            string newName = form.NewName;
            form.Dispose();

            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            PageLayout newLayout = new PageLayout(newName);
            OurPageDefinitions.AddPageLayoutEntry(newLayout);
            // Passing the new layout selects it, which loads the empty page onto the surface.
            LoadCombobox(newLayout);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Its return value is not used; the call runs before SaveData so whatever state it
            // updates is written too.
            pictureBoxDesigner1.GetPageLayoutEntry();
            OurPageDefinitions.SaveData();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (this.comboBoxPageName.SelectedItem == null)
            {
                return;
            }

            OurPageDefinitions.DeletePageLayoutEntry((PageLayout)this.comboBoxPageName.SelectedItem);
            this.comboBoxPageName.Items.Remove(this.comboBoxPageName.SelectedItem);

            // After removal the first remaining page is shown; if none remain the surface is
            // cleared.
            if (this.comboBoxPageName.Items.Count > 0)
            {
                this.comboBoxPageName.SelectedIndex = 0;
            }
            else
            {
                pictureBoxDesigner1.ClearDesigner();
            }
        }

        private void comboBoxRecipe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The current layout is read off the surface first so edits survive the rebuild with
            // the new recipe.
            PageLayout existingPageLayout = pictureBoxDesigner1.GetPageLayoutEntry();
            pictureBoxDesigner1.SampleRecipe = null;

            if (this.comboBoxRecipe.SelectedItem != null)
            {                
                pictureBoxDesigner1.SampleRecipe = (SelroFen.Recipe)this.comboBoxRecipe.SelectedItem;
            }

            pictureBoxDesigner1.CreatePageLayout(existingPageLayout, typeof(LabelObject), pictureBoxDesigner1.SampleRecipe);
        }

        private void buttonDefaultFont_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.AllowScriptChange = false;
            fd.ShowColor = true;
            // The dialog opens on the stored defaults; Cancel leaves them unchanged.
            fd.Color = (Color)OurPageDefinitions.DefaultFontColor;
            fd.Font = new Font(OurPageDefinitions.DefaultFontName, OurPageDefinitions.DefaultFontSize, OurPageDefinitions.DefaultFontStyle);
                
            if (fd.ShowDialog() == DialogResult.Cancel)
            {
                fd.Dispose();
                return;
            }

            // The new defaults live only in OurPageDefinitions until SaveData runs from the save
            // button.
            OurPageDefinitions.DefaultFontStyle = fd.Font.Style;
            OurPageDefinitions.DefaultFontName = fd.Font.Name;
            OurPageDefinitions.DefaultFontSize = fd.Font.Size;
            OurPageDefinitions.DefaultFontColor = (XmlColor)fd.Color;

            fd.Dispose();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            PagePrinter printer = new PagePrinter();

            // Passes whichever page and recipe are selected, either of which may be null; if
            // PrintSetup returns false, nothing is printed.
            if (!printer.PrintSetup((PageLayout)this.comboBoxPageName.SelectedItem,
                (SelroFen.Recipe)this.comboBoxRecipe.SelectedItem))
            {
                return;
            }

            printer.Print();
        }
    }
}
