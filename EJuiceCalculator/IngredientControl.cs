using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelroFen;
using System.Linq;
using SelroFen.CommonFormsCode;

namespace EJuiceCalculator
{
    /// <summary>
    /// This is the user control that represents one of the ingredients that are specified for a recipe.
    /// </summary>
    public class IngredientControl : UserControl
    {
        #region Variables and Properties

        /// <summary>
        /// Delegate for handling the PreferredChanged event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void PreferredMixingMethodChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Event fires when the preferred mixing method has changed.
        /// </summary>
        public static event PreferredMixingMethodChangedEventHandler PreferredChanged = null;

        /// <summary>
        /// Font used for the value of the preferred mixing method.
        /// </summary>
        private static Font BoldFont = null;

        /// <summary>
        /// Font used for the values that are not the preferred mixing method.
        /// </summary>
        private static Font NonBoldFont = null;

        /// <summary>
        /// Variable that holds our original total percentage X location.
        /// </summary>
        private int OriginalTotalLocationX;

        /// <summary>
        /// Variable that holds our original grams percentage X location.
        /// </summary>
        private int OriginalGramsLocationX;

        /// <summary>
        /// Variable holds the original width of the control.
        /// </summary>
        private int OriginalControlWidth;

        /// <summary>
        /// Variable holds the original drops labels location X.
        /// </summary>
        private int OriginalDropsLocationX;

        /// <summary>
        /// Variable holds the original PG labels location X.
        /// </summary>
        private int OriginalPGLocationX;

        /// <summary>
        /// Variable holds the original VG labels location X.
        /// </summary>
        private int OriginalVGLocationX;

        /// <summary>
        /// Variable holds the original X location for the amount label.
        /// </summary>
        private int OriginalAmountLocationX;

        /// <summary>
        /// Variable holds the original X location for the up/down control.
        /// </summary>
        private int OriginalUpDownLocationX;

        /// <summary>
        /// Variable holds the original X location for the percent label.
        /// </summary>
        private int OriginalPerLabelLocationX;

        /// <summary>
        /// Variable holds the original X location for the inventory amount label.
        /// </summary>
        private int OriginalInvAmountLocationX;

        /// <summary>
        /// Variable holds the current preferred mixing method to use.
        /// </summary>
        private static DefaultOptions.PreferredMixingMethods preferredMixingMethod = DefaultOptions.PreferredMixingMethods.None;

        /// <summary>
        /// Increment to use for the percentage value. A value of -1 means it has not been set.
        /// </summary>
        public static decimal IngredientPercentageIncrement = -1;

        /// <summary>
        /// Is locking/unlocking of the recipe ingredients enabled?
        /// </summary>
        public static bool RecipeLockUnlockEnabled = false;

        /// <summary>
        /// Gets/sets the preferred mixing method to use.
        /// </summary>
        public static DefaultOptions.PreferredMixingMethods PreferredMixingMethod
        {
            get { return preferredMixingMethod; }
            set
            {
                preferredMixingMethod = value;
                // Raised with a null sender and null arguments, so every handler must accept both
                // being null.
                if (PreferredChanged != null) PreferredChanged(null, null);
            }
        }

        /// <summary>
        /// Enum type to specify what type of control we are using. Flavor/Nic or PG/VG entry.
        /// </summary>
        public enum IngredientControlTypeValues { Nicotine, Flavor, VGEntry, PGEntry }

        /// <summary>
        /// Delegate for handling the FlavorPercentageChanged event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void FlavorPercentageChangedEventHandler(object sender, FlavorPercentageChangedEventArgs e);

        /// <summary>
        /// Event that fires when the flavor percentage has changed.
        /// </summary>
        public event FlavorPercentageChangedEventHandler FlavorPercentageChanged;

        public delegate void RemoveControlRequestedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Event fires when the remove button is clicked.
        /// </summary>
        public event RemoveControlRequestedEventHandler RemoveMe;

        /// <summary>
        /// Delegate for handling FlavorChanged event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void FlavorChangedEventHandler(object sender, FlavorChangedEventArgs e);

        /// <summary>
        /// Event that fires whenever the flavor has changed for our control.
        /// </summary>
        public event FlavorChangedEventHandler FlavorChanged;

        /// <summary>
        /// Variable that holds the currently selected item from the combo box, 
        /// but changes are reported instantanously instead of waiting for the user to select another item.
        /// This is important for the bubble method.
        /// </summary>
        public RecipeEntry CurrentlyActiveItem;



        /// <summary>
        /// Button to use to add/specify nicotine if none are defined.
        /// </summary>
        private Button NoNicButton;

        /// <summary>
        /// Variable holds our juice data.
        /// </summary>
        private JuiceData OurJuiceData;

        /// <summary>
        /// Variable holds our default options.
        /// </summary>
        private DefaultOptions OurDefaultOptions;

        /// <summary>
        /// Variable is set to true if we have been removed from our parent control.
        /// </summary>
        private bool RemovedFromParent;

        #endregion

        #region Construction

        /// <summary>
        /// Default constructor. Sets up an initial entry for a recipe bottle, basically just one ingredient item to use when the app loads.
        /// </summary>
        public IngredientControl()
        {
            InitializeComponent();
            // Designer positions must be captured right after InitializeComponent and before any
            // resize. HideValues rebuilds every right-anchored label from its distance to the
            // control's right edge at this moment.
            this.OriginalTotalLocationX = labelTotalPercentage.Location.X;
            this.OriginalGramsLocationX = labelGrams.Location.X;
            this.OriginalControlWidth = this.Width;
            this.OriginalDropsLocationX = labelDrops.Location.X;
            this.OriginalPGLocationX = labelPGPercentage.Location.X;
            this.OriginalVGLocationX = labelVGPercentage.Location.X;
            this.OriginalAmountLocationX = labelAmountToAdd.Location.X;
            this.OriginalUpDownLocationX = numericUpDownPercentage.Location.X;
            OriginalPerLabelLocationX = labelPercentage.Location.X;
            OriginalInvAmountLocationX = labelInvAmount.Location.X;
            // Static event: it keeps every subscribed instance reachable until the instance
            // unsubscribes, either in RemoveControlFromParent or lazily once disposed. This call
            // applies the current fonts and lock state right away instead of waiting for the next
            // change.
            PreferredChanged += new PreferredMixingMethodChangedEventHandler(PreferredMixingMethodChanged);
            PreferredMixingMethodChanged(null, null);
            toolStripMenuItemDown.Click += contextMenuMoveDown_Clicked;
            toolStripMenuItemUp.Click += contextMenuMoveUp_Clicked;
            toolStripMenuItemIAmount.Click += contextMenuSpecifyAmount_Clicked;
            toolStripMenuItemAddToShopping.Click += contextMenuAddToShoppingList_Clicked;
            toolStripMenuItemViewUpdate.Click += contextMenuViewUpdateIngredient_Clicked;
            toolStripMenuItemFindReplace.Click += contextMenuFindReplace_Clicked;
        }

