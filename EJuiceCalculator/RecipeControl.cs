/*
 * Shows one recipe as editable ingredient rows and writes each user edit straight back into the
 * recipe object. AssociateRecipeToControl rebuilds the flavor rows, loads every row's ingredient
 * list and the header fields, then calls RecalculateRecipe. RecalculateRecipe has the recipe
 * calculate itself and refreshes each row's labels and the totals strip. Changes made by code are
 * wrapped in an IgnoreEvents marker so the change handlers skip them, while handlers for user
 * edits update the recipe, set ChangesWereMade and recalculate. The nicotine, PG and VG rows are
 * made once and reused; flavor rows live in FlavorControls and are disposed on each reload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
    /// <summary>
    /// The recipe editor at the centre of the main window: one recipe shown as IngredientControl
    /// rows (nicotine, PG, VG, then each flavor) with the amount to make, the target nicotine
    /// level, rating, days to steep, notes and the recipe's totals. Every edit goes straight into
    /// the recipe, which is then recalculated and shown again.
    /// </summary>
    public class RecipeControl : UserControl
    {
        #region Events

        public delegate void RecipeRatingChangedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Both row requests are passed on with this control as the sender and the row's ingredient
        /// as the argument.
        /// </summary>
        public delegate void ViewUpdateIngredientEventHander(object sender, Ingredient e);
        public delegate void FindReplaceIngredientEventHander(object sender, Ingredient e);

        /// <summary>
        /// The user changed the recipe's rating.
        /// </summary>
        public event RecipeRatingChangedEventHandler RecipeRatingChanged;

        /// <summary>
        /// The user asked to view/update the ingredient of a row.
        /// </summary>
        public event ViewUpdateIngredientEventHander ViewIngredientEvent;

        /// <summary>
        /// The user asked to find and replace the ingredient of a row.
        /// </summary>
        public event FindReplaceIngredientEventHander FindReplaceIngredientEvent;

        #endregion

        #region Variables and Properties

        /// <summary>
        /// Height given to each ingredient row in the panel.
        /// </summary>
        private const int RowHeight = 23;

        /// <summary>
        /// LayoutRows alternates row backgrounds between these two by row index, starting with
        /// NormalColor for the nicotine row.
        /// </summary>
        private static readonly Color NormalColor = SystemColors.Control;
        private static readonly Color ShadedColor = Color.Gainsboro;

        /// <summary>
        /// The data file from the last AssociateRecipeToControl call; when it is null the rows get
        /// an empty ingredient list.
        /// </summary>
        private JuiceData OurJuiceData;
        /// <summary>
        /// Null until SetDefaultOptions; the methods here that read its settings check for null
        /// first, and rows then keep their own defaults.
        /// </summary>
        private DefaultOptions OurDefaultOptions;
        /// <summary>
        /// Assigned only in AssociateRecipeToControl, so every change of recipe goes through a full
        /// reload of the rows.
        /// </summary>
        private Recipe recipeAssociatedWithControl;
        /// <summary>
        /// Set by SetPreviewMode and never cleared; CreateRow puts later rows in preview too, and
        /// the add and detach buttons then do nothing.
        /// </summary>
        private bool PreviewMode;

        /// <summary>
        /// While not empty, value changes are made by this code and are not taken as user edits.
        /// </summary>
        private List<bool> IgnoreEvents = new List<bool>();

        /// <summary>
        /// The flavor rows, top to bottom.
        /// </summary>
        private List<IngredientControl> FlavorControls = new List<IngredientControl>();

        /// <summary>
        /// Column headings over the rows, by the name of the row label they stand over; the
        /// heading text is the label's own design-time text (PG%, VG%, ml, Drops, ...).
        /// </summary>
        private Dictionary<string, Label> ColumnHeadings = new Dictionary<string, Label>();
        /// <summary>
        /// Names of labels inside an IngredientControl; the constructor reads them from the
        /// nicotine row, so a name missing there makes Controls[name] return null and reading its
        /// Text throw.
        /// </summary>
        private static readonly string[] HeadingLabelNames = { "labelPGPercentage", "labelVGPercentage", "labelAmountToAdd", "labelDrops", "labelGrams", "labelTotalPercentage", "labelInvAmount" };

        /// <summary>
        /// The detached notes window, while it is open.
        /// </summary>
        private Form NotesForm;

        /// <summary>
        /// True once the user changed the recipe shown; the owner clears it when it saves.
        /// </summary>
        public bool ChangesWereMade { get; set; }

        /// <summary>
        /// The recipe shown (null for none).
        /// </summary>
        public Recipe RecipeAssociatedWithControl
        {
            get { return recipeAssociatedWithControl; }
            set
            {
                // Setting the recipe already shown does nothing; any other value, null included,
                // rebuilds all rows with the current data file.
                if (value != recipeAssociatedWithControl)
                    AssociateRecipeToControl(OurJuiceData, value);
            }
        }

        /// <summary>
        /// Show the picture at the bottom right.
        /// </summary>
        public bool ShowPictureBox
        {
            get { return pictureBox1.Visible; }
            set { pictureBox1.Visible = value; }
        }

        #endregion

        #region Construction

        public RecipeControl()
        {
            InitializeComponent();
            // The fixed rows are made after InitializeComponent because CreateRow adds them to
            // panelIngredients; until then panelIngredients_ClientSizeChanged sees a null nicotine
            // row and returns.
            ingredientControlNicotine = CreateRow(IngredientControl.IngredientControlTypeValues.Nicotine);
            ingredientControlPG = CreateRow(IngredientControl.IngredientControlTypeValues.PGEntry);
            ingredientControlVG = CreateRow(IngredientControl.IngredientControlTypeValues.VGEntry);
            // Headings are added to this control, not to the scrolling panel, so they stay in
            // place while the rows scroll; PlaceColumnHeadings positions them.
            foreach (string labelName in HeadingLabelNames)
            {
                Label theHeading = new Label();
                theHeading.AutoSize = true;
                theHeading.Text = ingredientControlNicotine.Controls[labelName].Text;
                ColumnHeadings.Add(labelName, theHeading);
                Controls.Add(theHeading);
            }
            // With no options yet, every heading is shown.
            LayoutRows();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Puts every row in its place; the nicotine, PG and VG rows keep the types the constructor
        /// gave them.
        /// </summary>
        public void AdjustNicPGandVGControls()
        {
            LayoutRows();
        }

        /// <summary>
        /// Takes the options: the values each row hides and the auto increment presets.
        /// </summary>
        public void SetDefaultOptions(DefaultOptions ourDefaultOptions)
        {
            // The options reach the rows that already exist here, and rows made later get them
            // through CreateRow.
            OurDefaultOptions = ourDefaultOptions;
            foreach (IngredientControl theRow in AllRows())
                ApplyOptions(theRow);
            PlaceColumnHeadings();

            // Without auto increment entries the two header boxes keep their presets; the rows
            // have already had SetAutoIncrement called above.
            if (OurDefaultOptions == null || OurDefaultOptions.AutoIncrementEntries == null)
                return;
            // FirstOrDefault: if several entries name the same field, only the first one is used.
            AutoIncrementEntry amountEntry = OurDefaultOptions.AutoIncrementEntries.FirstOrDefault(theEntry => theEntry.FieldName == AutoIncrementEntry.FieldNameTypes.AmountToMake);
            if (amountEntry != null)
                numericUpDownAmountToMake.SetPresets(amountEntry);
            AutoIncrementEntry nicotineEntry = OurDefaultOptions.AutoIncrementEntries.FirstOrDefault(theEntry => theEntry.FieldName == AutoIncrementEntry.FieldNameTypes.TargetNicotine);
            if (nicotineEntry != null)
                numericUpDownNicotineLevel.SetPresets(nicotineEntry);
        }

        /// <summary>
        /// Shows the recipe only, with nothing to edit.
        /// </summary>
        public void SetPreviewMode()
        {
            // Only enabled, read-only and visible states change; the recipe stays shown and is
            // still calculated on reload.
            PreviewMode = true;
            numericUpDownAmountToMake.Enabled = false;
            numericUpDownNicotineLevel.Enabled = false;
            numericUpDownRating.Enabled = false;
            numericUpDownDaysToSteep.Enabled = false;
            textBoxNotes.ReadOnly = true;
            buttonAddIngredient.Visible = false;
            buttonDetach.Visible = false;
            foreach (IngredientControl theRow in AllRows())
                theRow.SetPreviewMode();
        }

        /// <summary>
        /// The data file the recipes and ingredients come from; nothing is shown until a recipe is
        /// associated.
        /// </summary>
        public void AssociatedJuiceData(JuiceData juiceData)
        {
            // With a null recipe every row and label is cleared and the flavor rows are disposed;
            // a notes window is closed if a recipe was shown.
            AssociateRecipeToControl(juiceData, null);
        }

        /// <summary>
        /// Shows a recipe (null for none) of the data file given.
        /// </summary>
        public void AssociateRecipeToControl(JuiceData juiceData, Recipe theRecipe)
        {
            OurJuiceData = juiceData;
            // The notes window edits the shown recipe's notes box, so it is closed before another
            // recipe is shown; reloading the same recipe leaves it open.
            if (theRecipe != recipeAssociatedWithControl && NotesForm != null)
                NotesForm.Close();
            recipeAssociatedWithControl = theRecipe;

            // Until RemoveAt below, the numeric boxes, the notes box and the rows raise change
            // events while being loaded; the marker keeps them from writing back into the recipe
            // or setting ChangesWereMade.
            IgnoreEvents.Add(true);
            // Flavor rows are rebuilt from scratch each time, while the nicotine, PG and VG rows
            // are only reloaded.
            foreach (IngredientControl theRow in FlavorControls)
            {
                theRow.RemoveControlFromParent();
                theRow.Dispose();
            }
            FlavorControls.Clear();

            IEnumerable<Ingredient> availableIngredients = OurJuiceData == null ? new List<Ingredient>() : OurJuiceData.AllAvailableIngredients;
            foreach (IngredientControl theRow in AllRows())
                theRow.UpdateComboboxListItems(availableIngredients, OurJuiceData, OurDefaultOptions);

            if (theRecipe == null)
            {
                foreach (IngredientControl theRow in AllRows())
                    theRow.SelectComboBoxListItem(null);
                SetNumericValue(numericUpDownAmountToMake, 0);
                SetNumericValue(numericUpDownNicotineLevel, 0);
                SetNumericValue(numericUpDownRating, 0);
                SetNumericValue(numericUpDownDaysToSteep, 0);
                textBoxNotes.Text = "";
                labelCreated.Text = "";
                labelLastMade.Text = "";
            }
            else
            {
                // A recipe missing its PG or VG entry has its entries set up before the rows
                // select them.
                if (theRecipe.PGEntry == null || theRecipe.VGEntry == null)
                    theRecipe.SetPGVGNicotineEntries();
                // SetNumericValue clamps, so a stored amount of 2,000,000 ml shows as the box's
                // 1,000,000 maximum; the recipe keeps its own value because the ValueChanged this
                // raises is ignored.
                SetNumericValue(numericUpDownAmountToMake, theRecipe.DefaultAmountToMake);
                SetNumericValue(numericUpDownNicotineLevel, theRecipe.DefaultNicotineLevel);
                SetNumericValue(numericUpDownRating, theRecipe.RecipeRating);
                SetNumericValue(numericUpDownDaysToSteep, theRecipe.DaysToSteep);
                textBoxNotes.Text = theRecipe.Notes ?? "";
                labelCreated.Text = theRecipe.RecipeCreatedDate == null ? "" : "Created " + theRecipe.RecipeCreatedDate.Value.ToShortDateString();
                if (theRecipe.LastMadeDate == null)
                    labelLastMade.Text = "";
                else
                    UpdateRecipeLastMadeDate(theRecipe.LastMadeDate.Value);

                ingredientControlNicotine.SelectComboBoxListItem(theRecipe.NicotineEntry);
                ingredientControlPG.SelectComboBoxListItem(theRecipe.PGEntry);
                ingredientControlVG.SelectComboBoxListItem(theRecipe.VGEntry);

                // Rows follow the order the options ask for, which is the order FlavorControls and
                // the panel show; SortedFlavors builds a new list and leaves the recipe's own list
                // order as it is.
                foreach (RecipeEntry theEntry in SortedFlavors(theRecipe))
                {
                    IngredientControl theRow = CreateRow(IngredientControl.IngredientControlTypeValues.Flavor);
                    // CreateRow does not fill the ingredient list, so the new row is loaded here
                    // before its entry is selected.
                    theRow.UpdateComboboxListItems(availableIngredients, OurJuiceData, OurDefaultOptions);
                    theRow.SelectComboBoxListItem(theEntry);
                    FlavorControls.Add(theRow);
                }
            }
            // After the load, one calculation fills every row's amounts and the totals; with no
            // recipe the totals are blanked.
            LayoutRows();
            // Markers are only counted, so removing index 0 undoes this method's Add; events stay
            // ignored while any caller's marker remains.
            IgnoreEvents.RemoveAt(0);
            RecalculateRecipe();
        }

        /// <summary>
        /// The ingredient list changed: the rows are loaded again with the recipe as it is.
        /// </summary>
        public void UpdateAllIngredients()
        {
            // The flag is saved and put back so that reloading the ingredient lists, whatever
            // events it raises, leaves the unsaved state as it was.
            bool changesWereMade = ChangesWereMade;
            AssociateRecipeToControl(OurJuiceData, recipeAssociatedWithControl);
            ChangesWereMade = changesWereMade;
        }

        /// <summary>
        /// Shows the recipe's values and calculated amounts again, as the recipe holds them now
        /// (the caller has calculated it).
        /// </summary>
        public void UpdateAllLabels()
        {
            if (recipeAssociatedWithControl == null)
                return;
            // Setting the boxes and row percentages raises change events; they are ignored so that
            // showing values neither writes them back nor recalculates.
            IgnoreEvents.Add(true);
            SetNumericValue(numericUpDownAmountToMake, recipeAssociatedWithControl.DefaultAmountToMake);
            SetNumericValue(numericUpDownNicotineLevel, recipeAssociatedWithControl.DefaultNicotineLevel);
            foreach (IngredientControl theRow in AllRows())
            {
                RecipeEntry theEntry = theRow.CurrentlyActiveItem;
                // The nicotine row's percentage box is left as it is; only its labels are
                // refreshed.
                if (theEntry != null && theRow.ControlType != IngredientControl.IngredientControlTypeValues.Nicotine)
                {
                    // Flavor rows show RecipePercentage and PG/VG rows show
                    // RecipeTotalPercentageInRecipe, both multiplied by 100, so a stored 0.3 shows
                    // as 30, clamped to the row box's range.
                    decimal thePercentage = theRow.ControlType == IngredientControl.IngredientControlTypeValues.Flavor ? theEntry.RecipePercentage : theEntry.RecipeTotalPercentageInRecipe;
                    SetRowPercentage(theRow, thePercentage * 100);
                }
                theRow.UpdateLabels();
            }
            IgnoreEvents.RemoveAt(0);
            // Totals are shown from the recipe as it stands; nothing is calculated here.
            UpdateTotals();
        }

        /// <summary>
        /// The percentages of the recipe were changed elsewhere: show and calculate them.
        /// </summary>
        public void RefreshControlPercentages()
        {
            if (recipeAssociatedWithControl == null)
                return;
            // Unlike UpdateAllLabels on its own, this calculates first and then marks the recipe
            // as changed.
            recipeAssociatedWithControl.CalculateRecipe();
            UpdateAllLabels();
            ChangesWereMade = true;
        }

        /// <summary>
        /// Puts a preset's PG/VG levels, nicotine level and amount to make into the recipe.
        /// </summary>
        public void LoadPreSets(PreSets thePreSet)
        {
            if (recipeAssociatedWithControl == null || thePreSet == null)
                return;
            // AssociateRecipeToControl set up missing PG and VG entries when this recipe was
            // shown.
            recipeAssociatedWithControl.PGEntry.RecipeTotalPercentageInRecipe = thePreSet.PGLevel;
            recipeAssociatedWithControl.VGEntry.RecipeTotalPercentageInRecipe = thePreSet.VGLevel;
            recipeAssociatedWithControl.DefaultNicotineLevel = thePreSet.NicLevel;
            recipeAssociatedWithControl.DefaultAmountToMake = thePreSet.AmountToMake;
            // The preset values go straight into the recipe; RefreshControlPercentages then
            // calculates, shows them with events ignored and sets ChangesWereMade.
            RefreshControlPercentages();
        }

        /// <summary>
        /// Shows the date the recipe was last made.
        /// </summary>
        public void UpdateRecipeLastMadeDate(DateTime lastMade)
        {
            labelLastMade.Text = "Last made " + lastMade.ToShortDateString();
        }

        /// <summary>
        /// The window holding the control is shown: the rows take the panel's width.
        /// </summary>
        public void RecipeControlShown()
        {
            // The panel's ClientSize can differ once the window is shown, so row widths and
            // heading positions are set again.
            LayoutRows();
        }

        /// <summary>
        /// Adds an empty flavor row at the bottom for the user to choose a flavor in.
        /// </summary>
        public void buttonAddIngredient_Click(object sender, EventArgs e)
        {
            // With no recipe there is nothing to add to, and in preview mode nothing may be added.
            if (recipeAssociatedWithControl == null || PreviewMode)
                return;
            // The new row is empty and not yet in the recipe; the recipe gains an entry only when
            // the user picks a flavor, through IngredientRow_FlavorChanged with a null old entry.
            IngredientControl theRow = CreateRow(IngredientControl.IngredientControlTypeValues.Flavor);
            IEnumerable<Ingredient> availableIngredients = OurJuiceData == null ? new List<Ingredient>() : OurJuiceData.AllAvailableIngredients;
            IgnoreEvents.Add(true);
            // Loading and clearing the row's list raises row events, which are ignored so the
            // empty row leaves the recipe untouched.
            theRow.UpdateComboboxListItems(availableIngredients, OurJuiceData, OurDefaultOptions);
            theRow.SelectComboBoxListItem(null);
            theRow.UpdateLabels();
            IgnoreEvents.RemoveAt(0);
            FlavorControls.Add(theRow);
            LayoutRows();
            // The row is appended at the bottom, so the panel is scrolled to show it and its
            // flavor box gets focus.
            panelIngredients.ScrollControlIntoView(theRow);
            theRow.comboBoxFlavor.Focus();
        }

        /// <summary>
        /// Opens the recipe's notes in a window of their own; what is typed there goes into the
        /// recipe's notes.
        /// </summary>
        public void buttonDetach_Click(object sender, EventArgs e)
        {
            if (recipeAssociatedWithControl == null || PreviewMode)
                return;
            // Only one notes window at a time: a second click brings the open one to the front.
            if (NotesForm != null)
            {
                NotesForm.Activate();
                return;
            }
            NotesForm = new Form();
            NotesForm.Text = "Notes - " + recipeAssociatedWithControl.Name;
            NotesForm.Size = new Size(500, 400);
            NotesForm.StartPosition = FormStartPosition.CenterParent;
            TextBox notesBox = new TextBox();
            notesBox.Multiline = true;
            notesBox.ScrollBars = ScrollBars.Vertical;
            notesBox.Dock = DockStyle.Fill;
            notesBox.Text = textBoxNotes.Text;
            // Each change copies all of the text into textBoxNotes, whose TextChanged handler
            // stores it in the recipe and sets ChangesWereMade; edits made in textBoxNotes are not
            // copied back to this window.
            notesBox.TextChanged += (theSender, theArgs) => textBoxNotes.Text = notesBox.Text;
            NotesForm.Controls.Add(notesBox);
            // Cleared on close so the next Detach click makes a new window;
            // AssociateRecipeToControl also closes it when another recipe is shown.
            NotesForm.FormClosed += (theSender, theArgs) => NotesForm = null;
            // Owned by the form that holds this control, so it stays above that form.
            NotesForm.Show(FindForm());
        }

        #endregion

        #region Rows

        /// <summary>
        /// Rows in display order: nicotine, PG, VG, then the flavors in FlavorControls order, which
        /// is the order LayoutRows stacks and shades them.
        /// </summary>
        private IEnumerable<IngredientControl> AllRows()
        {
            return new[] { ingredientControlNicotine, ingredientControlPG, ingredientControlVG }.Concat(FlavorControls);
        }

        /// <summary>
        /// The recipe's flavors in the order the options ask for (as the printed recipe has them).
        /// </summary>
        private List<RecipeEntry> SortedFlavors(Recipe theRecipe)
        {
            // Only entries whose ingredient is of flavor type get flavor rows.
            IEnumerable<RecipeEntry> flavors = theRecipe.AllIngredients.Where(theEntry => theEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor);
            // No options or OrderAddedToRecipe keeps the recipe's order, OrderByName sorts by
            // name, and any other setting sorts by RecipePercentage, largest first: flavors at 5%,
            // 2% and 8% are listed as 8%, 5%, 2%.
            if (OurDefaultOptions == null || OurDefaultOptions.SortRecipeIngredientsBy == DefaultOptions.SortRecipeIngredientTypes.OrderAddedToRecipe)
                return flavors.ToList();
            if (OurDefaultOptions.SortRecipeIngredientsBy == DefaultOptions.SortRecipeIngredientTypes.OrderByName)
                return flavors.OrderBy(theEntry => theEntry.RecipeIngredient.Name).ToList();
            return flavors.OrderByDescending(theEntry => theEntry.RecipePercentage).ToList();
        }

        /// <summary>
        /// Every row, fixed or flavor, is wired to the same handlers; the handlers tell rows apart
        /// by ControlType or by comparing them with the fixed row fields.
        /// </summary>
        private IngredientControl CreateRow(IngredientControl.IngredientControlTypeValues controlType)
        {
            IngredientControl theRow = new IngredientControl();
            theRow.ControlType = controlType;
            theRow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            theRow.FlavorChanged += IngredientRow_FlavorChanged;
            theRow.FlavorPercentageChanged += IngredientRow_FlavorPercentageChanged;
            theRow.RemoveMe += IngredientRow_RemoveMe;
            theRow.MoveUpEvent += IngredientRow_Move;
            theRow.MoveDownEvent += IngredientRow_Move;
            theRow.AmountSpecifiedEvent += IngredientRow_AmountSpecified;
            theRow.ViewUpdateIngredientEvent += IngredientRow_ViewUpdateIngredient;
            theRow.FindReplaceIngredientEvent += IngredientRow_FindReplaceIngredient;
            // The row joins the panel before it takes the panel's width; LayoutRows gives it its
            // position later.
            panelIngredients.Controls.Add(theRow);
            theRow.Width = panelIngredients.ClientSize.Width;
            // Rows made after SetDefaultOptions or SetPreviewMode get those settings as well.
            ApplyOptions(theRow);
            if (PreviewMode)
                theRow.SetPreviewMode();
            return theRow;
        }

        /// <summary>
        /// With no options the row keeps its own defaults and SetAutoIncrement is not called.
        /// </summary>
        private void ApplyOptions(IngredientControl theRow)
        {
            if (OurDefaultOptions == null)
                return;
            theRow.HideValues(OurDefaultOptions.IngredientDefaultHideGrams, OurDefaultOptions.IngredientDefaultHideDrops, OurDefaultOptions.ShowInventoryAmounts);
            theRow.SetAutoIncrement();
        }

        /// <summary>
        /// Puts the rows one under the other, shading every other one (the same shading
        /// RepositionIngredient keeps when a flavor is moved).
        /// </summary>
        private void LayoutRows()
        {
            // Locations are set with the panel scrolled to the top, because an AutoScroll panel
            // measures child Location from the visible area; the saved offset is restored
            // afterwards.
            int theScrollPosition = panelIngredients.AutoScrollPosition.Y;
            panelIngredients.AutoScrollPosition = new Point(panelIngredients.AutoScrollPosition.X, 0);
            int rowIndex = 0;
            foreach (IngredientControl theRow in AllRows())
            {
                // Rows are stacked in 23-pixel steps: row 0 at 0, and row 3, the first flavor, at
                // 69.
                theRow.Location = new Point(0, rowIndex * RowHeight);
                theRow.Width = panelIngredients.ClientSize.Width;
                // Even indexes get NormalColor and odd ones ShadedColor, so the PG row at index 1
                // is shaded.
                theRow.BackColor = rowIndex % 2 == 0 ? NormalColor : ShadedColor;
                rowIndex++;
            }
            // AutoScrollPosition reads back as a negative value but is set with a positive one, so
            // the saved Y is negated to scroll back.
            panelIngredients.AutoScrollPosition = new Point(panelIngredients.AutoScrollPosition.X, 0 - theScrollPosition);
            PlaceColumnHeadings();
        }

        /// <summary>
        /// Puts each column heading over its label in the rows, shown when the label is.
        /// </summary>
        private void PlaceColumnHeadings()
        {
            foreach (KeyValuePair<string, Label> theHeading in ColumnHeadings)
            {
                // Positions are taken from the nicotine row's label: X adds the panel and row
                // offsets so the heading sits over the label, and Y lines up with labelCreated.
                Control rowLabel = ingredientControlNicotine.Controls[theHeading.Key];
                theHeading.Value.Location = new Point(panelIngredients.Left + ingredientControlNicotine.Left + rowLabel.Left, labelCreated.Top);
                // The rows show grams, drops and inventory as the options say (HideValues)
                bool shown = true;
                if (OurDefaultOptions != null && theHeading.Key == "labelGrams")
                    shown = !OurDefaultOptions.IngredientDefaultHideGrams;
                else if (OurDefaultOptions != null && theHeading.Key == "labelDrops")
                    shown = !OurDefaultOptions.IngredientDefaultHideDrops;
                else if (OurDefaultOptions != null && theHeading.Key == "labelInvAmount")
                    shown = OurDefaultOptions.ShowInventoryAmounts;
                theHeading.Value.Visible = shown;
            }
        }

        /// <summary>
        /// Clamps into the row's percentage box range before UpdatePercentageValue, so a value
        /// above its Maximum is shown as that Maximum.
        /// </summary>
        private void SetRowPercentage(IngredientControl theRow, decimal thePercentage)
        {
            theRow.UpdatePercentageValue(Math.Min(theRow.numericUpDownPercentage.Maximum, Math.Max(theRow.numericUpDownPercentage.Minimum, thePercentage)));
        }

        /// <summary>
        /// Setting NumericUpDown.Value outside Minimum..Maximum throws ArgumentOutOfRangeException,
        /// so the value is clamped first: -5 on a box with Minimum 0 sets 0. A value that differs
        /// from the current one still raises ValueChanged.
        /// </summary>
        private static void SetNumericValue(NumericUpDown theControl, decimal theValue)
        {
            theControl.Value = Math.Min(theControl.Maximum, Math.Max(theControl.Minimum, theValue));
        }

        #endregion

        #region Calculation

        /// <summary>
        /// Calculates the recipe and shows the amounts of every row and the totals.
        /// </summary>
        private void RecalculateRecipe()
        {
            // With no recipe only the rows and totals are refreshed, which blanks the totals.
            if (recipeAssociatedWithControl != null)
                recipeAssociatedWithControl.CalculateRecipe();
            foreach (IngredientControl theRow in AllRows())
                theRow.UpdateLabels();
            UpdateTotals();
        }

        private void UpdateTotals()
        {
            Recipe theRecipe = recipeAssociatedWithControl;
            if (theRecipe == null)
            {
                labelTotalAmount.Text = "";
                labelTotalNicotine.Text = "";
                labelTotalPG.Text = "";
                labelTotalVG.Text = "";
                labelTotalFlavor.Text = "";
                labelTotalCost.Text = "";
                labelTotalWeight.Text = "";
                return;
            }
            labelTotalAmount.Text = "Total " + theRecipe.CalculatedAmountToMake.ToString("###0.00") + " ml";
            labelTotalNicotine.Text = "Nicotine " + theRecipe.CalculatedNicLevel.ToString("#0.00") + " mg/ml";
            // Levels are multiplied by 100 for display: a CalculatedPGLevel of 0.7 shows as PG
            // 70.00%.
            labelTotalPG.Text = "PG " + (theRecipe.CalculatedPGLevel * 100).ToString("#0.00") + "%";
            labelTotalVG.Text = "VG " + (theRecipe.CalculatedVGLevel * 100).ToString("#0.00") + "%";
            labelTotalFlavor.Text = "Flavor " + (theRecipe.CalculatedFlavorLevel * 100).ToString("#0.00") + "%";
            // Cost uses the current culture's currency format, and shows n/a when the recipe marks
            // its cost as not valid.
            labelTotalCost.Text = "Cost " + (theRecipe.CalculatedCostIsValid ? theRecipe.CalculatedCost.ToString("C") : "n/a");
            bool weightOk;
            // weightOk tells whether the recipe could work out a weight; when it is false the
            // label shows n/a.
            decimal theWeight = theRecipe.GetTotalWeight(out weightOk);
            labelTotalWeight.Text = "Weight " + (weightOk ? theWeight.ToString("###0.00") + " g" : "n/a");
        }

        #endregion

        #region Event handlers

        private void IngredientRow_FlavorChanged(object sender, FlavorChangedEventArgs e)
        {
            Recipe theRecipe = recipeAssociatedWithControl;
            // Changes made while rows are loading are ignored, as is every change while no recipe
            // is shown.
            if (IgnoreEvents.Count > 0 || theRecipe == null)
                return;
            IngredientControl theRow = (IngredientControl)sender;
            RecipeEntry oldEntry = e.CurrentIngredient;
            RecipeEntry newEntry = e.NewIngredient;

            // For the nicotine row the old entry is removed, then the new one is added and made
            // NicotineEntry; choosing none only removes the old entry.
            if (theRow.ControlType == IngredientControl.IngredientControlTypeValues.Nicotine)
            {
                if (oldEntry != null)
                    theRecipe.RemoveIngredient(oldEntry);
                if (newEntry != null)
                {
                    theRecipe.AddNewIngredient(newEntry);
                    theRecipe.NicotineEntry = newEntry;
                }
            }
            else if (oldEntry != null && newEntry != null)
            {
                // The new ingredient takes the place and the share of the one it replaces
                newEntry.RecipePercentage = oldEntry.RecipePercentage;
                newEntry.RecipeTotalPercentageInRecipe = oldEntry.RecipeTotalPercentageInRecipe;
                newEntry.RecipeAmountToMakeML = theRecipe.DefaultAmountToMake;
                // The new entry takes the old one's place in the list, so the order of ingredients
                // stays the same; if the old entry is not in the list, the new one is appended.
                int theIndex = theRecipe.AllIngredients.IndexOf(oldEntry);
                if (theIndex < 0)
                    theRecipe.AllIngredients.Add(newEntry);
                else
                    theRecipe.AllIngredients[theIndex] = newEntry;
                // PGEntry and VGEntry point at the entries the PG and VG rows hold, so they follow
                // the replacement and later PG/VG edits reach the new entry.
                if (theRecipe.PGEntry == oldEntry)
                    theRecipe.PGEntry = newEntry;
                if (theRecipe.VGEntry == oldEntry)
                    theRecipe.VGEntry = newEntry;
            }
            else if (theRow.ControlType == IngredientControl.IngredientControlTypeValues.Flavor)
            {
                // Picking a flavor in an empty row only adds an entry, and clearing a flavor only
                // removes one; the row stays in the panel either way.
                if (oldEntry != null)
                    theRecipe.RemoveIngredient(oldEntry);
                if (newEntry != null)
                    theRecipe.AddNewIngredient(newEntry);
            }
            // Reached for every row type; a PG or VG row change with either entry null changes no
            // entry but is still recorded as a change and recalculated.
            ChangesWereMade = true;
            RecalculateRecipe();
        }

        private void IngredientRow_FlavorPercentageChanged(object sender, FlavorPercentageChangedEventArgs e)
        {
            if (IgnoreEvents.Count > 0 || recipeAssociatedWithControl == null)
                return;
            IngredientControl theRow = (IngredientControl)sender;
            // PG and VG make up the base together, so one takes what the other leaves
            IngredientControl otherRow = null;
            // Only PG and VG are paired; a flavor percentage change just recalculates.
            if (theRow == ingredientControlPG)
                otherRow = ingredientControlVG;
            else if (theRow == ingredientControlVG)
                otherRow = ingredientControlPG;
            // The other row is set only when it has an entry: PG set to 30 gives VG 70, and that
            // change is ignored so it does not set PG in turn.
            if (otherRow != null && otherRow.CurrentlyActiveItem != null)
            {
                IgnoreEvents.Add(true);
                SetRowPercentage(otherRow, 100 - theRow.numericUpDownPercentage.Value);
                IgnoreEvents.RemoveAt(0);
            }
            ChangesWereMade = true;
            RecalculateRecipe();
        }

        private void IngredientRow_RemoveMe(object sender, EventArgs e)
        {
            IngredientControl theRow = (IngredientControl)sender;
            // The row's entry leaves the recipe before the row is disposed; a row never given a
            // flavor has nothing to remove.
            if (recipeAssociatedWithControl != null && theRow.CurrentlyActiveItem != null)
                recipeAssociatedWithControl.RemoveIngredient(theRow.CurrentlyActiveItem);
            FlavorControls.Remove(theRow);
            theRow.RemoveControlFromParent();
            theRow.Dispose();
            // The remaining rows close the gap and are shaded again.
            LayoutRows();
            ChangesWereMade = true;
            RecalculateRecipe();
        }

        private void IngredientRow_Move(object sender, bool up)
        {
            IngredientControl theRow = (IngredientControl)sender;
            // RepositionIngredient moves the row within the panel and reports whether it moved;
            // when it did not, nothing is marked as changed.
            bool moved = up ? RepositionIngredient.MoveIngredientUp(this, theRow, panelIngredients) : RepositionIngredient.MoveIngredientDown(this, theRow, panelIngredients);
            if (!moved)
                return;
            // FlavorControls is put back in on-screen order from the rows' Y positions, so AllRows
            // and later layouts keep the new order.
            FlavorControls = FlavorControls.OrderBy(theControl => theControl.Location.Y).ToList();
            ChangesWereMade = true;
        }

        /// <summary>
        /// The user gave the ml of a row's ingredient to use: the row's share (or, for the
        /// nicotine base, the target nicotine level) is set to give that amount.
        /// </summary>
        private void IngredientRow_AmountSpecified(object sender, decimal amount)
        {
            // Other rows take the amount as a share of the batch in percent: 6 ml of a 30 ml batch
            // sets 20.
            Recipe theRecipe = recipeAssociatedWithControl;
            IngredientControl theRow = (IngredientControl)sender;
            // Nothing is set with no recipe, a zero amount to make, which would be a division by
            // zero, or an empty row.
            if (theRecipe == null || theRecipe.DefaultAmountToMake == 0 || theRow.CurrentlyActiveItem == null)
                return;
            // For the nicotine base the target is the nicotine in the given ml spread over the
            // batch: 3 ml of 100 mg/ml in 30 ml gives 10 mg/ml. Setting the box raises its
            // ValueChanged, which stores the level and recalculates.
            if (theRow.ControlType == IngredientControl.IngredientControlTypeValues.Nicotine)
                SetNumericValue(numericUpDownNicotineLevel, amount * theRow.CurrentlyActiveItem.RecipeIngredient.DefaultMGNicotineLevel / theRecipe.DefaultAmountToMake);
            else
                SetRowPercentage(theRow, amount / theRecipe.DefaultAmountToMake * 100);
        }

        private void IngredientRow_ViewUpdateIngredient(object sender, Ingredient ingredient)
        {
            // Nothing happens when no one listens.
            if (ViewIngredientEvent != null)
                ViewIngredientEvent(this, ingredient);
        }

        private void IngredientRow_FindReplaceIngredient(object sender, Ingredient ingredient)
        {
            if (FindReplaceIngredientEvent != null)
                FindReplaceIngredientEvent(this, ingredient);
        }

        private void numericUpDownAmountToMake_ValueChanged(object sender, EventArgs e)
        {
            // Values reach the recipe only from user edits or from IngredientRow_AmountSpecified,
            // which sets the box outside any IgnoreEvents marker; loads by code are skipped.
            if (IgnoreEvents.Count > 0 || recipeAssociatedWithControl == null)
                return;
            recipeAssociatedWithControl.DefaultAmountToMake = numericUpDownAmountToMake.Value;
            ChangesWereMade = true;
            RecalculateRecipe();
        }

        private void numericUpDownNicotineLevel_ValueChanged(object sender, EventArgs e)
        {
            if (IgnoreEvents.Count > 0 || recipeAssociatedWithControl == null)
                return;
            recipeAssociatedWithControl.DefaultNicotineLevel = numericUpDownNicotineLevel.Value;
            ChangesWereMade = true;
            RecalculateRecipe();
        }

        private void numericUpDownRating_ValueChanged(object sender, EventArgs e)
        {
            if (IgnoreEvents.Count > 0 || recipeAssociatedWithControl == null)
                return;
            // The designer limits the box to whole values from 0 to 5.
            recipeAssociatedWithControl.RecipeRating = (int)numericUpDownRating.Value;
            ChangesWereMade = true;
            // Listeners are told only after the recipe holds the new rating; rating and days to
            // steep need no recalculation.
            if (RecipeRatingChanged != null)
                RecipeRatingChanged(this, EventArgs.Empty);
        }

        private void numericUpDownDaysToSteep_ValueChanged(object sender, EventArgs e)
        {
            if (IgnoreEvents.Count > 0 || recipeAssociatedWithControl == null)
                return;
            // The designer limits the box to 0 to 3650 days.
            recipeAssociatedWithControl.DaysToSteep = (int)numericUpDownDaysToSteep.Value;
            ChangesWereMade = true;
        }

        private void textBoxNotes_TextChanged(object sender, EventArgs e)
        {
            if (IgnoreEvents.Count > 0 || recipeAssociatedWithControl == null)
                return;
            // Also reached from the detached notes window, which copies its text into this box.
            recipeAssociatedWithControl.Notes = textBoxNotes.Text;
            ChangesWereMade = true;
        }

        private void panelIngredients_ClientSizeChanged(object sender, EventArgs e)
        {
            // Also raised while InitializeComponent lays out, before the rows exist
            if (ingredientControlNicotine == null)
                return;
            // Only widths change here; positions stay, and the headings are placed over the labels
            // again.
            foreach (IngredientControl theRow in AllRows())
                theRow.Width = panelIngredients.ClientSize.Width;
            PlaceColumnHeadings();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Null until the constructor sets them after InitializeComponent; public so code outside
        /// can reach the fixed rows.
        /// </summary>
        public IngredientControl ingredientControlNicotine;
        public IngredientControl ingredientControlPG;
        public IngredientControl ingredientControlVG;
        /// <summary>
        /// Holds and scrolls every ingredient row; LayoutRows, not the designer, positions the
        /// rows.
        /// </summary>
        private Panel panelIngredients;
        private Label labelAmountToMake;
        /// <summary>
        /// CustomNumericUpDown provides SetPresets, which SetDefaultOptions calls with the auto
        /// increment entries.
        /// </summary>
        private CustomNumericUpDown numericUpDownAmountToMake;
        private Label labelNicotineLevel;
        private CustomNumericUpDown numericUpDownNicotineLevel;
        private Label labelRating;
        private NumericUpDown numericUpDownRating;
        private Label labelDaysToSteep;
        private NumericUpDown numericUpDownDaysToSteep;
        private Button buttonAddIngredient;
        private Label labelCreated;
        private Label labelLastMade;
        /// <summary>
        /// Lays the total labels out left to right, so each label's place follows the width of the
        /// text before it.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanelTotals;
        private Label labelTotalAmount;
        private Label labelTotalNicotine;
        private Label labelTotalPG;
        private Label labelTotalVG;
        private Label labelTotalFlavor;
        private Label labelTotalCost;
        private Label labelTotalWeight;
        private Label labelNotes;
        private TextBox textBoxNotes;
        private Button buttonDetach;
        private PictureBox pictureBox1;

        /// <summary>
        /// Sets up the fixed controls, the numeric box limits and the event wiring; the rows and
        /// column headings are added afterwards by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAmountToMake = new Label();
            this.numericUpDownAmountToMake = new CustomNumericUpDown();
            this.labelNicotineLevel = new Label();
            this.numericUpDownNicotineLevel = new CustomNumericUpDown();
            this.labelRating = new Label();
            this.numericUpDownRating = new NumericUpDown();
            this.labelDaysToSteep = new Label();
            this.numericUpDownDaysToSteep = new NumericUpDown();
            this.buttonAddIngredient = new Button();
            this.labelCreated = new Label();
            this.labelLastMade = new Label();
            this.panelIngredients = new Panel();
            this.flowLayoutPanelTotals = new FlowLayoutPanel();
            this.labelTotalAmount = new Label();
            this.labelTotalNicotine = new Label();
            this.labelTotalPG = new Label();
            this.labelTotalVG = new Label();
            this.labelTotalFlavor = new Label();
            this.labelTotalCost = new Label();
            this.labelTotalWeight = new Label();
            this.labelNotes = new Label();
            this.textBoxNotes = new TextBox();
            this.buttonDetach = new Button();
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAmountToMake)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicotineLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaysToSteep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.flowLayoutPanelTotals.SuspendLayout();
            this.SuspendLayout();
            this.labelAmountToMake.Name = "labelAmountToMake";
            this.numericUpDownAmountToMake.Name = "numericUpDownAmountToMake";
            this.labelNicotineLevel.Name = "labelNicotineLevel";
            this.numericUpDownNicotineLevel.Name = "numericUpDownNicotineLevel";
            this.labelRating.Name = "labelRating";
            this.numericUpDownRating.Name = "numericUpDownRating";
            this.labelDaysToSteep.Name = "labelDaysToSteep";
            this.numericUpDownDaysToSteep.Name = "numericUpDownDaysToSteep";
            this.buttonAddIngredient.Name = "buttonAddIngredient";
            this.labelCreated.Name = "labelCreated";
            this.labelLastMade.Name = "labelLastMade";
            this.panelIngredients.Name = "panelIngredients";
            this.flowLayoutPanelTotals.Name = "flowLayoutPanelTotals";
            this.labelTotalAmount.Name = "labelTotalAmount";
            this.labelTotalNicotine.Name = "labelTotalNicotine";
            this.labelTotalPG.Name = "labelTotalPG";
            this.labelTotalVG.Name = "labelTotalVG";
            this.labelTotalFlavor.Name = "labelTotalFlavor";
            this.labelTotalCost.Name = "labelTotalCost";
            this.labelTotalWeight.Name = "labelTotalWeight";
            this.labelNotes.Name = "labelNotes";
            this.textBoxNotes.Name = "textBoxNotes";
            this.buttonDetach.Name = "buttonDetach";
            this.pictureBox1.Name = "pictureBox1";
            // 
            // labelAmountToMake
            // 
            this.labelAmountToMake.AutoSize = true;
            this.labelAmountToMake.Location = new Point(3, 50);
            this.labelAmountToMake.Text = "Amount to make (ml)";
            // 
            // numericUpDownAmountToMake
            // 
            this.numericUpDownAmountToMake.DecimalPlaces = 2;
            this.numericUpDownAmountToMake.Maximum = 1000000;
            this.numericUpDownAmountToMake.Location = new Point(115, 47);
            this.numericUpDownAmountToMake.Size = new Size(80, 20);
            this.numericUpDownAmountToMake.ValueChanged += new EventHandler(this.numericUpDownAmountToMake_ValueChanged);
            // 
            // labelNicotineLevel
            // 
            this.labelNicotineLevel.AutoSize = true;
            this.labelNicotineLevel.Location = new Point(210, 50);
            this.labelNicotineLevel.Text = "Target nicotine (mg/ml)";
            // 
            // numericUpDownNicotineLevel
            // 
            this.numericUpDownNicotineLevel.DecimalPlaces = 2;
            this.numericUpDownNicotineLevel.Maximum = 1000;
            this.numericUpDownNicotineLevel.Location = new Point(335, 47);
            this.numericUpDownNicotineLevel.Size = new Size(70, 20);
            this.numericUpDownNicotineLevel.ValueChanged += new EventHandler(this.numericUpDownNicotineLevel_ValueChanged);
            // 
            // labelRating
            // 
            this.labelRating.AutoSize = true;
            this.labelRating.Location = new Point(420, 50);
            this.labelRating.Text = "Rating";
            // 
            // numericUpDownRating
            // 
            this.numericUpDownRating.Maximum = 5;
            this.numericUpDownRating.Location = new Point(462, 47);
            this.numericUpDownRating.Size = new Size(40, 20);
            this.numericUpDownRating.ValueChanged += new EventHandler(this.numericUpDownRating_ValueChanged);
            // 
            // labelDaysToSteep
            // 
            this.labelDaysToSteep.AutoSize = true;
            this.labelDaysToSteep.Location = new Point(517, 50);
            this.labelDaysToSteep.Text = "Days to steep";
            // 
            // numericUpDownDaysToSteep
            // 
            this.numericUpDownDaysToSteep.Maximum = 3650;
            this.numericUpDownDaysToSteep.Location = new Point(595, 47);
            this.numericUpDownDaysToSteep.Size = new Size(55, 20);
            this.numericUpDownDaysToSteep.ValueChanged += new EventHandler(this.numericUpDownDaysToSteep_ValueChanged);
            // 
            // buttonAddIngredient
            // 
            this.buttonAddIngredient.Location = new Point(665, 45);
            this.buttonAddIngredient.Size = new Size(100, 23);
            this.buttonAddIngredient.Text = "Add ingredient";
            this.buttonAddIngredient.UseVisualStyleBackColor = true;
            this.buttonAddIngredient.Click += new EventHandler(this.buttonAddIngredient_Click);
            // 
            // labelCreated
            // 
            this.labelCreated.AutoSize = true;
            this.labelCreated.Location = new Point(3, 74);
            // 
            // labelLastMade
            // 
            this.labelLastMade.AutoSize = true;
            this.labelLastMade.Location = new Point(210, 74);
            // 
            // panelIngredients
            // 
            this.panelIngredients.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelIngredients.AutoScroll = true;
            this.panelIngredients.Location = new Point(0, 93);
            this.panelIngredients.Size = new Size(870, 237);
            this.panelIngredients.ClientSizeChanged += new EventHandler(this.panelIngredients_ClientSizeChanged);
            // 
            // flowLayoutPanelTotals
            // 
            this.flowLayoutPanelTotals.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanelTotals.Location = new Point(0, 333);
            this.flowLayoutPanelTotals.Size = new Size(870, 20);
            this.flowLayoutPanelTotals.Controls.AddRange(new Control[] { this.labelTotalAmount, this.labelTotalNicotine, this.labelTotalPG,
                this.labelTotalVG, this.labelTotalFlavor, this.labelTotalCost, this.labelTotalWeight });
            foreach (Label totalLabel in this.flowLayoutPanelTotals.Controls)
            {
                totalLabel.AutoSize = true;
                totalLabel.Margin = new Padding(3, 3, 15, 0);
            }
            // 
            // labelNotes
            // 
            this.labelNotes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelNotes.AutoSize = true;
            this.labelNotes.Location = new Point(3, 358);
            this.labelNotes.Text = "Notes";
            // 
            // textBoxNotes
            // 
            this.textBoxNotes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxNotes.Multiline = true;
            this.textBoxNotes.ScrollBars = ScrollBars.Vertical;
            this.textBoxNotes.Location = new Point(45, 356);
            this.textBoxNotes.Size = new Size(650, 90);
            this.textBoxNotes.TextChanged += new EventHandler(this.textBoxNotes_TextChanged);
            // 
            // buttonDetach
            // 
            this.buttonDetach.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonDetach.Location = new Point(700, 356);
            this.buttonDetach.Size = new Size(60, 23);
            this.buttonDetach.Text = "Detach";
            this.buttonDetach.UseVisualStyleBackColor = true;
            this.buttonDetach.Click += new EventHandler(this.buttonDetach_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureBox1.Location = new Point(770, 356);
            this.pictureBox1.Size = new Size(100, 90);
            this.pictureBox1.Image = Properties.Resources.JuiceJPG;
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // RecipeControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelAmountToMake);
            this.Controls.Add(this.numericUpDownAmountToMake);
            this.Controls.Add(this.labelNicotineLevel);
            this.Controls.Add(this.numericUpDownNicotineLevel);
            this.Controls.Add(this.labelRating);
            this.Controls.Add(this.numericUpDownRating);
            this.Controls.Add(this.labelDaysToSteep);
            this.Controls.Add(this.numericUpDownDaysToSteep);
            this.Controls.Add(this.buttonAddIngredient);
            this.Controls.Add(this.labelCreated);
            this.Controls.Add(this.labelLastMade);
            this.Controls.Add(this.panelIngredients);
            this.Controls.Add(this.flowLayoutPanelTotals);
            this.Controls.Add(this.labelNotes);
            this.Controls.Add(this.textBoxNotes);
            this.Controls.Add(this.buttonDetach);
            this.Controls.Add(this.pictureBox1);
            this.Name = "RecipeControl";
            this.Size = new Size(870, 450);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAmountToMake)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicotineLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaysToSteep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.flowLayoutPanelTotals.ResumeLayout(false);
            this.flowLayoutPanelTotals.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
