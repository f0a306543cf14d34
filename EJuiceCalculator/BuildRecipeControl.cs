/*
 * Shows one ingredient row of a recipe: a combo box that picks the ingredient and three linked
 * numeric boxes for millilitres, drops and grams. Drops and grams edits are stored in BuildEntry,
 * converted by it to a volume and written into the ml box. The ml box's handler then does the full
 * recalculation: it sums the volumes of every BuildRecipeControl under the same parent, refreshes
 * each row's percentage label and raises RecipeUpdated with that total. A parent fills the list
 * with UpdateComboboxListItems, then calls SelectIngredient and SetIngredientVolume, and handles
 * RemoveMe to take a row away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EJuiceCalculator
{
    public class BuildRecipeControl : UserControl
    {
        /// <summary>
        /// Decides which ingredient type the combo box lists, the text of the type label, and
        /// whether the Remove button shows; only Flavor shows it, and only Nicotine gets a leading
        /// "None" entry.
        /// </summary>
        public enum BuildRecipeControlTypeValues
        {
            Nicotine,
            Flavor,
            VGEntry,
            PGEntry
        }

        /// <summary>
        /// The decimal argument is the recipe-wide total volume just summed over all sibling rows.
        /// </summary>
        public delegate void RecipeUpdatedEventHandler(object sender, decimal e);

        public event RecipeUpdatedEventHandler RecipeUpdated;

        public delegate void RemoveControlRequestedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised with null EventArgs when Remove is clicked; the control does not take itself out
        /// of its parent.
        /// </summary>
        public event RemoveControlRequestedEventHandler RemoveMe;

        private List<bool> IgnoreSelectedIndexChangedEvent = new List<bool>();
        /// <summary>
        /// Reentrancy guard for the three amount boxes: while the list is non-empty, every amount
        /// handler returns at once, so the values written back during a recalculation cannot start
        /// another round.
        /// </summary>
        private List<bool> IgnoreValueChangedEvent = new List<bool>();

        /// <summary>
        /// Starts as Flavor, matching the designer's "Flavor" label and visible Remove button, so
        /// setting ControlType to Flavor at first changes nothing.
        /// </summary>
        private BuildRecipeControlTypeValues controlType = BuildRecipeControlTypeValues.Flavor;

        /// <summary>
        /// The row's model; during a recalculation, siblings read its TotalVolume and write its
        /// RecipeTotalVolume.
        /// </summary>
        public BuildRecipeControlEntry BuildEntry;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox comboBoxFlavor;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelPercentage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Label labelTotalPercentage;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private CustomNumericUpDown customNumericUpDownGrams;
        private System.Windows.Forms.Label label2;
        private CustomNumericUpDown numericUpDownMLs;
        private CustomNumericUpDown numericUpDownDrops;

        public BuildRecipeControlTypeValues ControlType
        {
            get { return this.controlType; }
            set { ChangeControlType(value); }

        }

        public BuildRecipeControl()
        {
            this.BuildEntry = new BuildRecipeControlEntry();

            InitializeComponent();

            // Clears the designer's "Total%" placeholder, so the label stays empty until the first
            // recalculation.
            this.labelTotalPercentage.Text = "";

            return;
        }

        private void ChangeControlType(BuildRecipeControlTypeValues theValue)
        {
            // Setting the current value again returns early and leaves the button and label
            // untouched.
            if (theValue == this.controlType)
            {
                return;
            }

            switch (theValue)
            {
                case BuildRecipeControlTypeValues.Flavor:
                    this.buttonRemove.Enabled = true;
                    this.buttonRemove.Visible = true;
                    this.labelType.Text = "Flavor";
                    break;

                case BuildRecipeControlTypeValues.Nicotine:
                    this.buttonRemove.Enabled = false;
                    this.buttonRemove.Visible = false;
                    this.labelType.Text = "Nicotine";
                    break;

                case BuildRecipeControlTypeValues.PGEntry:
                    this.buttonRemove.Enabled = false;
                    this.buttonRemove.Visible = false;
                    this.labelType.Text = "PG";
                    break;

                case BuildRecipeControlTypeValues.VGEntry:
                    this.buttonRemove.Enabled = false;
                    this.buttonRemove.Visible = false;
                    this.labelType.Text = "VG";
                    break;
            }

            this.controlType = theValue;

            this.ResumeLayout(false);
            this.PerformLayout();

            return;
        }

        /// <summary>
        /// Clearing the items drops any previous selection, so callers follow this with
        /// SelectIngredient to restore one.
        /// </summary>
        public void UpdateComboboxListItems(IEnumerable<SelroFen.Ingredient> availableIngredients)
        {
            IgnoreSelectedIndexChangedEvent.Add(true);

            SelroFen.Ingredient.IngredientTypeValues typeValue;

            if (this.ControlType == BuildRecipeControlTypeValues.Flavor)
            {
                typeValue = SelroFen.Ingredient.IngredientTypeValues.Flavor;
            }
            else if (this.ControlType == BuildRecipeControlTypeValues.Nicotine)
            {
                typeValue = SelroFen.Ingredient.IngredientTypeValues.Nicotine;
            }
            else if (this.ControlType == BuildRecipeControlTypeValues.PGEntry)
            {
                typeValue = SelroFen.Ingredient.IngredientTypeValues.PGEntry;
            }
            else if (this.ControlType == BuildRecipeControlTypeValues.VGEntry)
            {
                typeValue = SelroFen.Ingredient.IngredientTypeValues.VGEntry;
            }
            else
            {
                return;
            }

            // Keeps only ingredients whose type matches this row, in their given order.
            List<SelroFen.Ingredient> someFlavors = availableIngredients.Where(theRecord => theRecord.IngredientType == typeValue).ToList();

            this.comboBoxFlavor.Items.Clear();

            if (typeValue == SelroFen.Ingredient.IngredientTypeValues.Nicotine)
            {
                // "None" must sit at index 0, because GetComboBoxSelectedItem maps index 0 of a
                // Nicotine row to null and SelectIngredient selects index 0 for a null ingredient.
                this.comboBoxFlavor.Items.Add("None");
            }

            foreach (SelroFen.Ingredient aFlavor in someFlavors)
            {
                this.comboBoxFlavor.Items.Add(aFlavor);
            }

            IgnoreSelectedIndexChangedEvent.RemoveAt(0);

            return;
        }

        public void SelectIngredient(SelroFen.Ingredient theIngredient)
        {
            // For other row types a null ingredient matches nothing in the loop below, so the
            // current selection is kept.
            if (theIngredient == null && this.ControlType == BuildRecipeControlTypeValues.Nicotine)
            {
                this.comboBoxFlavor.SelectedIndex = 0;
                return;
            }

            foreach (object aConboboxItem in this.comboBoxFlavor.Items)
            {
                // Skips the "None" string, the only non-Ingredient item.
                if (aConboboxItem is string)
                {
                    continue;
                }

                SelroFen.Ingredient aFlavor = (SelroFen.Ingredient)aConboboxItem;

                // Matches by ToString text rather than by reference, so an equal-looking
                // Ingredient from another list is found; the first match wins if two items share
                // the same text.
                if (theIngredient != null && aFlavor.ToString() == theIngredient.ToString())
                {
                    this.comboBoxFlavor.SelectedItem = aFlavor;
                    return;
                }
            }

            return;
        }

        public void SetIngredientVolume(decimal theVolume)
        {
            this.numericUpDownMLs.Value = theVolume;

            // Recalculates even when the new volume equals the old one and the box raises no
            // change event, so totals and labels are always refreshed.
            ForceRecalculation();

            return;
        }

        private SelroFen.Ingredient GetComboBoxSelectedItem()
        {
            if (this.ControlType == BuildRecipeControlTypeValues.Nicotine)
            {
                switch (this.comboBoxFlavor.SelectedIndex)
                {
                    // Index 0 of a Nicotine row is "None", which means no ingredient; any other
                    // index falls through to the cast, which gives null when nothing is selected.
                    case 0:
                        return null;
                }
            }

            return (SelroFen.Ingredient)this.comboBoxFlavor.SelectedItem;
        }

        public void ForceRecalculation()
        {
            // Calls the ml handler directly; it ignores both arguments, so nulls are fine.
            numericUpDownMLs_ValueChanged(null, null);

            return;
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (this.RemoveMe != null)
            {
                this.RemoveMe(this, null);
            }

            return;
        }

        private void numericUpDownMLs_ValueChanged(object sender, EventArgs e)
        {
            if (IgnoreValueChangedEvent.Count > 0)
            {
                return;
            }

            IgnoreValueChangedEvent.Add(true);

            this.BuildEntry.TotalVolume = this.numericUpDownMLs.Value;

            // A row not yet placed in a container stores its own volume but computes no totals,
            // updates no labels and raises no event; the guard is popped first so later edits
            // still work.
            if (this.Parent == null)
            {
                IgnoreValueChangedEvent.RemoveAt(0);
                return;
            }

            List<BuildRecipeControl> allSiblingBuildRecipes = new List<BuildRecipeControl>();
            // Reset and then summed over all rows, this one included, since the loop skips itself
            // only when collecting siblings. Example: rows of 10, 5 and 5 ml give 20.
            this.BuildEntry.RecipeTotalVolume = 0;

            foreach (Control aControl in this.Parent.Controls)
            {
                if (aControl is BuildRecipeControl)
                {
                    BuildRecipeControl aBuildRecipeControl = (BuildRecipeControl)aControl;

                    if (aBuildRecipeControl != this)
                    {
                        allSiblingBuildRecipes.Add(aBuildRecipeControl);
                    }

                    this.BuildEntry.RecipeTotalVolume += aBuildRecipeControl.BuildEntry.TotalVolume;
                }
            }

            // The fraction is scaled by 100 and shown with two decimals, e.g. 0.5 shows as
            // "50.00".
            this.labelTotalPercentage.Text = (this.BuildEntry.RecipeVolumePercentage * 100).ToString("#0.00");

            foreach (BuildRecipeControl aRecipeControl in allSiblingBuildRecipes)
            {
                // Siblings only get the new total and their label; their own amount boxes are not
                // touched and they raise no event.
                aRecipeControl.BuildEntry.RecipeTotalVolume = this.BuildEntry.RecipeTotalVolume;
                aRecipeControl.labelTotalPercentage.Text = (aRecipeControl.BuildEntry.RecipeVolumePercentage * 100).ToString("#0.00");
            }

            // Written while the guard is still held, so the drops and grams handlers return
            // without feeding these values back.
            this.numericUpDownDrops.Value = this.BuildEntry.TotalDrops;
            this.customNumericUpDownGrams.Value = this.BuildEntry.TotalGrams;

            // Popped before raising the event, so a listener may call ForceRecalculation or
            // SetIngredientVolume on this row.
            IgnoreValueChangedEvent.RemoveAt(0);

            if (this.RecipeUpdated != null)
            {
                RecipeUpdated(this, this.BuildEntry.RecipeTotalVolume);
            }

            return;
        }

        private void numericUpDownDrops_ValueChanged(object sender, EventArgs e)
        {
            if (IgnoreValueChangedEvent.Count > 0)
            {
                return;
            }

            this.BuildEntry.TotalDrops = this.numericUpDownDrops.Value;
            // Writing the converted volume into the ml box runs the full recalculation, which then
            // overwrites drops and grams with the entry's own values.
            this.numericUpDownMLs.Value = this.BuildEntry.TotalVolume;

            return;
        }

        private void customNumericUpDownGrams_ValueChanged(object sender, EventArgs e)
        {
            if (IgnoreValueChangedEvent.Count > 0)
            {
                return;
            }

            this.BuildEntry.TotalGrams = this.customNumericUpDownGrams.Value;
            this.numericUpDownMLs.Value = this.BuildEntry.TotalVolume;

            return;
        }

        private void buttonRemove_Click_1(object sender, EventArgs e)
        {
            if (this.RemoveMe != null)
            {
                this.RemoveMe(this, null);
            }

            return;
        }

        private void comboBoxFlavor_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            SelroFen.Ingredient theSelectedFlavor = GetComboBoxSelectedItem();

            this.BuildEntry.TheIngredient = theSelectedFlavor;
            // Changing the ingredient resets every amount to zero; when the ml box was nonzero
            // this write runs a recalculation, so the row's old volume drops out of all siblings'
            // totals.
            this.numericUpDownMLs.Value = 0;
            this.numericUpDownDrops.Value = 0;
            this.customNumericUpDownGrams.Value = 0;
            this.BuildEntry.TotalVolume = 0;

            if (theSelectedFlavor == null)
            {
                // With no ingredient (nothing selected, or "None") the amount boxes are disabled,
                // so no volume can be entered.
                this.numericUpDownMLs.Enabled = false;
                this.numericUpDownDrops.Enabled = false;
                this.customNumericUpDownGrams.Enabled = false;
            }
            else
            {
                this.numericUpDownMLs.Enabled = true;
                this.numericUpDownDrops.Enabled = true;
                this.customNumericUpDownGrams.Enabled = true;
            }


            /* Check if the ingredient should be an other ingredient */
            if (ControlType == BuildRecipeControlTypeValues.Flavor)
            {
                // Only Flavor rows are relabelled: an ingredient with DefaultOtherIngredientType
                // set shows "Other", but ControlType stays Flavor.
                string theDesiredLabelType = "Flavor";

                if (this.BuildEntry.TheIngredient != null &&
                    this.BuildEntry.TheIngredient.DefaultOtherIngredientType == true)
                {
                    theDesiredLabelType = "Other";
                }

                if (this.labelType.Text != theDesiredLabelType)
                {
                    this.labelType.Text = theDesiredLabelType;
                }
            }
        }

        private void numericUpDownMLs_KeyDown(object sender, KeyEventArgs e)
        {
            // All three amount boxes share this handler, so Enter is swallowed in each and
            // produces no further key events.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            return;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxFlavor = new System.Windows.Forms.ComboBox();
            this.labelType = new System.Windows.Forms.Label();
            this.labelPercentage = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.labelTotalPercentage = new System.Windows.Forms.Label();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.customNumericUpDownGrams = new EJuiceCalculator.CustomNumericUpDown();
            this.numericUpDownDrops = new EJuiceCalculator.CustomNumericUpDown();
            this.numericUpDownMLs = new EJuiceCalculator.CustomNumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.customNumericUpDownGrams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDrops)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMLs)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxFlavor
            // 
            this.comboBoxFlavor.DropDownHeight = 400;
            this.comboBoxFlavor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFlavor.FormattingEnabled = true;
            this.helpProvider1.SetHelpString(this.comboBoxFlavor, "Select the ingredient for this entry");
            this.comboBoxFlavor.IntegralHeight = false;
            this.comboBoxFlavor.Location = new System.Drawing.Point(70, 0);
            this.comboBoxFlavor.Name = "comboBoxFlavor";
            this.helpProvider1.SetShowHelp(this.comboBoxFlavor, true);
            this.comboBoxFlavor.Size = new System.Drawing.Size(148, 21);
            this.comboBoxFlavor.TabIndex = 3;
            this.comboBoxFlavor.SelectedIndexChanged += new System.EventHandler(this.comboBoxFlavor_SelectedIndexChanged_1);
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(0, 3);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(36, 13);
            this.labelType.TabIndex = 2;
            this.labelType.Text = "Flavor";
            // 
            // labelPercentage
            // 
            this.labelPercentage.AutoSize = true;
            this.labelPercentage.Location = new System.Drawing.Point(297, 3);
            this.labelPercentage.Name = "labelPercentage";
            this.labelPercentage.Size = new System.Drawing.Size(36, 13);
            this.labelPercentage.TabIndex = 5;
            this.labelPercentage.Text = "ml\'s or";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(402, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "drops or";
            // 
            // buttonRemove
            // 
            this.helpProvider1.SetHelpString(this.buttonRemove, "Remove the ingredient from the recipe.");
            this.buttonRemove.Location = new System.Drawing.Point(565, 0);
            this.buttonRemove.Name = "buttonRemove";
            this.helpProvider1.SetShowHelp(this.buttonRemove, true);
            this.buttonRemove.Size = new System.Drawing.Size(75, 21);
            this.buttonRemove.TabIndex = 10;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click_1);
            // 
            // labelTotalPercentage
            // 
            this.labelTotalPercentage.AutoSize = true;
            this.labelTotalPercentage.Location = new System.Drawing.Point(658, 3);
            this.labelTotalPercentage.Name = "labelTotalPercentage";
            this.labelTotalPercentage.Size = new System.Drawing.Size(39, 13);
            this.labelTotalPercentage.TabIndex = 11;
            this.labelTotalPercentage.Text = "Total%";
            // 
            // customNumericUpDownGrams
            // 
            this.customNumericUpDownGrams.DecimalPlaces = 2;
            this.customNumericUpDownGrams.Enabled = false;
            this.helpProvider1.SetHelpString(this.customNumericUpDownGrams, "The number of drops for this ingredient. This will update the ml\'s.");
            this.customNumericUpDownGrams.Location = new System.Drawing.Point(453, 1);
            this.customNumericUpDownGrams.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.customNumericUpDownGrams.Name = "customNumericUpDownGrams";
            this.helpProvider1.SetShowHelp(this.customNumericUpDownGrams, true);
            this.customNumericUpDownGrams.Size = new System.Drawing.Size(57, 20);
            this.customNumericUpDownGrams.TabIndex = 12;
            this.customNumericUpDownGrams.ValueChanged += new System.EventHandler(this.customNumericUpDownGrams_ValueChanged);
            this.customNumericUpDownGrams.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownMLs_KeyDown);
            // 
            // numericUpDownDrops
            // 
            this.numericUpDownDrops.DecimalPlaces = 2;
            this.numericUpDownDrops.Enabled = false;
            this.helpProvider1.SetHelpString(this.numericUpDownDrops, "The number of drops for this ingredient. This will update the ml\'s.");
            this.numericUpDownDrops.Location = new System.Drawing.Point(339, 1);
            this.numericUpDownDrops.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownDrops.Name = "numericUpDownDrops";
            this.helpProvider1.SetShowHelp(this.numericUpDownDrops, true);
            this.numericUpDownDrops.Size = new System.Drawing.Size(57, 20);
            this.numericUpDownDrops.TabIndex = 6;
            this.numericUpDownDrops.ValueChanged += new System.EventHandler(this.numericUpDownDrops_ValueChanged);
            this.numericUpDownDrops.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownMLs_KeyDown);
            // 
            // numericUpDownMLs
            // 
            this.numericUpDownMLs.DecimalPlaces = 2;
            this.numericUpDownMLs.Enabled = false;
            this.helpProvider1.SetHelpString(this.numericUpDownMLs, "The number of ml\'s of the ingredient, this will update the \'drops\'.");
            this.numericUpDownMLs.Location = new System.Drawing.Point(234, 1);
            this.numericUpDownMLs.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownMLs.Name = "numericUpDownMLs";
            this.helpProvider1.SetShowHelp(this.numericUpDownMLs, true);
            this.numericUpDownMLs.Size = new System.Drawing.Size(57, 20);
            this.numericUpDownMLs.TabIndex = 4;
            this.numericUpDownMLs.ValueChanged += new System.EventHandler(this.numericUpDownMLs_ValueChanged);
            this.numericUpDownMLs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownMLs_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(516, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "grams";
            // 
            // BuildRecipeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.customNumericUpDownGrams);
            this.Controls.Add(this.labelTotalPercentage);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownDrops);
            this.Controls.Add(this.labelPercentage);
            this.Controls.Add(this.numericUpDownMLs);
            this.Controls.Add(this.comboBoxFlavor);
            this.Controls.Add(this.labelType);
            this.Name = "BuildRecipeControl";
            this.Size = new System.Drawing.Size(700, 21);
            ((System.ComponentModel.ISupportInitialize)(this.customNumericUpDownGrams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDrops)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMLs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