        /// <summary>
        /// Method will set the autoincrement value for the control based on its type.
        /// </summary>
        public void SetAutoIncrement()
        {
            // Only flavor, PG and VG rows have auto-increment presets. Nicotine rows, or a missing
            // match, leave the spinner presets unchanged.
            AutoIncrementEntry autoEntry = null;
            switch (this.ControlType)
            {
                case IngredientControlTypeValues.Flavor:
                    if (DefaultOptions.CurrentOptions != null && DefaultOptions.CurrentOptions.AutoIncrementEntries != null)
                        autoEntry = (from theEntry in DefaultOptions.CurrentOptions.AutoIncrementEntries where theEntry.FieldName == AutoIncrementEntry.FieldNameTypes.FlavorPercentage select theEntry).FirstOrDefault();
                    break;
                case IngredientControlTypeValues.PGEntry:
                    if (DefaultOptions.CurrentOptions != null && DefaultOptions.CurrentOptions.AutoIncrementEntries != null)
                        autoEntry = (from theEntry in DefaultOptions.CurrentOptions.AutoIncrementEntries where theEntry.FieldName == AutoIncrementEntry.FieldNameTypes.PGPercentage select theEntry).FirstOrDefault();
                    break;
                case IngredientControlTypeValues.VGEntry:
                    if (DefaultOptions.CurrentOptions != null && DefaultOptions.CurrentOptions.AutoIncrementEntries != null)
                        autoEntry = (from theEntry in DefaultOptions.CurrentOptions.AutoIncrementEntries where theEntry.FieldName == AutoIncrementEntry.FieldNameTypes.VGPercentage select theEntry).FirstOrDefault();
                    break;
            }

            if (autoEntry != null)
                this.numericUpDownPercentage.SetPresets(autoEntry);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Function will check to make sure that the passed recipe entry is associated with the recipe entry we are loading so that when the
        /// SelectedIndexChanged event fires we aren't triggering on a different item accidentally (based on bubbles).
        /// </summary>
        /// <param name="theEntry"></param>
        /// <returns></returns>
        public bool IsRecipeEntryAssociatedWithControl(RecipeEntry theEntry)
        {
            return (CurrentlyActiveItem == theEntry);
        }

        /// <summary>
        /// Function will set the focus to the percentage value only.
        /// </summary>
        public void SetFocusToPercentageValue()
        {
            this.numericUpDownPercentage.Focus();
        }

        /// <summary>
        /// Function turns off basic controls because we are in a preview mode.
        /// </summary>
        public void SetPreviewMode()
        {
            // Disables the row's editing controls for preview mode. Lock and unlock can re-enable
            // the combo box and remove button later.
            buttonRemove.Visible = false;
            numericUpDownPercentage.Enabled = false;
            comboBoxFlavor.Enabled = false;
        }

        /// <summary>
        /// Method is called to notify us that our preferred mixing method has changed, and we need to update our fonts.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PreferredMixingMethodChanged(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                try
                {
                    // A disposed row unsubscribes itself the next time the static event fires. The
                    // running raise already holds its invocation list, so removing the handler
                    // here does not skip the other rows.
                    PreferredChanged -= PreferredMixingMethodChanged;
                }
                catch
                {
                }
                return;
            }

            // The fonts are static and shared by every row. They are built once from the first
            // row's grams label, so all rows must use the same base label font.
            if (BoldFont == null)
            {
                NonBoldFont = labelGrams.Font;
                BoldFont = new Font(labelGrams.Font, FontStyle.Bold);
            }
            if (preferredMixingMethod == DefaultOptions.PreferredMixingMethods.Drops)
            {
                labelDrops.Font = BoldFont;
                this.labelGrams.Font = NonBoldFont;
                labelAmountToAdd.Font = NonBoldFont;
            }
            else if (preferredMixingMethod == DefaultOptions.PreferredMixingMethods.Grams)
            {
                labelDrops.Font = NonBoldFont;
                this.labelGrams.Font = BoldFont;
                labelAmountToAdd.Font = NonBoldFont;
            }
            else if (preferredMixingMethod == DefaultOptions.PreferredMixingMethods.MLs)
            {
                labelDrops.Font = NonBoldFont;
                this.labelGrams.Font = NonBoldFont;
                labelAmountToAdd.Font = BoldFont;
            }
            else
            {
                labelDrops.Font = NonBoldFont;
                this.labelGrams.Font = NonBoldFont;
                labelAmountToAdd.Font = NonBoldFont;
            }

            // if the increment is greater than -1, it has been set, so we use it.
            if (IngredientPercentageIncrement > -1)
                this.numericUpDownPercentage.Increment = IngredientPercentageIncrement;

            // With locking off, the row is always unlocked. With locking on, a row showing neither
            // icon has never been set, so it starts locked; otherwise it keeps whichever icon is
            // showing.
            if (RecipeLockUnlockEnabled == false)
            {
                this.TurnOnOffLock(false);
            }
            else
            {
                if (pictureBoxUnlocked.Visible == false && pictureBoxLocked.Visible == false)
                {
                    this.TurnOnOffLock(true);
                }
                else
                {
                    if (this.pictureBoxLocked.Visible)
                        this.TurnOnOffLock(true);
                    else
                        this.TurnOnOffLock(false);
                }
            }
        }

        /// <summary>
        /// Moving a control around will cause issues, so we need to remove the event handler from the main form.
        /// </summary>
        public void RemoveControlFromParent()
        {
            // Parent must be set, or this throws. Unsubscribing lets the static event stop holding
            // this row.
            this.Parent.Controls.Remove(this);
            PreferredChanged -= PreferredMixingMethodChanged;
        }

        /// <summary>
        /// Method will hide the values we don't want displayed in the control.
        /// </summary>
        /// <param name="grams">true: Hide the grams value, false: display the value.</param>
        /// <param name="drops">true: Hide the drops value, false: display the value.</param>
        /// <param name="inventoryAmounts"></param>
        public void HideValues(bool grams, bool drops, bool inventoryAmounts)
        {
            labelInvAmount.Visible = inventoryAmounts;
            // Keeps each label at its original distance from the right edge. Example: designer
            // width 852 and drops X 662 give an offset of 190, so at width 1000 the drops label
            // goes to X 810.
            this.labelDrops.Location = new Point(this.Width - (OriginalControlWidth - OriginalDropsLocationX), this.labelDrops.Location.Y);
            this.labelPGPercentage.Location = new Point(this.Width - (OriginalControlWidth - OriginalPGLocationX), this.labelPGPercentage.Location.Y);
            this.labelVGPercentage.Location = new Point(this.Width - (OriginalControlWidth - OriginalVGLocationX), this.labelVGPercentage.Location.Y);
            this.labelAmountToAdd.Location = new Point(this.Width - (OriginalControlWidth - OriginalAmountLocationX), this.labelAmountToAdd.Location.Y);
            this.numericUpDownPercentage.Location = new Point(this.Width - (OriginalControlWidth - OriginalUpDownLocationX), this.numericUpDownPercentage.Location.Y);
            this.labelPercentage.Location = new Point(this.Width - (OriginalControlWidth - OriginalPerLabelLocationX), this.labelPercentage.Location.Y);
            labelInvAmount.Location = new Point(this.Width - (OriginalControlWidth - OriginalInvAmountLocationX), labelInvAmount.Location.Y);


            // Both slots use the same right-edge rule. With the designer values, total sits 60
            // right of grams (792 and 727).
            int TotalX = this.Width - (OriginalControlWidth - OriginalTotalLocationX);
            int GramsX = this.Width - (OriginalControlWidth - OriginalGramsLocationX);

            if (drops & grams)
            {
                this.labelDrops.Visible = false;
                this.labelGrams.Visible = false;
                // With both hidden, total takes the drops slot. labelDrops.Location was already
                // set above, so this reads the recomputed X.
                this.labelTotalPercentage.Location = new Point(labelDrops.Location.X, this.labelTotalPercentage.Location.Y);
            }
            else if (!drops & grams)
            {
                this.labelDrops.Visible = true;
                this.labelGrams.Visible = false;
                this.labelTotalPercentage.Location = new Point(GramsX, this.labelTotalPercentage.Location.Y);
            }
            else if (drops && !grams)
            {
                this.labelDrops.Visible = false;
                this.labelGrams.Visible = true;
                // With only drops hidden, grams moves into the drops slot and total moves into the
                // grams slot, so no gap is left.
                this.labelGrams.Location = new Point(labelDrops.Location.X, this.labelGrams.Location.Y);
                this.labelTotalPercentage.Location = new Point(GramsX, this.labelTotalPercentage.Location.Y);
            }
            else
            {
                this.labelDrops.Visible = true;
                this.labelGrams.Visible = true;
                // Grams is reset to its own slot here because an earlier call may have moved it
                // into the drops slot.
                this.labelGrams.Location = new Point(GramsX, this.labelGrams.Location.Y);
                this.labelTotalPercentage.Location = new Point(TotalX, this.labelTotalPercentage.Location.Y);
            }
        }

