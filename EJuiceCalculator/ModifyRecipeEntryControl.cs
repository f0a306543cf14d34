/*
 * Shows one ingredient row of a recipe being changed. For that ingredient it shows the current and
 * desired percentage, and the drops, ml and grams that must be added to the existing bottle to
 * reach the desired recipe. When the desired spinner changes, the value is written into the
 * desired entry and MakeChangesIfRequired recalculates the desired recipe. It then runs checks for
 * this flavor, nicotine, total flavor share and PG/VG. Each check works out how many ml the target
 * batch must grow when the bottle already holds more of something than the target allows, logs
 * that, and passes the increase to the owner through AmountToMakeChangedEvent. A static preferred
 * mixing method is broadcast through a static event and bolds the matching output label on every
 * live row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelroFen;
using static SelroFen.DefaultOptions;

namespace EJuiceCalculator
{
    public class ModifyRecipeEntryControl : UserControl
    {
        /// <summary>
        /// Design-time X positions, captured in the constructor before any layout change, so
        /// HideValues can put the ml and grams columns back after shifting them left.
        /// </summary>
        private int OriginalMLLabelLocationX = 0;
        private int OriginalMLLocationX = 0;
        private int OriginalGramsLabelLocationX = 0;
        private int OriginalGramsLocationX = 0;

        /// <summary>
        /// Static, so a single assignment to PreferredMixingMethod reaches every row that
        /// subscribed in its constructor.
        /// </summary>
        public static event PreferredMixingMethodChangedEventHandler PreferredChanged = null;

        /// <summary>
        /// Shared by all rows; None leaves every output label in the regular font.
        /// </summary>
        private static PreferredMixingMethods preferredMixingMethod = PreferredMixingMethods.None;

        public static PreferredMixingMethods PreferredMixingMethod
        {
            get { return preferredMixingMethod; }
            set
            {
                // The value is stored before raising the event because each handler reads the
                // static field, not the event arguments, which are passed as null.
                preferredMixingMethod = value;
                if (PreferredChanged != null)
                {
                    PreferredChanged(null, null);
                }
            }
        }

        /// <summary>
        /// -1 means no increment is configured. The value is copied to the desired spinner only
        /// inside PreferredMixingMethodChanged, so it takes effect when a row is constructed or
        /// when the preferred method is set.
        /// </summary>
        public static decimal IngredientPercentageIncrement = -1;

        public delegate void RemoveControlRequestedEventHandler(object sender, EventArgs e);

        public delegate void FlavorPercentageChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// The decimal is the number of ml by which the target batch must grow, not the new total.
        /// </summary>
        public delegate void AmountToMakeChangeHandler(object sender, decimal addXml);

        public delegate void LoggingChangeHandler(object sender, string logMessage);

        public delegate void PreferredMixingMethodChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised with null event args by the Remove button; the control does not detach itself
        /// here, see RemoveControlFromParent.
        /// </summary>
        public event RemoveControlRequestedEventHandler RemoveMe;

        /// <summary>
        /// Raised after the desired value has been written and MakeChangesIfRequired has run, so
        /// listeners see the recalculated desired recipe.
        /// </summary>
        public event FlavorPercentageChangedEventHandler FlavorPercentageChanged;

        public event AmountToMakeChangeHandler AmountToMakeChangedEvent;

        public event LoggingChangeHandler LogChangeEvent;

        /// <summary>
        /// The Current pair describes what is already in the bottle and the Desired pair the
        /// target. Every difference shown or checked here is Desired minus Current.
        /// </summary>
        public RecipeEntry CurrentRecipeEntry;

        public Recipe CurrentRecipe;

        public RecipeEntry DesiredRecipeEntry;

        public Recipe DesiredRecipe;

        /// <summary>
        /// When true the row is a newly added ingredient: its current percentage is forced to 0 and
        /// the Remove button is shown.
        /// </summary>
        private bool AddedIngredient;

        /// <summary>
        /// Shared across all rows and created lazily on the first PreferredMixingMethodChanged
        /// call, from the fonts of the first row built.
        /// </summary>
        private static Font BoldFont = null;

        private static Font NonBoldFont = null;

        /// <summary>
        /// Used as a suppression counter. While it holds any entry,
        /// numericUpDownDesiredPercentage_ValueChanged returns at once. Each Add(true) is paired
        /// with one RemoveAt(0), so nested suppressions unwind correctly.
        /// </summary>
        private List<bool> IgnoreDesiredPercentageChangedEvent = new List<bool>();

        public enum ControlTypeValues
        {
            Nicotine,
            PGEntry,
            VGEntry,
            Flavor
        }

        /// <summary>
        /// Defaults to Flavor. MakeChangesIfRequired runs the per-flavor check only for this type.
        /// </summary>
        ControlTypeValues controlType = ControlTypeValues.Flavor;

        public ControlTypeValues ControlType
        {
            get
            { return controlType; }
            set
            { ChangeControlType(value); }
        }

        /// <summary>
        /// The original X positions must be read before anything can move the labels, because
        /// HideValues restores from them.
        /// </summary>
        public ModifyRecipeEntryControl()
        {
            InitializeComponent();

            OriginalMLLabelLocationX = labelMLLabel.Location.X;
            OriginalMLLocationX = labelMLtoAdd.Location.X;
            OriginalGramsLabelLocationX = labelGramsLabel.Location.X;
            OriginalGramsLocationX = labelGramsValue.Location.X;
            ChangeControlType(controlType);

            labelDropsToAdd.Text = "";
            labelMLtoAdd.Text = "";
            labelGramsValue.Text = "";

            // Subscribing to a static event keeps this row referenced until
            // RemoveControlFromParent unsubscribes it. The immediate call applies the current
            // preference and increment to the new row.
            PreferredChanged += PreferredMixingMethodChanged;
            PreferredMixingMethodChanged(null, null);
            
        }

        /// <summary>
        /// Bolds whichever of the drops, grams or ml value labels matches the preferred mixing
        /// method and regularises the other two; None or any other value leaves all three regular.
        /// </summary>
        public void PreferredMixingMethodChanged(object sender, EventArgs e)
        {
            if (BoldFont == null)
            {
                // The regular font is taken from the drops label and the bold one is derived from
                // the grams label, both of the row that first reaches this line.
                NonBoldFont = labelDropsToAdd.Font;
                BoldFont = new Font(labelGramsValue.Font, FontStyle.Bold);
            }

            if (preferredMixingMethod == PreferredMixingMethods.Drops)
            {
                labelDropsToAdd.Font = BoldFont;
                labelGramsValue.Font = NonBoldFont;
                labelMLtoAdd.Font = NonBoldFont;
            }
            else if (preferredMixingMethod == PreferredMixingMethods.Grams)
            {
                labelDropsToAdd.Font = NonBoldFont;
                labelGramsValue.Font = BoldFont;
                labelMLtoAdd.Font = NonBoldFont;
            }
            else if (preferredMixingMethod == PreferredMixingMethods.MLs)
            {
                labelDropsToAdd.Font = NonBoldFont;
                labelGramsValue.Font = NonBoldFont;
                labelMLtoAdd.Font = BoldFont;
            }
            else
            {
                labelDropsToAdd.Font = NonBoldFont;
                labelGramsValue.Font = NonBoldFont;
                labelMLtoAdd.Font = NonBoldFont;
            }


            // apply the configured increment when one is set
            if (IngredientPercentageIncrement > -1) { numericUpDownDesiredPercentage.Increment = IngredientPercentageIncrement; }
        }

        /// <summary>
        /// Use this rather than removing the row directly, so the static PreferredChanged event
        /// stops holding and updating the removed row.
        /// </summary>
        public void RemoveControlFromParent()
        {
            this.Parent.Controls.Remove(this);

            PreferredChanged -= PreferredMixingMethodChanged;
        }

        /// <summary>
        /// The parameters say what to hide: grams and drops. When drops are hidden the ml pair
        /// moves left into the drops slot. When only drops are hidden, grams moves into the ml
        /// pair's original slot. Otherwise every pair returns to its design-time X. The default
        /// call hides grams only.
        /// </summary>
        public void HideValues(bool grams = true, bool drops = false)
        {
            if (drops & grams)
            {
                labelDropsLabel.Visible = false;
                labelDropsToAdd.Visible = false;
                labelGramsLabel.Visible = false;
                labelGramsValue.Visible = false;
                // Both hidden: ml takes the drops column so no gap is left.
                labelMLLabel.Location = new Point(labelDropsLabel.Location.X, labelMLLabel.Location.Y);
                labelMLtoAdd.Location = new Point(labelDropsToAdd.Location.X, labelMLtoAdd.Location.Y);
            }
            else if (!drops & grams)
            {
                // Only grams hidden: drops stay, and ml returns to its own slot in case an earlier
                // call moved it.
                labelDropsLabel.Visible = true;
                labelDropsToAdd.Visible = true;
                labelGramsLabel.Visible = false;
                labelGramsValue.Visible = false;
                labelMLLabel.Location = new Point(OriginalMLLabelLocationX, labelMLLabel.Location.Y);
                labelMLtoAdd.Location = new Point(OriginalMLLocationX, labelMLtoAdd.Location.Y);
            }
            else if (drops & !grams)
            {
                labelDropsLabel.Visible = false;
                labelDropsToAdd.Visible = false;
                labelGramsLabel.Visible = true;
                labelGramsValue.Visible = true;
                labelMLLabel.Location = new Point(labelDropsLabel.Location.X, labelMLLabel.Location.Y);
                labelMLtoAdd.Location = new Point(labelDropsToAdd.Location.X, labelMLtoAdd.Location.Y);
                // Grams shifts into the slot the ml pair left, keeping the visible columns
                // contiguous.
                labelGramsLabel.Location = new Point(OriginalMLLabelLocationX, labelGramsLabel.Location.Y);
                labelGramsValue.Location = new Point(OriginalMLLocationX, labelGramsValue.Location.Y);
            }
            else
            {
                // Neither hidden: all labels are shown, and all moved pairs are restored from the
                // captured positions.
                labelDropsLabel.Visible = true;
                labelDropsToAdd.Visible = true;
                labelGramsLabel.Visible = true;
                labelGramsValue.Visible = true;
                labelMLLabel.Location = new Point(OriginalMLLabelLocationX, labelMLLabel.Location.Y);
                labelMLtoAdd.Location = new Point(OriginalMLLocationX, labelMLtoAdd.Location.Y);
                labelGramsLabel.Location = new Point(OriginalGramsLabelLocationX, labelGramsLabel.Location.Y);
                labelGramsValue.Location = new Point(OriginalGramsLocationX, labelGramsValue.Location.Y);
            }
        }

        /// <summary>
        /// Only stores the new type; no layout or visibility changes follow from it.
        /// </summary>
        private void ChangeControlType(ControlTypeValues newType)
        {
            controlType = newType;
        }

      

        /// <summary>
        /// Binds the row to a current/desired entry pair and their recipes, then fills the display
        /// for the ingredient type. Spinner writes are suppressed while filling; one explicit
        /// handler call at the end recalculates once with the final values.
        /// </summary>
        public void AssociateRecipeEntryToControl(RecipeEntry recipeEntry, RecipeEntry desiredEntry, Recipe currentRecipe, Recipe desiredRecipe , bool addedIngredient=false)
        {
            AddedIngredient = addedIngredient;
            CurrentRecipeEntry = recipeEntry;
            DesiredRecipeEntry = desiredEntry;
            CurrentRecipe = currentRecipe;
            DesiredRecipe = desiredRecipe;

            // Suppresses ValueChanged while the spinners are loaded; otherwise the first
            // assignment would trigger a recalculation before the other entries were bound.
            IgnoreDesiredPercentageChangedEvent.Add(true);
            // A null current entry is shown as a nicotine row with the name None and no percentage
            // controls.
            if (CurrentRecipeEntry == null)
            {
                labelType.Text = "Nicotine";
                textBoxFlavorName.Text = "None";
                numericUpDownCurrentPercentage.Visible = false;
                numericUpDownDesiredPercentage.Visible = false;
                numericUpDownDesiredPercentage.Enabled = false;
                labelCurrentPercentage.Visible = false;
                labelDesiredPercentage.Visible = false;
            }
            else
            {
                switch (CurrentRecipeEntry.RecipeIngredient.IngredientType)
                {
                    case Ingredient.IngredientTypeValues.Flavor:
                        labelType.Text = "Flavor";
                        // A flavor flagged as a default other ingredient is labelled Other but
                        // keeps flavor behaviour.
                        if (CurrentRecipeEntry.RecipeIngredient.DefaultOtherIngredientType) { labelType.Text = "Other"; }
                        textBoxFlavorName.Text = CurrentRecipeEntry.RecipeIngredient.ToString();
                        // Entries hold fractions and the spinners show percent, e.g. 0.025 becomes
                        // 2.5.
                        numericUpDownCurrentPercentage.Value = CurrentRecipeEntry.RecipePercentage*100;
                        numericUpDownDesiredPercentage.Value = DesiredRecipeEntry.RecipePercentage * 100;
                        numericUpDownCurrentPercentage.Visible = true;
                        numericUpDownDesiredPercentage.Visible = true;
                        numericUpDownDesiredPercentage.Enabled = true;
                        labelCurrentPercentage.Text = "Current %";
                        labelDesiredPercentage.Text = "Desired %";
                        break;
                    case Ingredient.IngredientTypeValues.Nicotine:
                        labelType.Text = "Nicotine";
                        textBoxFlavorName.Text = CurrentRecipeEntry.RecipeIngredient.ToString();
                        numericUpDownCurrentPercentage.Visible = false;
                        numericUpDownDesiredPercentage.Visible = false;
                        numericUpDownDesiredPercentage.Enabled = false;
                        labelCurrentPercentage.Visible = false;
                        labelDesiredPercentage.Visible = false;
                        break;
                    // PG and VG use the total share in the recipe rather than RecipePercentage.
                    // Their desired spinner stays enabled but hidden, so only the current share is
                    // visible.
                    case Ingredient.IngredientTypeValues.PGEntry:
                        labelType.Text = "PG";
                        textBoxFlavorName.Text = CurrentRecipeEntry.RecipeIngredient.ToString();
                        numericUpDownCurrentPercentage.Value = CurrentRecipeEntry.RecipeTotalPercentageInRecipe * 100;
                        numericUpDownDesiredPercentage.Value = DesiredRecipeEntry.RecipeTotalPercentageInRecipe * 100;
                        numericUpDownCurrentPercentage.Visible = true;
                        numericUpDownDesiredPercentage.Enabled = true;
                        labelCurrentPercentage.Text = "Current %";
                        numericUpDownDesiredPercentage.Visible = false;
                        labelDesiredPercentage.Visible = false;

                        break;
                    case Ingredient.IngredientTypeValues.VGEntry:
                        labelType.Text = "VG";
                        textBoxFlavorName.Text = CurrentRecipeEntry.RecipeIngredient.ToString();
                        numericUpDownCurrentPercentage.Value = CurrentRecipeEntry.RecipeTotalPercentageInRecipe * 100;
                        numericUpDownDesiredPercentage.Value = DesiredRecipeEntry.RecipeTotalPercentageInRecipe*100;
                        numericUpDownCurrentPercentage.Visible = true;
                        numericUpDownDesiredPercentage.Enabled = true;
                        labelCurrentPercentage.Text = "Current %";
                        numericUpDownDesiredPercentage.Visible = false;
                        labelDesiredPercentage.Visible = false;
                        break;
                    default:
                        break;
                }
              
            }

            if (AddedIngredient)
            {
                // Zeroing the current spinner also lifts the zero guard in the ValueChanged
                // handler, so an added ingredient may be set back to 0%.
                numericUpDownCurrentPercentage.Value = 0;
                buttonRemove.Visible = true;
            }
            else
            {
                buttonRemove.Visible = false;
            }
            // The suppression ends before the direct call below; otherwise that call would also be
            // ignored.
            IgnoreDesiredPercentageChangedEvent.RemoveAt(0);
           numericUpDownDesiredPercentage_ValueChanged(null, null);

        }

        /// <summary>
        /// Each value is the desired calculated amount minus the current one, i.e. what must be
        /// added to the bottle. Results above 1000 are divided by 1000 and suffixed with K: 1500 ml
        /// shows as 1.500K, while 12.3456 ml shows as 12.346. Negative differences are never
        /// scaled.
        /// </summary>
        public void UpdateLabels()
        {
            // Rows without a current entry, the nicotine placeholder, have nothing to compute.
            if (CurrentRecipeEntry == null)
            {
                return;
            }

            decimal ML = DesiredRecipeEntry.CalculatedAmountToAdd - CurrentRecipeEntry.CalculatedAmountToAdd;
            decimal dropsToAdd = DesiredRecipeEntry.CalculatedDrops - CurrentRecipeEntry.CalculatedDrops;
            decimal grams = DesiredRecipeEntry.CalculatedGrams - CurrentRecipeEntry.CalculatedGrams;

            if (ML > 1000)
            {
                labelMLtoAdd.Text = (ML / 1000).ToString("###0.000")+"K";
            }
            else
            {
                labelMLtoAdd.Text = (ML).ToString("###0.000");
            }

            if (dropsToAdd>1000)
            {
                labelDropsToAdd.Text = (dropsToAdd / 1000).ToString("###0.0") + "K";
            }
            else
            {
                labelDropsToAdd.Text = (dropsToAdd).ToString("###0.0");
            }

            if (grams > 1000)
            {
                labelGramsValue.Text = (grams / 1000).ToString("###0.000") + "K";
            }
            else
            {
                labelGramsValue.Text = (grams).ToString("###0.000");
            }
        }

        private void numericUpDownDesiredPercentage_Leave(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Makes changes if increasing the flavor percentages puts you outside of the desired amount to make
        /// </summary>
        public void MakeChangesIfRequired()
        {


            // Recalculation must come first, since every check below compares the freshly
            // calculated desired amounts with the current ones. The checks then run in order: this
            // flavor, nicotine, total flavor share, PG/VG. Each may enlarge the target through
            // AmountToMakeChangedEvent and recalculate, so later checks see the enlarged batch.
            DesiredRecipe.CalculateRecipe();
            
            
            // Only rows of Flavor type run the per-flavor check; the other checks run for every
            // row.
            if (ControlType == ControlTypeValues.Flavor)
            {
                MakeChangesForCurrentFlavor();
            }

            MakeChangesForNicotineV4();
            MakeChangesForTotalFlavorPercentageChanges();
            MakeChangesForPGorVGV2();
        }

        private void MakeChangesForPGorVG()
        {
            decimal AmountForPG = DesiredRecipe.PGEntry.CalculatedAmountToAdd-CurrentRecipe.PGEntry.CalculatedAmountToAdd;
            decimal AmountForVG = DesiredRecipe.VGEntry.CalculatedAmountToAdd - CurrentRecipe.VGEntry.CalculatedAmountToAdd;
            if (AmountForPG>=0 && AmountForVG>=0)
            {
                // Our desired values for PG and/or VG need no change..
                return;
            }

            if (AmountForVG < 0)
            {
                decimal AmountOfVGToAdd = (AmountForVG / DesiredRecipe.CalculatedAmountToMake) * -1;
                DesiredRecipe.PGEntry.RecipeTotalPercentageInRecipe = DesiredRecipe.CalculatedPGLevel - AmountOfVGToAdd;
                decimal VGPercent = (CurrentRecipe.VGEntry.CalculatedAmountToAdd - AmountForVG) / DesiredRecipe.CalculatedAmountToMake;
                if (VGPercent>DesiredRecipe.VGEntry.RecipeTotalPercentageInRecipe)
                {
                    DesiredRecipe.VGEntry.RecipeTotalPercentageInRecipe = VGPercent;
                }
            }
            else
            {
                decimal AmountOfPGToAdd = (AmountForPG / DesiredRecipe.CalculatedAmountToMake) * -1;
                DesiredRecipe.VGEntry.RecipeTotalPercentageInRecipe = DesiredRecipe.CalculatedVGLevel - AmountOfPGToAdd;
                decimal PGPercent = (CurrentRecipe.PGEntry.CalculatedAmountToAdd - AmountForPG) / DesiredRecipe.CalculatedAmountToMake;
                if (PGPercent > DesiredRecipe.PGEntry.RecipeTotalPercentageInRecipe)
                {
                    DesiredRecipe.PGEntry.RecipeTotalPercentageInRecipe = PGPercent;
                }
            }

            // Recalculate with the adjusted percentages.
            DesiredRecipe.CalculateRecipe();

        }

        /// <summary>
        /// For PG, then VG, checks whether the bottle already holds more than the desired amount.
        /// If the desired share is zero, the target percentage is raised instead. Otherwise the
        /// batch growth is the current amount divided by the desired share, minus the default
        /// amount to make. Example: 30 ml PG present, 20 ml desired in 100 ml gives share 0.2, so
        /// 30/0.2 − 100 = 50 ml more.
        /// </summary>
        private void MakeChangesForPGorVGV2()
        {
            // First we check PG.
            if (DesiredRecipe.PGEntry.CalculatedAmountToAdd < CurrentRecipe.PGEntry.CalculatedAmountToAdd)
            {
                // Current amount is higher than desired. Do some checks.
                decimal TmpPercent = DesiredRecipe.PGEntry.CalculatedAmountToAdd / DesiredRecipe.DefaultAmountToMake;
                // A zero share cannot be reached by growing the batch. The desired PG percentage
                // is reset to the level the recipe actually calculates to, plus the PG base
                // already in the bottle, which can't be taken out.
                if (TmpPercent == 0)
                {
                    // If the desired level could not be met. Reset it to the calculated level plus the PG already in the bottle.
                    DesiredRecipe.PGEntry.RecipeTotalPercentageInRecipe = DesiredRecipe.CalculatedPGLevel + CurrentRecipe.PGEntry.CalculatedAmountToAdd / DesiredRecipe.CalculatedAmountToMake;
                    // Keeps PG and VG summing to 1 after the PG share was raised.
                    DesiredRecipe.VGEntry.RecipeTotalPercentageInRecipe = 1 - DesiredRecipe.PGEntry.RecipeTotalPercentageInRecipe;
                    string logMessage = "Desired PG percentage could not be met and was adjusted to " + DesiredRecipe.PGEntry.RecipeTotalPercentageInRecipe.ToString("0.0%");
                    LogMessage(logMessage);
                    DesiredRecipe.CalculateRecipe();
                }
                else
                {
                    // The current amount weighs heavier than desired. We need to do some work.
                    // Increase our amount to make by the increased percentage needed.
                    decimal IncreaseAmnt = (CurrentRecipe.PGEntry.CalculatedAmountToAdd / TmpPercent) - DesiredRecipe.DefaultAmountToMake;
                    // The message is built before the threshold checks so that tiny increases are
                    // neither logged nor applied.
                    string logMessage = "With the total PG in current recipe the target amount must increase by " + IncreaseAmnt.ToString("###0.000") + "ml's to reach the desired PG level.";
                    // Only increases of at least 0.01 ml are logged, to avoid noise from rounding.
                    if (IncreaseAmnt >= 0.01m)
                    {
                        LogMessage(logMessage);
                    }
                    // Raise our amount to make.
                    if (IncreaseAmnt < 0.000000001m || AmountToMakeChangedEvent == null)
                    {
                        // Returning here also skips the VG check below, whenever the PG increase
                        // is negligible or no owner listens.
                        return;
                    }
                    // After this event the owner is expected to have enlarged the desired recipe's
                    // amount to make, which the recalculation then picks up.
                    AmountToMakeChangedEvent(this, IncreaseAmnt);
                    // Recalculate out what we're doing so the changes are effective.
                    DesiredRecipe.CalculateRecipe();
                }
            }
            // Now we check our VG volume.
            if (DesiredRecipe.VGEntry.CalculatedAmountToAdd < CurrentRecipe.VGEntry.CalculatedAmountToAdd)
            {
                // Current amount is higher than desired. Do some checks.
                decimal TmpPercent = DesiredRecipe.VGEntry.CalculatedAmountToAdd / DesiredRecipe.DefaultAmountToMake;
                // A zero desired VG share cannot be reached by growing the batch, so the desired
                // VG level is raised to the calculated level plus the VG already in the bottle.
                if (TmpPercent == 0)
                {
                    // If the desired level could not be met. Reset it to the calculated level plus the VG already in the bottle.
                    DesiredRecipe.VGEntry.RecipeTotalPercentageInRecipe = DesiredRecipe.CalculatedVGLevel + CurrentRecipe.VGEntry.CalculatedAmountToAdd / DesiredRecipe.CalculatedAmountToMake;
                    // Mirrors the PG branch: PG gets whatever share VG leaves.
                    DesiredRecipe.PGEntry.RecipeTotalPercentageInRecipe = 1 - DesiredRecipe.VGEntry.RecipeTotalPercentageInRecipe;
                    string logMessage = "Desired VG percentage could not be met and was adjusted to " + DesiredRecipe.VGEntry.RecipeTotalPercentageInRecipe.ToString("0.0%");
                    LogMessage(logMessage);
                    DesiredRecipe.CalculateRecipe();
                }
                else
                {
                    // The current amount weighs heavier than desired. We need to do some work.
                    decimal increaseAmnt = (CurrentRecipe.VGEntry.CalculatedAmountToAdd / TmpPercent) - DesiredRecipe.DefaultAmountToMake;
                    // The VG growth follows the PG formula. Example: 40 ml VG present, 25 ml
                    // desired in 100 ml gives 40/0.25 − 100 = 60 ml.
                    string logMessage = "With the total VG in current recipe the target amount must increase by " + increaseAmnt.ToString("###0.000") + "ml's to reach the desired VG level.";
                    if (increaseAmnt >= 0.01m)
                    {
                        LogMessage(logMessage);
                    }
                    // Raise our amount to make.
                    if (AmountToMakeChangedEvent != null)
                    {
                        // Unlike the PG branch, a negligible VG increase simply skips the event
                        // instead of returning early.
                        if (increaseAmnt >= 0.000000001m)
                        {
                            AmountToMakeChangedEvent(this, increaseAmnt);
                            DesiredRecipe.CalculateRecipe();
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Grows the batch so that the PG, VG and other non-flavor, non-nicotine liquid already in
        /// the bottle fits into the share left after flavors and nicotine. With T the combined
        /// flavor plus nicotine share, O that base volume and A the current amount, it solves (1 −
        /// T)(A + x) = O for x.
        /// </summary>
        private void MakeChangesForTotalFlavorPercentageChanges()
        {

            // Find the total of all flavors both in the percentage make up and nicotine ratios.
            decimal totalFlavors = 0;
            // Nicotine carried by nicotine-bearing flavors counts against the nicotine share:
            // strength divided by the target mg/ml, times the flavor's percentage.
            decimal totalNicotineAmount = 0;
            foreach (RecipeEntry re in DesiredRecipe.AllIngredients)
            {
                if (re.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor)
                {
                    totalFlavors += re.RecipePercentage;
                    // Both guards avoid a contribution when the flavor has no nicotine and avoid
                    // division by a zero target strength.
                    if (re.RecipeIngredient.DefaultMGNicotineLevel != 0 && re.RecipeTotalNicotineMGperML != 0)
                    {
                        totalNicotineAmount += re.RecipeIngredient.DefaultMGNicotineLevel / re.RecipeTotalNicotineMGperML * re.RecipePercentage;
                    }
                }

            }

            if (DesiredRecipe.NicotineEntry!=null
                && DesiredRecipe.NicotineEntry.RecipeIngredient.DefaultMGNicotineLevel!=0)
            {
                // The nicotine base share is the target mg/ml over the base strength: 6 mg/ml
                // target from a 100 mg/ml base gives 0.06.
                totalFlavors += DesiredRecipe.DefaultNicotineLevel / DesiredRecipe.NicotineEntry.RecipeIngredient.DefaultMGNicotineLevel;
            }

            // The nicotine already supplied by flavors is subtracted so it is not counted twice.
            totalFlavors -= totalNicotineAmount;


            // Find the total of all mls of all the other ingredients (flavors and nicotine not included)
            decimal MLOfOtherIngredients = 0;
            // Reads the current recipe, because the base already in the bottle is what cannot be
            // removed.
            foreach (RecipeEntry re in CurrentRecipe.AllIngredients)
            {
                if (!(re.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor || re.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine))
                {
                    MLOfOtherIngredients += re.CalculatedAmountToAdd;
                }
            }

            // Now we perform a couple mathematical operations to find how much we need to increase our amount to make by.
            decimal incrementAmount = CurrentRecipe.CalculatedAmountToMake;
            decimal addXML = 0;

            // When T is exactly 1 the formula would divide by zero, so x stays 0.
            if (totalFlavors!=1)
            {
                // Example: A = 100, O = 90, T = 0.15 gives (15 + 90 − 100) / 0.85 ≈ 5.882, for a
                // total of 105.882, of which 85% is 90 ml.
                addXML = (totalFlavors * incrementAmount + MLOfOtherIngredients - incrementAmount) /
                         (1 - totalFlavors);
            }
            
            decimal totalAmount = CurrentRecipe.CalculatedAmountToMake + addXML;
            // No growth is needed if the required total does not exceed the desired amount already
            // planned.
            if (totalAmount < DesiredRecipe.CalculatedAmountToMake)
            {
                return;
            }
            // Converts the result to an increase relative to the desired amount: a required
            // 105.882 against a desired 100 gives 5.882.
            addXML = totalAmount - DesiredRecipe.CalculatedAmountToMake;

            if (addXML <= 0)
            {
                return;
            }
            string logMessage = "Due to changes in total percentages or target nicotine levels the target amount had to be increased by " + addXML.ToString("###0.000") + "ml's to meet the desired levels.";
            if (addXML >= 0.01m)
            {
                LogMessage(logMessage);
            }
            if (AmountToMakeChangedEvent!=null)
            {
                if (addXML >= 0.000000001m)
                {
                    AmountToMakeChangedEvent(this, addXML);
                    DesiredRecipe.CalculateRecipe();
                }


            }
        }

        /// <summary>
        /// Grows the batch when the bottle already holds more nicotine base than the desired recipe
        /// calls for. Example: 6 ml present against 3 ml desired in 100 ml gives share 0.03, so
        /// 6/0.03 − 100 = 100 ml more.
        /// </summary>
        private void MakeChangesForNicotineV4()
        {

            // Nothing to compare unless both recipes carry a nicotine entry.
            if (DesiredRecipe.NicotineEntry == null || CurrentRecipe.NicotineEntry == null)
            {
                return;
            }
            if (DesiredRecipe.NicotineEntry.CalculatedAmountToAdd >= CurrentRecipe.NicotineEntry.CalculatedAmountToAdd)
            {
                return;
            }
            decimal tmpAmt = DesiredRecipe.NicotineEntry.CalculatedAmountToAdd/DesiredRecipe.DefaultAmountToMake;
            // A zero desired nicotine share cannot be met by growing the batch and would divide by
            // zero, so the step is skipped.
            if (tmpAmt==0)
            {
                return;
            }
            decimal IncreaseAmnt = (CurrentRecipe.NicotineEntry.CalculatedAmountToAdd / tmpAmt) - DesiredRecipe.DefaultAmountToMake;
            string logMessage = "With the total nicotine in current recipe the target amount must increase by " + IncreaseAmnt.ToString("###0.000") + "ml's to reach the desired nicotine level.";
            if (IncreaseAmnt >= 0.01m)
            {
                LogMessage(logMessage);
            }
            // Raise our amount to make.
            if (AmountToMakeChangedEvent != null)
            {
                // Increases below 1e-9 ml are treated as rounding noise and not passed on.
                if (IncreaseAmnt >= 0.000000001m)
                {
                    AmountToMakeChangedEvent(this, IncreaseAmnt);
                    DesiredRecipe.CalculateRecipe();
                }
            }
        }

        /// <summary>
        /// Writes the spinner's percent as a fraction into the desired entry. If the desired amount
        /// is below what the bottle already holds, it grows the batch so that the existing amount
        /// equals the desired share.
        /// </summary>
        private void MakeChangesForCurrentFlavor()
        {
            DesiredRecipeEntry.RecipePercentage = numericUpDownDesiredPercentage.Value /100 ;
            if (DesiredRecipeEntry.CalculatedAmountToAdd - CurrentRecipeEntry.CalculatedAmountToAdd >= 0)
            {
                return;
            }

            // Example: 5 ml present, desired 3% of 100 ml: 5/0.03 − 100 ≈ 66.667 ml more, making 5
            // ml exactly 3% of 166.667 ml.
            decimal ml = CurrentRecipeEntry.CalculatedAmountToAdd / DesiredRecipeEntry.RecipePercentage - DesiredRecipeEntry.RecipeAmountToMakeML;
            string logMessage = DesiredRecipeEntry.RecipeIngredient.ToString() + " percentage change forcing target amount to increase by " + ml.ToString("###0.000") + "ml's.";
            if (ml >= 0.01m)
            {
                LogMessage(logMessage);
            }
            if (AmountToMakeChangedEvent != null)
            {
                if (ml >= 0.000000001m)
                {
                    AmountToMakeChangedEvent(this, ml);
                    DesiredRecipe.CalculateRecipe();
                }
            }
        }

        /// <summary>
        /// Raised only when a listener is attached; messages are otherwise dropped.
        /// </summary>
        private void LogMessage(string theMessage)
        {
            if (LogChangeEvent != null)
            {
                LogChangeEvent(this, theMessage);
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (RemoveMe!=null)
            {
                RemoveMe(this, null);
            }
        }

        /// <summary>
        /// newValue is a fraction and is shown as percent, e.g. 0.05 shows 5. With ignoreEvents
        /// true the spinner change triggers no recalculation or FlavorPercentageChanged.
        /// </summary>
        public void UpdateDesiredPercentageValue(decimal newValue, bool ignoreEvents = true)
        {
            if (ignoreEvents)
            {
                IgnoreDesiredPercentageChangedEvent.Add(true);
            }
            numericUpDownDesiredPercentage.Value = newValue*100;
            if (ignoreEvents)
            {
                IgnoreDesiredPercentageChangedEvent.RemoveAt(0);
            }
        }

        /// <summary>
        /// Entry point for user edits: guards against zeroing an existing ingredient, writes the
        /// value into the desired entry, recalculates, then notifies listeners.
        /// </summary>
        private void numericUpDownDesiredPercentage_ValueChanged(object sender, EventArgs e)
        {
            // Any pending suppression entry means the value is being set by code, not by the user.
            if (IgnoreDesiredPercentageChangedEvent.Count > 0)
            {
                return;
            }
            // We cannot have a previous existing flavor that has a desired of 0.
            if (numericUpDownDesiredPercentage.Value==0 && numericUpDownCurrentPercentage.Value!=0)
            {
                // Restoring the spinner value raises ValueChanged again; that nested call runs the
                // full update with the restored value before this call returns.
                numericUpDownDesiredPercentage.Focus();
                MessageBox.Show("Cannot decrease the percentage to zero when the ingredient is currently in the recipe. Change ignored.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                numericUpDownDesiredPercentage.Value = DesiredRecipeEntry.RecipePercentage*100;
                return;
            }

            // Flavors store a per-ingredient percentage and PG/VG store a total share. Nicotine
            // rows write nothing, since their desired spinner is hidden.
            if (DesiredRecipeEntry != null)
            {
                if (DesiredRecipeEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor)
                {
                    DesiredRecipeEntry.RecipePercentage = (numericUpDownDesiredPercentage.Value / 100);
                }
                else if (DesiredRecipeEntry.RecipeIngredient.IngredientType != Ingredient.IngredientTypeValues.Nicotine)
                {
                    DesiredRecipeEntry.RecipeTotalPercentageInRecipe = (numericUpDownDesiredPercentage.Value / 100);
                }
            }
 

            // Runs before the event, so FlavorPercentageChanged listeners see the adjusted recipe.
            MakeChangesIfRequired();
            if (FlavorPercentageChanged != null)
            {
                FlavorPercentageChanged(this, null);
            }
        }

        /// <summary>
        /// Selects the spinner's text on entry so typing replaces the old value; 50 characters
        /// covers any value these spinners show.
        /// </summary>
        private void numericUpDown_Enter(object sender, EventArgs e)
        {
            ((NumericUpDown) sender).Select(0,50);
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer component container when one exists; child controls are released
        /// by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the row's children. The desired spinner is wired to ValueChanged, Enter and
        /// Leave, while the current spinner is read-only and disabled. The X positions set here are
        /// the ones the constructor captures for HideValues, and MaximumSize keeps the row one line
        /// tall.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelType = new System.Windows.Forms.Label();
            this.labelCurrentPercentage = new System.Windows.Forms.Label();
            this.numericUpDownCurrentPercentage = new CustomNumericUpDown();
            this.numericUpDownDesiredPercentage = new CustomNumericUpDown();
            this.labelDesiredPercentage = new System.Windows.Forms.Label();
            this.textBoxFlavorName = new System.Windows.Forms.TextBox();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.labelDropsLabel = new System.Windows.Forms.Label();
            this.labelMLLabel = new System.Windows.Forms.Label();
            this.labelDropsToAdd = new System.Windows.Forms.Label();
            this.labelMLtoAdd = new System.Windows.Forms.Label();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.labelGramsValue = new System.Windows.Forms.Label();
            this.labelGramsLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurrentPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDesiredPercentage)).BeginInit();
            this.SuspendLayout();
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(3, 4);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(36, 13);
            this.labelType.TabIndex = 0;
            this.labelType.Text = "Flavor";
            // 
            // labelCurrentPercentage
            // 
            this.labelCurrentPercentage.AutoSize = true;
            this.labelCurrentPercentage.Location = new System.Drawing.Point(201, 3);
            this.labelCurrentPercentage.Name = "labelCurrentPercentage";
            this.labelCurrentPercentage.Size = new System.Drawing.Size(52, 13);
            this.labelCurrentPercentage.TabIndex = 2;
            this.labelCurrentPercentage.Text = "Current %";
            // 
            // numericUpDownCurrentPercentage
            // 
            this.numericUpDownCurrentPercentage.DecimalPlaces = 2;
            this.numericUpDownCurrentPercentage.Enabled = false;
            this.helpProvider1.SetHelpString(this.numericUpDownCurrentPercentage, "The current amount of the ingredient in the existing recipe.");
            this.numericUpDownCurrentPercentage.Location = new System.Drawing.Point(259, 1);
            this.numericUpDownCurrentPercentage.Name = "numericUpDownCurrentPercentage";
            this.numericUpDownCurrentPercentage.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.numericUpDownCurrentPercentage, true);
            this.numericUpDownCurrentPercentage.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownCurrentPercentage.TabIndex = 3;
            // 
            // numericUpDownDesiredPercentage
            // 
            this.numericUpDownDesiredPercentage.DecimalPlaces = 2;
            this.helpProvider1.SetHelpString(this.numericUpDownDesiredPercentage, "The percentage of the ingredient that you want in the resulting recipe.");
            this.numericUpDownDesiredPercentage.Location = new System.Drawing.Point(388, 1);
            this.numericUpDownDesiredPercentage.Name = "numericUpDownDesiredPercentage";
            this.helpProvider1.SetShowHelp(this.numericUpDownDesiredPercentage, true);
            this.numericUpDownDesiredPercentage.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownDesiredPercentage.TabIndex = 5;
            this.numericUpDownDesiredPercentage.Value = new decimal(new int[] {
            1,
            0,
            0,
            458752});
            this.numericUpDownDesiredPercentage.ValueChanged += new System.EventHandler(this.numericUpDownDesiredPercentage_ValueChanged);
            this.numericUpDownDesiredPercentage.Enter += new System.EventHandler(this.numericUpDown_Enter);
            this.numericUpDownDesiredPercentage.Leave += new System.EventHandler(this.numericUpDownDesiredPercentage_Leave);
            // 
            // labelDesiredPercentage
            // 
            this.labelDesiredPercentage.AutoSize = true;
            this.labelDesiredPercentage.Location = new System.Drawing.Point(328, 3);
            this.labelDesiredPercentage.Name = "labelDesiredPercentage";
            this.labelDesiredPercentage.Size = new System.Drawing.Size(54, 13);
            this.labelDesiredPercentage.TabIndex = 4;
            this.labelDesiredPercentage.Text = "Desired %";
            // 
            // textBoxFlavorName
            // 
            this.helpProvider1.SetHelpString(this.textBoxFlavorName, "An ingredient that is currently in the recipe or will be added to the recipe.");
            this.textBoxFlavorName.Location = new System.Drawing.Point(45, 1);
            this.textBoxFlavorName.Name = "textBoxFlavorName";
            this.textBoxFlavorName.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.textBoxFlavorName, true);
            this.textBoxFlavorName.Size = new System.Drawing.Size(141, 20);
            this.textBoxFlavorName.TabIndex = 7;
            // 
            // buttonRemove
            // 
            this.helpProvider1.SetHelpString(this.buttonRemove, "Click to remove the ingredient from the recipe.");
            this.buttonRemove.Location = new System.Drawing.Point(468, -1);
            this.buttonRemove.Name = "buttonRemove";
            this.helpProvider1.SetShowHelp(this.buttonRemove, true);
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 8;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // labelDropsLabel
            // 
            this.labelDropsLabel.AutoSize = true;
            this.labelDropsLabel.Location = new System.Drawing.Point(562, 4);
            this.labelDropsLabel.Name = "labelDropsLabel";
            this.labelDropsLabel.Size = new System.Drawing.Size(71, 13);
            this.labelDropsLabel.TabIndex = 9;
            this.labelDropsLabel.Text = "Drops to add:";
            // 
            // labelMLLabel
            // 
            this.labelMLLabel.AutoSize = true;
            this.labelMLLabel.Location = new System.Drawing.Point(691, 4);
            this.labelMLLabel.Name = "labelMLLabel";
            this.labelMLLabel.Size = new System.Drawing.Size(65, 13);
            this.labelMLLabel.TabIndex = 11;
            this.labelMLLabel.Text = "ML's to add:";
            // 
            // labelDropsToAdd
            // 
            this.labelDropsToAdd.AutoSize = true;
            this.helpProvider1.SetHelpString(this.labelDropsToAdd, "The number of drops to add to the recipe to obtain the desired percentage level.");
            this.labelDropsToAdd.Location = new System.Drawing.Point(636, 4);
            this.labelDropsToAdd.Name = "labelDropsToAdd";
            this.helpProvider1.SetShowHelp(this.labelDropsToAdd, true);
            this.labelDropsToAdd.Size = new System.Drawing.Size(35, 13);
            this.labelDropsToAdd.TabIndex = 12;
            this.labelDropsToAdd.Text = "label3";
            // 
            // labelMLtoAdd
            // 
            this.labelMLtoAdd.AutoSize = true;
            this.helpProvider1.SetHelpString(this.labelMLtoAdd, "The number of ML's to add to the recipe to obtain the desired percentage level.");
            this.labelMLtoAdd.Location = new System.Drawing.Point(760, 4);
            this.labelMLtoAdd.Name = "labelMLtoAdd";
            this.helpProvider1.SetShowHelp(this.labelMLtoAdd, true);
            this.labelMLtoAdd.Size = new System.Drawing.Size(35, 13);
            this.labelMLtoAdd.TabIndex = 13;
            this.labelMLtoAdd.Text = "label4";
            // 
            // labelGramsValue
            // 
            this.labelGramsValue.AutoSize = true;
            this.helpProvider1.SetHelpString(this.labelGramsValue, "The number of ML's to add to the recipe to obtain the desired percentage level.");
            this.labelGramsValue.Location = new System.Drawing.Point(892, 4);
            this.labelGramsValue.Name = "labelGramsValue";
            this.helpProvider1.SetShowHelp(this.labelGramsValue, true);
            this.labelGramsValue.Size = new System.Drawing.Size(35, 13);
            this.labelGramsValue.TabIndex = 15;
            this.labelGramsValue.Text = "label4";
            // 
            // labelGramsLabel
            // 
            this.labelGramsLabel.AutoSize = true;
            this.labelGramsLabel.Location = new System.Drawing.Point(820, 4);
            this.labelGramsLabel.Name = "labelGramsLabel";
            this.labelGramsLabel.Size = new System.Drawing.Size(73, 13);
            this.labelGramsLabel.TabIndex = 14;
            this.labelGramsLabel.Text = "Grams to add:";
            // 
            // ModifyRecipeEntryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelGramsValue);
            this.Controls.Add(this.labelGramsLabel);
            this.Controls.Add(this.labelMLtoAdd);
            this.Controls.Add(this.labelDropsToAdd);
            this.Controls.Add(this.labelMLLabel);
            this.Controls.Add(this.labelDropsLabel);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.textBoxFlavorName);
            this.Controls.Add(this.numericUpDownDesiredPercentage);
            this.Controls.Add(this.labelDesiredPercentage);
            this.Controls.Add(this.numericUpDownCurrentPercentage);
            this.Controls.Add(this.labelCurrentPercentage);
            this.Controls.Add(this.labelType);
            this.MaximumSize = new System.Drawing.Size(980, 23);
            this.Name = "ModifyRecipeEntryControl";
            this.Size = new System.Drawing.Size(941, 21);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurrentPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDesiredPercentage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Child controls created in InitializeComponent. The two spinners use CustomNumericUpDown
        /// and hold percent values with two decimals.
        /// </summary>
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelCurrentPercentage;
        private System.Windows.Forms.Label labelDesiredPercentage;
        private System.Windows.Forms.TextBox textBoxFlavorName;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Label labelDropsLabel;
        private System.Windows.Forms.Label labelMLLabel;
        private System.Windows.Forms.Label labelDropsToAdd;
        private System.Windows.Forms.Label labelMLtoAdd;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Label labelGramsLabel;
        private System.Windows.Forms.Label labelGramsValue;
        private CustomNumericUpDown numericUpDownCurrentPercentage;
        private CustomNumericUpDown numericUpDownDesiredPercentage;
    }
}