        /// <summary>
        /// Method updates our calculated values.
        /// </summary>
        public void UpdateLabels()
        {
            RecipeEntry TheIngredient = this.CurrentlyActiveItem;
            if (TheIngredient == null)
            {
                this.labelPGPercentage.Text = "";
                this.labelVGPercentage.Text = "";
                this.labelNicotine.Text = "";
                this.labelAmountToAdd.Text = "";
                this.labelDrops.Text = "";
                this.labelGrams.Text = "";
                this.labelTotalPercentage.Text = "";
                labelInvAmount.Text = "";
            }
            else
            {
                // Calculated values are fractions shown times 100: 0.125 shows as "12.50".
                this.labelPGPercentage.Text = (TheIngredient.CalculatedPGPercentageTotal * 100).ToString("#0.00");
                this.labelVGPercentage.Text = (TheIngredient.CalculatedVGPercentageTotal * 100).ToString("#0.00");
                this.labelNicotine.Text = TheIngredient.CalculatedMGofNicotine.ToString("#0.00");
                this.labelAmountToAdd.Text = TheIngredient.CalculatedAmountToAdd.ToString("###0.000");
                this.labelDrops.Text = TheIngredient.CalculatedDrops.ToString("###0.0");
                this.labelGrams.Text = TheIngredient.CalculatedGrams.ToString("###0.000");
                this.labelTotalPercentage.Text = (TheIngredient.CalculatedTotalPercentage * 100).ToString("#0.00");
                // Shown with thousands separators and no decimals: 12345 shows as "12,345".
                labelInvAmount.Text = TheIngredient.RecipeIngredient.AmountInInventory.ToString("#,##0");
            }
        }

        /// <summary>
        /// Method updates our combobox items.
        /// </summary>
        /// <param name="availableIngredients"></param>
        /// <param name="ourJuiceData">Needs to be passed so that we can refresh the datasource used by the main data grid.</param>
        public void UpdateComboboxListItems(IEnumerable<Ingredient> availableIngredients, JuiceData ourJuiceData, DefaultOptions ourDefaultOptions)
        {
            this.OurJuiceData = ourJuiceData;
            this.OurDefaultOptions = ourDefaultOptions;
            // IgnoreSelectedIndexChangedEvent works as a nesting count. While it is non-empty,
            // selection changes caused by code do not raise FlavorChanged or reset the percentage.
            this.IgnoreSelectedIndexChangedEvent.Add(true);
            Ingredient.IngredientTypeValues IngType;
            if (ControlType == IngredientControlTypeValues.Flavor)
                IngType = Ingredient.IngredientTypeValues.Flavor;
            else if (ControlType == IngredientControlTypeValues.Nicotine)
                IngType = Ingredient.IngredientTypeValues.Nicotine;
            else if (ControlType == IngredientControlTypeValues.PGEntry)
                IngType = Ingredient.IngredientTypeValues.PGEntry;
            else if (ControlType == IngredientControlTypeValues.VGEntry)
                IngType = Ingredient.IngredientTypeValues.VGEntry;
            else return;

            List<Ingredient> AvailableItems = (from theRecord in availableIngredients where theRecord.IngredientType == IngType select theRecord).ToList();
            bool addDefaultFlavorNoneItem = false;

            // Only nicotine rows get the extra "not used in this recipe" list entry, and only
            // nicotine rows go on to the no-nicotine button logic below.
            bool addGlobalNotUseThisInRecipe = false;
            if (ControlType == IngredientControlTypeValues.Nicotine)
                addGlobalNotUseThisInRecipe = true;

            comboBoxFlavor.LoadIngredients(AvailableItems, addGlobalNotUseThisInRecipe, addDefaultFlavorNoneItem);
            // The entry is removed only after the list is loaded, so any selection events raised
            // during LoadIngredients are ignored.
            this.IgnoreSelectedIndexChangedEvent.RemoveAt(0);

            if (addGlobalNotUseThisInRecipe == false) return;

            // When ingredients exist and no button was ever made, the combo box is already showing
            // and nothing else is needed.
            if (AvailableItems.Count > 0)
            {
                if (NoNicButton == null)
                    return;
            }
            // Nicotine ingredients now exist, so the placeholder button is removed and the combo
            // box comes back with the entry at index 1 selected. This runs after the ignore entry
            // was removed.
            if (AvailableItems.Count > 0)
            {
                NoNicButton.Parent = null;
                NoNicButton.Dispose();
                comboBoxFlavor.Visible = true;
                NoNicButton = null;
                comboBoxFlavor.SelectedIndex = 1;
            }
            else
            {
                // The button already exists, so a second one is not created on repeated reloads.
                if (NoNicButton != null)
                    return;
                NoNicButton = new Button();
                NoNicButton.Parent = comboBoxFlavor.Parent;
                NoNicButton.Anchor = comboBoxFlavor.Anchor;
                NoNicButton.Text = "No nicotine ingredients, click to add";
                NoNicButton.Height = comboBoxFlavor.Height;
                // The button spans from the combo box's left edge to the remove button's right
                // edge. With designer values, 320 + 75 - 70 = 325.
                int WidthOfButton = buttonRemove.Location.X + buttonRemove.Width - this.comboBoxFlavor.Location.X;
                NoNicButton.Width = WidthOfButton;
                NoNicButton.Location = comboBoxFlavor.Location;
                // The button copies the combo box's enabled state, so preview mode and locking
                // carry over.
                NoNicButton.Enabled = comboBoxFlavor.Enabled;
                NoNicButton.Click += NoNicButton_Click;
                comboBoxFlavor.Visible = false;
            }
        }

        /// <summary>
        /// Method handles events for the no nic button to provide the user a method to add/specify a nicotine to their flavor combo
        /// when none have been specified.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NoNicButton_Click(object sender, EventArgs e)
        {
            // The list is reloaded whatever the dialog result. If a nicotine ingredient was added,
            // the reload swaps the button back for the combo box.
            using (AddIngredientForm theForm = new AddIngredientForm(this.OurJuiceData, this.OurDefaultOptions, "Nicotine", Ingredient.IngredientTypeValues.Nicotine))
            {
                theForm.ShowDialog();
            }
            List<Ingredient> AvailableIngredients = (from theIng in this.OurJuiceData.AllAvailableIngredients where theIng.IngredientType == Ingredient.IngredientTypeValues.Nicotine select theIng).ToList();
            this.UpdateComboboxListItems(AvailableIngredients, this.OurJuiceData, this.OurDefaultOptions);
        }

        /// <summary>
        /// Method will return the recipe entry for the currently selected item from the combobox list.
        /// </summary>
        /// <returns></returns>
        private RecipeEntry GetComboBoxSelectedItem()
        {
            return comboBoxFlavor.GetSelectedItem();
        }

        /// <summary>
        /// Method will select an item from the combo box list items.
        /// </summary>
        /// <param name="selectItem"></param>
        public void SelectComboBoxListItem(RecipeEntry selectItem)
        {
            // Guards the programmatic selection so it does not raise FlavorChanged. Setting Value
            // below can still raise ValueChanged, which writes the same value back to the entry.
            IgnoreSelectedIndexChangedEvent.Add(true);
            CurrentlyActiveItem = selectItem;
            bool useDefaultPercentageValue = true;
            if (CurrentlyActiveItem == null)
            {
                this.comboBoxFlavor.SelectNoItem();
            }
            else
            {
                // If the entry is not found in the list, useDefaultPercentageValue stays true.
                // UpdateControls then loads the ingredient's default percentage, except for PG/VG
                // rows, which always use their total share.
                if (comboBoxFlavor.SelectMatchingIngredient(CurrentlyActiveItem) != null)
                {
                    useDefaultPercentageValue = false;
                    if (ControlType == IngredientControlTypeValues.PGEntry || ControlType == IngredientControlTypeValues.VGEntry)
                    {
                        // PG/VG rows show the entry's share of the whole recipe, while other rows
                        // show RecipePercentage. Both are stored as fractions and shown times 100,
                        // so 0.25 shows as 25.00. The comparison avoids raising ValueChanged when
                        // nothing differs.
                        if (this.numericUpDownPercentage.Value != (CurrentlyActiveItem.RecipeTotalPercentageInRecipe * 100))
                            this.numericUpDownPercentage.Value = (CurrentlyActiveItem.RecipeTotalPercentageInRecipe * 100);
                    }
                    else
                    {
                        if (this.numericUpDownPercentage.Value != (CurrentlyActiveItem.RecipePercentage * 100))
                            this.numericUpDownPercentage.Value = (CurrentlyActiveItem.RecipePercentage * 100);
                    }
                }
            }
            IgnoreSelectedIndexChangedEvent.RemoveAt(0);
            UpdateControls(useDefaultPercentageValue);
        }

        /// <summary>
        /// Method changes the type of control we are using.
        /// </summary>
        /// <param name="newType"></param>
        private void ChangeControlType(IngredientControlTypeValues newType)
        {
            // A new control already holds Flavor, so setting Flavor first does nothing and the
            // designer text and visibility stay as they are.
            if (newType == this.controlType)
                return;
            switch (newType)
            {
                case IngredientControlTypeValues.Flavor:
                    this.labelType.Text = "Flavor";
                    this.labelPercentage.Visible = true;
                    this.numericUpDownPercentage.Visible = true;
                    this.buttonRemove.Visible = true;
                    buttonRemove.Enabled = true;
                    break;
                case IngredientControlTypeValues.Nicotine:
                    this.labelType.Text = "Nicotine";
                    this.labelPercentage.Visible = false;
                    this.numericUpDownPercentage.Visible = false;
                    this.buttonRemove.Visible = false;
                    buttonRemove.Enabled = false;
                    break;
                case IngredientControlTypeValues.PGEntry:
                    this.labelType.Text = "PG";
                    this.labelPercentage.Visible = true;
                    this.numericUpDownPercentage.Visible = true;
                    this.buttonRemove.Visible = false;
                    buttonRemove.Enabled = false;
                    break;
                case IngredientControlTypeValues.VGEntry:
                    this.labelType.Text = "VG";
                    this.labelPercentage.Visible = true;
                    this.numericUpDownPercentage.Visible = true;
                    this.buttonRemove.Visible = false;
                    buttonRemove.Enabled = false;
                    break;
            }
            this.controlType = newType;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Remove me button was clicked. Send the signal up to the recipe generator user control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Raised with null event args, so handlers cannot rely on e.
            if (RemoveMe != null)
                RemoveMe.Invoke(this, null);
        }

        /// <summary>
        /// Method handles the event when the user changes the combo box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxFlavor_SelectedIndexChangedEvent(object sender, ComboBoxWithSubItemsEntry e)
        {
            RecipeEntry SelectedItem = GetComboBoxSelectedItem();

            // The Flavor/Other label is refreshed before the ignore check, so selections made by
            // code still relabel the row.
            if (ControlType == IngredientControlTypeValues.Flavor)
            {
                string TextToUse = "Flavor";
                if (SelectedItem != null && SelectedItem.RecipeIngredient != null && SelectedItem.RecipeIngredient.DefaultOtherIngredientType)
                {
                    TextToUse = "Other";
                }
                if (labelType.Text != TextToUse)
                    labelType.Text = TextToUse;
            }
            // While the count is non-empty, the change is not reported and the active item and
            // percentage are left alone.
            if (IgnoreSelectedIndexChangedEvent.Count > 0)
                return;

            // The previous item is captured before CurrentlyActiveItem is overwritten, so
            // listeners get both the old and the new entry.
            FlavorChangedEventArgs Args = new FlavorChangedEventArgs();
            Args.CurrentIngredient = CurrentlyActiveItem;
            Args.NewIngredient = SelectedItem;

            CurrentlyActiveItem = SelectedItem;
            if (FlavorChanged != null)
                FlavorChanged(this, Args);

            if (ControlType == IngredientControlTypeValues.Flavor)
            {
                string TextToUse = "Flavor";
                if (CurrentlyActiveItem != null && CurrentlyActiveItem.RecipeIngredient != null && CurrentlyActiveItem.RecipeIngredient.DefaultOtherIngredientType)
                {
                    TextToUse = "Other";
                }
                if (labelType.Text != TextToUse)
                    labelType.Text = TextToUse;
            }

            // The entry's own percentage is kept only when one flavor replaces another. Any other
            // change loads the new ingredient's default percentage.
            bool defaultValues = true;
            if (Args.CurrentIngredient != null && Args.NewIngredient != null)
            {
                if (Args.CurrentIngredient.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor)
                    defaultValues = false;
            }
            UpdateControls(defaultValues);
        }

        /// <summary>
        /// Method returns the currently selected item in the control.
        /// </summary>
        /// <returns></returns>
        public RecipeEntry GetSelectedItem()
        {
            return CurrentlyActiveItem;
        }

        public IngredientControlTypeValues ControlType
        {
            get { return this.controlType; }
            set { ChangeControlType(value); }
        }
        private IngredientControlTypeValues controlType = IngredientControlTypeValues.Flavor;

        /// <summary>
        /// Only Count matters; the stored values are never read.
        /// </summary>
        private List<bool> IgnoreSelectedIndexChangedEvent = new List<bool>();

        /// <summary>
        /// Method updates the control values when the user updates the combobox selection.
        /// </summary>
        /// <param name="setDefaultValues"></param>
        private void UpdateControls(bool setDefaultValues)
        {
            // With no active item the percentage becomes 0 and the spinner is disabled.
            // ValueChanged then returns early because there is no entry to write to.
            decimal percentValue = default(decimal);
            bool usePercentValue = true;
            bool usePercentNumericControl = true;
            // Nicotine rows never show the spinner. Their percentage is still kept in Value.
            if (ControlType == IngredientControlTypeValues.Nicotine)
            {
                usePercentNumericControl = false;
            }
            if (CurrentlyActiveItem == null)
            {
                usePercentValue = false;
            }
            else
            {
                if (ControlType == IngredientControlTypeValues.PGEntry || ControlType == IngredientControlTypeValues.VGEntry)
                {
                    percentValue = CurrentlyActiveItem.RecipeTotalPercentageInRecipe * 100;
                }
                else
                {
                    // Assigning a default here also stores it: ValueChanged writes Value / 100
                    // into RecipePercentage and raises FlavorPercentageChanged.
                    if (setDefaultValues)
                        percentValue = CurrentlyActiveItem.RecipeIngredient.DefaultPercentage * 100;
                    else
                        percentValue = CurrentlyActiveItem.RecipePercentage * 100;
                }
            }
            // Assigning a Value outside the spinner's Minimum/Maximum throws
            // ArgumentOutOfRangeException, so percentages must fit the configured range.
            if (this.numericUpDownPercentage.Value != percentValue)
            {
                this.numericUpDownPercentage.Value = percentValue;
            }
            this.numericUpDownPercentage.Enabled = usePercentValue;
            this.numericUpDownPercentage.Visible = usePercentNumericControl;

            if (CurrentlyActiveItem == null)
                this.pictureBoxInfo.Visible = false;
            else
            {
                if (CurrentlyActiveItem.RecipeIngredient == null)
                    this.pictureBoxInfo.Visible = false;
                else
                {
                    // Notes that are empty or only whitespace count as no notes, so the info icon
                    // is hidden.
                    if (CurrentlyActiveItem.RecipeIngredient.DefaultNotes == null || CurrentlyActiveItem.RecipeIngredient.DefaultNotes.Trim() == "")
                        this.pictureBoxInfo.Visible = false;
                    else
                        this.pictureBoxInfo.Visible = true;
                }
            }
        }

        /// <summary>
        /// Method updates the percentage value of the control.
        /// </summary>
        /// <param name="thePercentage"></param>
        public void UpdatePercentageValue(decimal thePercentage)
        {
            // The same range rule applies here. A changed value raises ValueChanged, which updates
            // the active entry and notifies listeners.
            numericUpDownPercentage.Value = thePercentage;
        }

        /// <summary>
        /// Method handles the event when the user changes the percentage value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownPercentage_ValueChanged(object sender, EventArgs e)
        {
            // Without an active entry there is nothing to store, which covers Value being set to 0
            // while the row is empty.
            if (this.CurrentlyActiveItem == null)
                return;
            // The spinner holds percent and the entry holds a fraction: 12.5 becomes 0.125. PG and
            // VG rows both write the total-in-recipe share.
            if (ControlType == IngredientControlTypeValues.PGEntry)
                this.CurrentlyActiveItem.RecipeTotalPercentageInRecipe = (decimal)this.numericUpDownPercentage.Value / 100;
            else if (ControlType == IngredientControlTypeValues.VGEntry)
                CurrentlyActiveItem.RecipeTotalPercentageInRecipe = (decimal)this.numericUpDownPercentage.Value / 100;
            else
                this.CurrentlyActiveItem.RecipePercentage = (decimal)this.numericUpDownPercentage.Value / 100;
            // Raised only after the entry has been updated, so listeners read the new fraction.
            if (FlavorPercentageChanged != null)
            {
                FlavorPercentageChangedEventArgs Args = new FlavorPercentageChangedEventArgs();
                Args.CurrentIngredient = CurrentlyActiveItem;
                FlavorPercentageChanged(this, Args);
            }
        }

        /// <summary>
        /// Method is needed so that when moveing from the combobox to the percentage numeric control, we can select the text.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownPercentage_Enter(object sender, EventArgs e)
        {
	        var theControl = (NumericUpDown) sender;
            // 50 is just longer than any value text, so the whole number is selected.
            theControl.Select(0, 50);
        }

        private void numericUpDownPercentage_Click(object sender, EventArgs e)
        {
            // Builds a format matching the spinner's decimal places, e.g. "0.00" for 2, so that 5
            // becomes "5.00".
            string formatToUse = "0.";
            for (int k = 0; k < numericUpDownPercentage.DecimalPlaces; k++)
            {
                formatToUse += "0";
            }
            var strValue = numericUpDownPercentage.Value.ToString(formatToUse);
            Control theControl = null;
            // The spinner's text box child is found by matching its text to the formatted value.
            // If the text differs, for example mid-edit, nothing is found and the click is
            // ignored.
            foreach (Control ctrl in numericUpDownPercentage.Controls)
            {
                if (ctrl.Text == strValue)
                {
                    theControl = ctrl;
                    break;
                }
            }
            if (theControl == null) return;

            var local = theControl.PointToClient(Cursor.Position);
            // The text is selected only when the click landed inside that text box, not on the
            // arrows.
            if (theControl.Bounds.Contains(local))
            {
                numericUpDownPercentage.Select(0, 50);
            }
        }

        /// <summary>
        /// When the control or one of its labels is entered/clicked, move the focus to the percentage value unless the combobox has the focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IngredientControl_Enter(object sender, EventArgs e)
        {
            // Several labels route their Click here too, so clicking a label jumps to the
            // percentage unless the user is in the combo box.
            if (comboBoxFlavor.Focused == false)
                numericUpDownPercentage.Focus();
        }

        /// <summary>
        /// Method handles the size changed event of the control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IngredientControl_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Method will prevent the "Enter" key from causing any further events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownPercentage_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is swallowed, and SuppressKeyPress also stops the KeyPress that would follow,
            // so the key goes no further.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Method handles the event when we are getting ready to show the move context menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStripMoveIngredient_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only flavor rows can be moved. Visibility is set before the early exits so it is
            // correct every time the menu opens.
            if (ControlType != IngredientControlTypeValues.Flavor)
            {
                toolStripMenuItemDown.Visible = false;
                toolStripMenuItemUp.Visible = false;
            }
            else
            {
                toolStripMenuItemDown.Visible = true;
                toolStripMenuItemUp.Visible = true;
            }

            // A row with no ingredient gets no menu at all.
            if (this.CurrentlyActiveItem == null)
            {
                e.Cancel = true;
                return;
            }

            this.toolStripMenuItemIAmount.Text = "Specify amount of " + (this.CurrentlyActiveItem.ToString()) + " to use";

            // Move options depend on the row's position inside a RecipeControl. A row that is
            // detached or hosted elsewhere gets no menu.
            RecipeControl TheParentControl = GetParentRecipeControl(this);

            if (TheParentControl == null)
            {
                e.Cancel = true;
                return;
            }

            toolStripMenuItemDown.Text = "Move " + (this.CurrentlyActiveItem.ToString()) + " down";
            toolStripMenuItemUp.Text = "Move " + (this.CurrentlyActiveItem.ToString()) + " up";

            // Up and Down are enabled independently; Both enables each of them.
            RepositionIngredient.IngredientMoveOptions MoveState = RepositionIngredient.CanControlBeMoved(TheParentControl, this);
            if (MoveState == RepositionIngredient.IngredientMoveOptions.Up || MoveState == RepositionIngredient.IngredientMoveOptions.Both)
            {
                toolStripMenuItemUp.Enabled = true;
            }
            else
                toolStripMenuItemUp.Enabled = false;

            if (MoveState == RepositionIngredient.IngredientMoveOptions.Down || MoveState == RepositionIngredient.IngredientMoveOptions.Both)
            {
                toolStripMenuItemDown.Enabled = true;
            }
            else
                toolStripMenuItemDown.Enabled = false;
        }

        /// <summary>
        /// Method returns the parent recipe control.
        /// </summary>
        /// <returns></returns>
        private RecipeControl GetParentRecipeControl(Control theControl)
        {
            // Walks up the parent chain until a RecipeControl is found, or returns null at the
            // top.
            if (theControl.Parent == null)
                return null;
            if (theControl.Parent is RecipeControl)
                return (RecipeControl)theControl.Parent;
            else
                return GetParentRecipeControl(theControl.Parent);
        }

        /// <summary>
        /// Context menu item click handler for "move up".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuMoveUp_Clicked(object sender, EventArgs e)
        {
            // The bool is true for up and false for down, although each direction also has its own
            // event.
            if (MoveUpEvent != null)
                MoveUpEvent(this, true);
        }

        /// <summary>
        /// Context menu item click handler for "move down".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuMoveDown_Clicked(object sender, EventArgs e)
        {
            if (MoveDownEvent != null)
                MoveDownEvent(this, false);
        }

        /// <summary>
        /// Delegate for handling the move up down events.
        /// </summary>
        public delegate void MoveIngredientEventHandler(object sender, bool up);

        /// <summary>
        /// Event is called when the user has requested that the ingredient move up a spot.
        /// </summary>
        public event MoveIngredientEventHandler MoveUpEvent;

        /// <summary>
        /// Event is called when the user has requested that the ingredient move down a spot.
        /// </summary>
        public event MoveIngredientEventHandler MoveDownEvent;

        /// <summary>
        /// Event is called when the user clicks the button to specify an amount to use.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuSpecifyAmount_Clicked(object sender, EventArgs e)
        {
            using (IngredientAmountForm theForm = new IngredientAmountForm(this.CurrentlyActiveItem))
            {
                DialogResult dr = theForm.ShowDialog();
                // AmountEntered is read before the form is disposed.
                decimal amountEntered = theForm.AmountEntered;
                theForm.Dispose();

                // Only Cancel aborts. Any other dialog result reports the amount.
                if (dr == DialogResult.Cancel)
                    return;
                if (AmountSpecifiedEvent != null)
                    AmountSpecifiedEvent(this, amountEntered);
            }
        }

        /// <summary>
        /// Delegate is used to handle the amount specified event for the ingredient.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="amount"></param>
        public delegate void IngredientAmountEventHandler(object sender, decimal amount);

        /// <summary>
        /// Event is called whenever the ingredient has an amount specified for it.
        /// </summary>
        public event IngredientAmountEventHandler AmountSpecifiedEvent;

        /// <summary>
        /// Method will add the ingredient to the shopping list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuAddToShoppingList_Clicked(object sender, EventArgs e)
        {
            // Uses the combo box's current selection rather than CurrentlyActiveItem.
            RecipeEntry SelectedItem = GetComboBoxSelectedItem();
            if (SelectedItem == null || SelectedItem.RecipeIngredient == null)
                return;
            // When AddItemToList returns false, no confirmation is shown.
            if (ShoppingList.AddItemToList(new ShoppingItem(SelectedItem.RecipeIngredient)) == false)
                return;
            MessageBox.Show("Ingredient added to shopping list.", "Added", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Method will basically call the method to allow the user to update the masterlist from this recipe.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuViewUpdateIngredient_Clicked(object sender, EventArgs e)
        {
            // Nothing is done unless a listener is attached.
            if (ViewUpdateIngredientEvent == null) return;
            RecipeEntry SelectedItem = GetComboBoxSelectedItem();
            if (SelectedItem == null || SelectedItem.RecipeIngredient == null)
            {
                return;
            }
            ViewUpdateIngredientEvent(this, SelectedItem.RecipeIngredient);
        }

        /// <summary>
        /// Delegate for handling the event when the user clicks the view/update button for an individual ingredient.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ingredient"></param>
        public delegate void ViewUpdateIngredientEventHandler(object sender, Ingredient ingredient);

        /// <summary>
        /// Event is fired when the user wants to view/update an ingredient.
        /// </summary>
        public event ViewUpdateIngredientEventHandler ViewUpdateIngredientEvent;

        /// <summary>
        /// Method will handle the event that the user wants to find and replace the ingredient.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuFindReplace_Clicked(object sender, EventArgs e)
        {
            if (FindReplaceIngredientEvent == null) return;
            RecipeEntry SelectedItem = GetComboBoxSelectedItem();
            if (SelectedItem == null || SelectedItem.RecipeIngredient == null) return;
            FindReplaceIngredientEvent(this, SelectedItem.RecipeIngredient);
        }

        /// <summary>
        /// Delegate function to handle find replace for ingredient events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ingredient"></param>
        public delegate void FindReplaceIngredientEventHandler(object sender, Ingredient ingredient);

        /// <summary>
        /// Event fires whenever user wants to find replace an ingredient.
        /// </summary>
        public event FindReplaceIngredientEventHandler FindReplaceIngredientEvent;

        /// <summary>
        /// If locking enabled, based on current lock/unlock picture, turn on off the lock.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LockUnlock_Click(object sender, EventArgs e)
        {
            if (this.pictureBoxLocked.Visible)
                TurnOnOffLock(false);
            else
                TurnOnOffLock(true);
        }

        /// <summary>
        /// Method will turn on off the lock for this control.
        /// </summary>
        /// <param name="lockTheControl"></param>
        public void TurnOnOffLock(bool lockTheControl)
        {
            // These settings apply only when locking is enabled. When it is off, both icons are
            // hidden, the row stays editable and the remove button is left as it is.
            if (RecipeLockUnlockEnabled)
            {
                if (lockTheControl == false)
                {
                    this.pictureBoxLocked.Visible = false;
                    this.pictureBoxUnlocked.Visible = true;
                    this.comboBoxFlavor.Enabled = true;
                    // An increment of -1 means it was never set, so the spinner keeps its current
                    // increment.
                    if (IngredientPercentageIncrement > -1)
                        this.numericUpDownPercentage.Increment = IngredientPercentageIncrement;
                    this.numericUpDownPercentage.ReadOnly = false;
                    this.buttonRemove.Enabled = true;
                    if (NoNicButton != null)
                        NoNicButton.Enabled = true;
                }
                else
                {
                    this.pictureBoxLocked.Visible = true;
                    this.pictureBoxUnlocked.Visible = false;
                    this.comboBoxFlavor.Enabled = false;
                    // An increment of 0 makes the arrows do nothing, and ReadOnly blocks typing.
                    // Together they freeze the percentage.
                    numericUpDownPercentage.Increment = 0;
                    this.numericUpDownPercentage.ReadOnly = true;
                    this.buttonRemove.Enabled = false;
                    if (NoNicButton != null)
                        NoNicButton.Enabled = false;
                }
            }
            else
            {
                this.pictureBoxLocked.Visible = false;
                this.pictureBoxUnlocked.Visible = false;
                this.comboBoxFlavor.Enabled = true;
                if (IngredientPercentageIncrement > -1)
                    this.numericUpDownPercentage.Increment = IngredientPercentageIncrement;
                this.numericUpDownPercentage.ReadOnly = false;
            }

        }

        /// <summary>
        /// Method runs when the control is loaded. It locks the control (only shown when locking is enabled).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IngredientControl_Load(object sender, EventArgs e)
        {
            // Rows start locked when shown. With locking disabled, this call only hides the lock
            // icons.
            this.TurnOnOffLock(true);
        }

        private void contextMenuStripMoveIngredient_ParentChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Method tracks when we have been removed from our parent.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IngredientControl_ParentChanged(object sender, EventArgs e)
        {
            // Tracks whether the row is currently detached, for example while it is being moved.
            if (Parent == null)
                RemovedFromParent = true;
            else
                RemovedFromParent = false;
        }

        /// <summary>
        /// Method displays the ingredient value for the item if present. Used here instead of a popup
        /// because since this control can be removed from parent or moved, we can lose the handlers for
        /// the event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxInfo_MouseEnter(object sender, EventArgs e)
        {
                // Old tips are cleared first so notes from a previously selected ingredient never
                // show. The current notes are set again on each hover.
                toolTip1.RemoveAll();
            if (CurrentlyActiveItem == null || !this.pictureBoxInfo.Visible ||
                CurrentlyActiveItem.RecipeIngredient == null || CurrentlyActiveItem.RecipeIngredient.DefaultNotes == null ||
                CurrentlyActiveItem.RecipeIngredient.DefaultNotes.Trim() == "") return;
            string notes = CurrentlyActiveItem.RecipeIngredient.DefaultNotes;
            toolTip1.SetToolTip(this.pictureBoxInfo, notes);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label labelType;
        private Label labelPercentage;
        private Button buttonRemove;
        private Label labelPGPercentage;
        private Label labelVGPercentage;
        private Label labelNicotine;
        private Label labelAmountToAdd;
        private Label labelDrops;
        private Label labelTotalPercentage;
        private HelpProvider helpProvider1;
        private Label labelGrams;
        public CustomNumericUpDown numericUpDownPercentage;
        private ContextMenuStrip contextMenuStripMoveIngredient;
        private ToolStripMenuItem toolStripMenuItemUp;
        private ToolStripMenuItem toolStripMenuItemDown;
        private ToolStripMenuItem toolStripMenuItemIAmount;
        private Label labelInvAmount;
        private PictureBox pictureBoxLocked;
        private PictureBox pictureBoxUnlocked;
        public RecipeEntryCombobox comboBoxFlavor;
        private ToolStripMenuItem toolStripMenuItemAddToShopping;
        private ToolStripMenuItem toolStripMenuItemViewUpdate;
        private ToolStripMenuItem toolStripMenuItemFindReplace;
        private PictureBox pictureBoxInfo;
        private ToolTip toolTip1;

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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IngredientControl));
            this.labelType = new Label();
            this.labelPercentage = new Label();
            this.buttonRemove = new Button();
            this.labelPGPercentage = new Label();
            this.labelVGPercentage = new Label();
            this.labelNicotine = new Label();
            this.labelAmountToAdd = new Label();
            this.labelDrops = new Label();
            this.labelTotalPercentage = new Label();
            this.helpProvider1 = new HelpProvider();
            this.labelGrams = new Label();
            this.contextMenuStripMoveIngredient = new ContextMenuStrip(this.components);
            this.toolStripMenuItemUp = new ToolStripMenuItem();
            this.toolStripMenuItemDown = new ToolStripMenuItem();
            this.toolStripMenuItemIAmount = new ToolStripMenuItem();
            this.toolStripMenuItemAddToShopping = new ToolStripMenuItem();
            this.toolStripMenuItemViewUpdate = new ToolStripMenuItem();
            this.toolStripMenuItemFindReplace = new ToolStripMenuItem();
            this.labelInvAmount = new Label();
            this.pictureBoxLocked = new PictureBox();
            this.pictureBoxUnlocked = new PictureBox();
            this.pictureBoxInfo = new PictureBox();
            this.toolTip1 = new ToolTip(this.components);
            this.numericUpDownPercentage = new CustomNumericUpDown();
            this.comboBoxFlavor = new RecipeEntryCombobox();
            this.contextMenuStripMoveIngredient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLocked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnlocked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercentage)).BeginInit();
            this.SuspendLayout();
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new Point(0, 3);
            this.labelType.Name = "labelType";
            this.labelType.Size = new Size(36, 13);
            this.labelType.TabIndex = 0;
            this.labelType.Text = "Flavor";
            this.labelType.Click += new EventHandler(this.IngredientControl_Enter);
            // 
            // labelPercentage
            // 
            this.labelPercentage.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labelPercentage.AutoSize = true;
            this.labelPercentage.Location = new Point(297, 3);
            this.labelPercentage.Name = "labelPercentage";
            this.labelPercentage.Size = new Size(15, 13);
            this.labelPercentage.TabIndex = 3;
            this.labelPercentage.Text = "%";
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.buttonRemove, "Remove this ingredient from the recipe.");
            this.buttonRemove.Location = new Point(320, 0);
            this.buttonRemove.Name = "buttonRemove";
            this.helpProvider1.SetShowHelp(this.buttonRemove, true);
            this.buttonRemove.Size = new Size(75, 21);
            this.buttonRemove.TabIndex = 4;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            // 
            // labelPGPercentage
            // 
            this.labelPGPercentage.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.labelPGPercentage, "The percentage of PG in the ingredient.");
            this.labelPGPercentage.Location = new Point(467, 3);
            this.labelPGPercentage.Name = "labelPGPercentage";
            this.helpProvider1.SetShowHelp(this.labelPGPercentage, true);
            this.labelPGPercentage.Size = new Size(50, 15);
            this.labelPGPercentage.TabIndex = 5;
            this.labelPGPercentage.Text = "PG%";
            this.labelPGPercentage.TextAlign = ContentAlignment.TopCenter;
            this.labelPGPercentage.Click += new EventHandler(this.IngredientControl_Enter);
            // 
            // labelVGPercentage
            // 
            this.labelVGPercentage.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.labelVGPercentage, "The percentage of VG in the ingredient.");
            this.labelVGPercentage.Location = new Point(532, 3);
            this.labelVGPercentage.Name = "labelVGPercentage";
            this.helpProvider1.SetShowHelp(this.labelVGPercentage, true);
            this.labelVGPercentage.Size = new Size(50, 15);
            this.labelVGPercentage.TabIndex = 6;
            this.labelVGPercentage.Text = "VG%";
            this.labelVGPercentage.TextAlign = ContentAlignment.TopCenter;
            this.labelVGPercentage.Click += new EventHandler(this.IngredientControl_Enter);
            // 
            // labelNicotine
            // 
            this.helpProvider1.SetHelpString(this.labelNicotine, "The total number of MG's of nicotine being added with the ingredient.");
            this.labelNicotine.Location = new Point(775, 3);
            this.labelNicotine.Name = "labelNicotine";
            this.helpProvider1.SetShowHelp(this.labelNicotine, true);
            this.labelNicotine.Size = new Size(50, 15);
            this.labelNicotine.TabIndex = 7;
            this.labelNicotine.Text = "mg";
            this.labelNicotine.TextAlign = ContentAlignment.TopCenter;
            this.labelNicotine.Visible = false;
            // 
            // labelAmountToAdd
            // 
            this.labelAmountToAdd.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.labelAmountToAdd, "The total number of ML's that will be added to the recipe based on the percentage that was selected.");
            this.labelAmountToAdd.Location = new Point(597, 3);
            this.labelAmountToAdd.Name = "labelAmountToAdd";
            this.helpProvider1.SetShowHelp(this.labelAmountToAdd, true);
            this.labelAmountToAdd.Size = new Size(50, 15);
            this.labelAmountToAdd.TabIndex = 8;
            this.labelAmountToAdd.Text = "ml";
            this.labelAmountToAdd.TextAlign = ContentAlignment.TopCenter;
            this.labelAmountToAdd.Click += new EventHandler(this.IngredientControl_Enter);
            // 
            // labelDrops
            // 
            this.labelDrops.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.labelDrops, "Based on the drops/ml for the ingredient, this is the total number of drops needed to obtain the percentage that was specified.");
            this.labelDrops.Location = new Point(662, 3);
            this.labelDrops.Name = "labelDrops";
            this.helpProvider1.SetShowHelp(this.labelDrops, true);
            this.labelDrops.Size = new Size(50, 15);
            this.labelDrops.TabIndex = 9;
            this.labelDrops.Text = "Drops";
            this.labelDrops.TextAlign = ContentAlignment.TopCenter;
            this.labelDrops.Click += new EventHandler(this.IngredientControl_Enter);
            // 
            // labelTotalPercentage
            // 
            this.labelTotalPercentage.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.labelTotalPercentage, "The percentage of the ingredient being added to the recipe.");
            this.labelTotalPercentage.Location = new Point(792, 3);
            this.labelTotalPercentage.Name = "labelTotalPercentage";
            this.helpProvider1.SetShowHelp(this.labelTotalPercentage, true);
            this.labelTotalPercentage.Size = new Size(50, 15);
            this.labelTotalPercentage.TabIndex = 10;
            this.labelTotalPercentage.Text = "Total%";
            this.labelTotalPercentage.TextAlign = ContentAlignment.TopCenter;
            this.labelTotalPercentage.Click += new EventHandler(this.IngredientControl_Enter);
            // 
            // labelGrams
            // 
            this.labelGrams.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.helpProvider1.SetHelpString(this.labelGrams, "Based on the drops/ml for the ingredient, this is the total number of drops needed to obtain the percentage that was specified.");
            this.labelGrams.Location = new Point(727, 3);
            this.labelGrams.Name = "labelGrams";
            this.helpProvider1.SetShowHelp(this.labelGrams, true);
            this.labelGrams.Size = new Size(50, 15);
            this.labelGrams.TabIndex = 11;
            this.labelGrams.Text = "Grams";
            this.labelGrams.TextAlign = ContentAlignment.TopCenter;
            this.labelGrams.Click += new EventHandler(this.IngredientControl_Enter);
            // 
            // contextMenuStripMoveIngredient
            // 
            this.contextMenuStripMoveIngredient.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemUp,
            this.toolStripMenuItemDown,
            this.toolStripMenuItemIAmount,
            this.toolStripMenuItemAddToShopping,
            this.toolStripMenuItemViewUpdate,
            this.toolStripMenuItemFindReplace});
            this.contextMenuStripMoveIngredient.Name = "contextMenuStripMoveIngredient";
            this.contextMenuStripMoveIngredient.Size = new Size(239, 136);
            this.contextMenuStripMoveIngredient.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripMoveIngredient_Opening);
            // 
            // toolStripMenuItemUp
            // 
            this.toolStripMenuItemUp.Name = "toolStripMenuItemUp";
            this.toolStripMenuItemUp.Size = new Size(238, 22);
            this.toolStripMenuItemUp.Text = "Move ingredient up";
            // 
            // toolStripMenuItemDown
            // 
            this.toolStripMenuItemDown.Name = "toolStripMenuItemDown";
            this.toolStripMenuItemDown.Size = new Size(238, 22);
            this.toolStripMenuItemDown.Text = "Move ingredient down";
            // 
            // toolStripMenuItemIAmount
            // 
            this.toolStripMenuItemIAmount.Name = "toolStripMenuItemIAmount";
            this.toolStripMenuItemIAmount.Size = new Size(238, 22);
            this.toolStripMenuItemIAmount.Text = "Specify amount of ? to use";
            // 
            // toolStripMenuItemAddToShopping
            // 
            this.toolStripMenuItemAddToShopping.Name = "toolStripMenuItemAddToShopping";
            this.toolStripMenuItemAddToShopping.Size = new Size(238, 22);
            this.toolStripMenuItemAddToShopping.Text = "Add ingredient to shopping list";
            // 
            // toolStripMenuItemViewUpdate
            // 
            this.toolStripMenuItemViewUpdate.Name = "toolStripMenuItemViewUpdate";
            this.toolStripMenuItemViewUpdate.Size = new Size(238, 22);
            this.toolStripMenuItemViewUpdate.Text = "View/update ingredient";
            // 
            // toolStripMenuItemFindReplace
            // 
            this.toolStripMenuItemFindReplace.Name = "toolStripMenuItemFindReplace";
            this.toolStripMenuItemFindReplace.Size = new Size(238, 22);
            this.toolStripMenuItemFindReplace.Text = "Find/replace ingredient";
            // 
            // labelInvAmount
            // 
            this.labelInvAmount.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labelInvAmount.Location = new Point(418, 3);
            this.labelInvAmount.Name = "labelInvAmount";
            this.labelInvAmount.Size = new Size(45, 15);
            this.labelInvAmount.TabIndex = 12;
            this.labelInvAmount.Text = "Amount";
            this.labelInvAmount.TextAlign = ContentAlignment.TopCenter;
            // 
            // pictureBoxLocked
            // 
            this.pictureBoxLocked.Image = ((Image)(resources.GetObject("pictureBoxLocked.Image")));
            this.pictureBoxLocked.Location = new Point(44, 1);
            this.pictureBoxLocked.Name = "pictureBoxLocked";
            this.pictureBoxLocked.Size = new Size(20, 20);
            this.pictureBoxLocked.TabIndex = 13;
            this.pictureBoxLocked.TabStop = false;
            this.pictureBoxLocked.Visible = false;
            this.pictureBoxLocked.Click += new EventHandler(this.LockUnlock_Click);
            // 
            // pictureBoxUnlocked
            // 
            this.pictureBoxUnlocked.Image = ((Image)(resources.GetObject("pictureBoxUnlocked.Image")));
            this.pictureBoxUnlocked.Location = new Point(44, 1);
            this.pictureBoxUnlocked.Name = "pictureBoxUnlocked";
            this.pictureBoxUnlocked.Size = new Size(20, 20);
            this.pictureBoxUnlocked.TabIndex = 14;
            this.pictureBoxUnlocked.TabStop = false;
            this.pictureBoxUnlocked.Visible = false;
            this.pictureBoxUnlocked.Click += new EventHandler(this.LockUnlock_Click);
            // 
            // pictureBoxInfo
            // 
            this.pictureBoxInfo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pictureBoxInfo.Image = ((Image)(resources.GetObject("pictureBoxInfo.Image")));
            this.pictureBoxInfo.Location = new Point(402, 5);
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.Size = new Size(14, 14);
            this.pictureBoxInfo.TabIndex = 15;
            this.pictureBoxInfo.TabStop = false;
            this.pictureBoxInfo.MouseEnter += new EventHandler(this.pictureBoxInfo_MouseEnter);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 1000;
            this.toolTip1.AutoPopDelay = 32767;
            this.toolTip1.InitialDelay = 1000;
            this.toolTip1.ReshowDelay = 1;
            // 
            // numericUpDownPercentage
            // 
            this.numericUpDownPercentage.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.numericUpDownPercentage.DecimalPlaces = 2;
            this.numericUpDownPercentage.Enabled = false;
            this.helpProvider1.SetHelpString(this.numericUpDownPercentage, "Specify the percentage of the ingredient to add.");
            this.numericUpDownPercentage.Location = new Point(234, 1);
            this.numericUpDownPercentage.Name = "numericUpDownPercentage";
            this.helpProvider1.SetShowHelp(this.numericUpDownPercentage, true);
            this.numericUpDownPercentage.Size = new Size(57, 20);
            this.numericUpDownPercentage.TabIndex = 1;
            this.numericUpDownPercentage.ValueChanged += new EventHandler(this.numericUpDownPercentage_ValueChanged);
            this.numericUpDownPercentage.Enter += new EventHandler(this.numericUpDownPercentage_Enter);
            this.numericUpDownPercentage.KeyDown += new KeyEventHandler(this.numericUpDownPercentage_KeyDown);
            // 
            // comboBoxFlavor
            // 
            this.comboBoxFlavor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.comboBoxFlavor.BackColor = SystemColors.Window;
            this.comboBoxFlavor.DropDownHeight = 400;
            this.comboBoxFlavor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFlavor.FormattingEnabled = true;
            this.helpProvider1.SetHelpString(this.comboBoxFlavor, "Select one of the defined ingredients to add to the recipe.");
            this.comboBoxFlavor.IntegralHeight = false;
            this.comboBoxFlavor.Location = new Point(70, 0);
            this.comboBoxFlavor.Name = "comboBoxFlavor";
            this.helpProvider1.SetShowHelp(this.comboBoxFlavor, true);
            this.comboBoxFlavor.Size = new Size(148, 21);
            this.comboBoxFlavor.TabIndex = 2;
            this.comboBoxFlavor.OverItemSelectedEvent += new ComboBoxWithSubItems.ItemSelectedHandler(this.comboBoxFlavor_SelectedIndexChangedEvent);
            // 
            // IngredientControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStripMoveIngredient;
            this.Controls.Add(this.pictureBoxInfo);
            this.Controls.Add(this.pictureBoxUnlocked);
            this.Controls.Add(this.pictureBoxLocked);
            this.Controls.Add(this.labelInvAmount);
            this.Controls.Add(this.numericUpDownPercentage);
            this.Controls.Add(this.labelGrams);
            this.Controls.Add(this.labelTotalPercentage);
            this.Controls.Add(this.labelDrops);
            this.Controls.Add(this.labelAmountToAdd);
            this.Controls.Add(this.labelNicotine);
            this.Controls.Add(this.labelVGPercentage);
            this.Controls.Add(this.labelPGPercentage);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.labelPercentage);
            this.Controls.Add(this.comboBoxFlavor);
            this.Controls.Add(this.labelType);
            this.Name = "IngredientControl";
            this.Size = new Size(852, 21);
            this.Load += new EventHandler(this.IngredientControl_Load);
            this.SizeChanged += new EventHandler(this.IngredientControl_SizeChanged);
            this.Enter += new EventHandler(this.IngredientControl_Enter);
            this.ParentChanged += new EventHandler(this.IngredientControl_ParentChanged);
            this.contextMenuStripMoveIngredient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLocked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnlocked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercentage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
