using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
	/// <summary>
	/// Modifies a recipe that is already mixed: for each ingredient the desired percentage, and the
	/// desired nicotine strength and VG share of the whole; one ModifyRecipeEntryControl row an
	/// ingredient shows what to add to the bottle to get there. Nothing can be taken out of the
	/// bottle, so the rows raise the amount to make when a lower share is asked for. The desired
	/// recipe can be saved as a new recipe and the changes printed. ChangesWereSaved and
	/// LastSavedRecipe tell the caller what was saved.
	/// </summary>
	public class ModifyRecipeForm : MyFormClass
	{
		public bool ChangesWereSaved = false;
		public Recipe LastSavedRecipe;

		private JuiceData OurJuiceData;
		private DefaultOptions OurDefaultOptions;
		private ModifyRecipeEntry TheModifyEntry;
		private ModifyRecipeEntryControl NicotineRow;
		/// <summary>
		/// While this list is not empty, DesiredLevels_ValueChanged does nothing. It is a list
		/// rather than a flag, so nested callers can each add an entry and remove their own.
		/// </summary>
		private List<bool> IgnoreEvents = new List<bool>();

		public ModifyRecipeForm(JuiceData juiceData, Recipe theRecipe, DefaultOptions ourDefaultOptions)
		{
			OurJuiceData = juiceData;
			OurDefaultOptions = ourDefaultOptions;
			LastSavedRecipe = theRecipe;
			InitializeComponent();

			// These settings are static, so they apply to every row and to printing, not only to
			// this form.
			ModifyRecipeEntryControl.PreferredMixingMethod = OurDefaultOptions.PreferredMixingMethod;
			ModifyRecipeEntryControl.IngredientPercentageIncrement = OurDefaultOptions.IngredientPercentageIncrement;
			PrintModifyRecipe.PreferredMixingMethod = OurDefaultOptions.PreferredMixingMethod;
			PrintModifyRecipe.HideValues(OurDefaultOptions.IngredientDefaultHideGrams, OurDefaultOptions.IngredientDefaultHideDrops);

			// The desired recipe starts as a copy of the current one.
			TheModifyEntry = new ModifyRecipeEntry(theRecipe, null);
			Recipe current = TheModifyEntry.CurrentRecipe;
			Text = "Modify recipe - " + current.Name;

			// Setting Value raises ValueChanged. Without this guard, the handler would run before
			// NicotineRow is assigned, while that field is still null, and it would overwrite the
			// desired recipe's levels during setup.
			IgnoreEvents.Add(true);
			numericUpDownDesiredNicotine.Value = current.DefaultNicotineLevel;
			// The recipe keeps VG as a fraction and the control shows a percentage, so 0.7 is
			// shown as 70.0. The control keeps the default maximum of 100, and NumericUpDown
			// throws if Value is set outside its range.
			numericUpDownDesiredVG.Value = current.VGEntry.RecipeTotalPercentageInRecipe * 100;
			IgnoreEvents.RemoveAt(0);

			// Nicotine (or its empty place), PG and VG, then every flavor; the clone keeps the order
			// of the entries, so the desired entry is the one at the same place.
			NicotineRow = AddRow(ModifyRecipeEntryControl.ControlTypeValues.Nicotine, current.NicotineEntry, Desired(current.NicotineEntry), false);
			AddRow(ModifyRecipeEntryControl.ControlTypeValues.PGEntry, current.PGEntry, Desired(current.PGEntry), false);
			AddRow(ModifyRecipeEntryControl.ControlTypeValues.VGEntry, current.VGEntry, Desired(current.VGEntry), false);
			foreach (RecipeEntry theEntry in current.AllIngredients.Where(loopEntry => loopEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor))
				AddRow(ModifyRecipeEntryControl.ControlTypeValues.Flavor, theEntry, Desired(theEntry), false);

			textBoxNewName.Text = current.Name + " (modified)";
			LoadAddIngredientList();
			UpdateAll();
		}

		/// <summary>
		/// The desired recipe's entry for an entry of the current recipe.
		/// </summary>
		private RecipeEntry Desired(RecipeEntry currentEntry)
		{
			if (currentEntry == null)
				return (null);
			// The desired recipe is a clone with its entries in the same order, so the desired
			// entry is the one at the same index as the current entry.
			return (TheModifyEntry.DesiredRecipe.AllIngredients[TheModifyEntry.CurrentRecipe.AllIngredients.IndexOf(currentEntry)]);
		}

		private ModifyRecipeEntryControl AddRow(ModifyRecipeEntryControl.ControlTypeValues theType, RecipeEntry currentEntry, RecipeEntry desiredEntry, bool addedIngredient)
		{
			ModifyRecipeEntryControl theRow = new ModifyRecipeEntryControl();
			theRow.ControlType = theType;
			theRow.HideValues(OurDefaultOptions.IngredientDefaultHideGrams, OurDefaultOptions.IngredientDefaultHideDrops);
			flowLayoutPanelRows.Controls.Add(theRow);
			theRow.AmountToMakeChangedEvent += new ModifyRecipeEntryControl.AmountToMakeChangeHandler(Row_AmountToMakeChanged);
			theRow.LogChangeEvent += new ModifyRecipeEntryControl.LoggingChangeHandler(Row_LogChange);
			theRow.FlavorPercentageChanged += new ModifyRecipeEntryControl.FlavorPercentageChangedEventHandler(Row_FlavorPercentageChanged);
			theRow.RemoveMe += new ModifyRecipeEntryControl.RemoveControlRequestedEventHandler(Row_RemoveMe);
			theRow.AssociateRecipeEntryToControl(currentEntry, desiredEntry, TheModifyEntry.CurrentRecipe, TheModifyEntry.DesiredRecipe, addedIngredient);
			return (theRow);
		}

		private List<ModifyRecipeEntryControl> AllRows()
		{
			return (flowLayoutPanelRows.Controls.OfType<ModifyRecipeEntryControl>().ToList());
		}

		/// <summary>
		/// The active flavors that are not yet in the desired recipe.
		/// </summary>
		private void LoadAddIngredientList()
		{
			comboBoxAddIngredient.Items.Clear();
			foreach (Ingredient theIngredient in OurJuiceData.GetActiveIngredients(TheModifyEntry.CurrentRecipe))
			{
				if (theIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor && !TheModifyEntry.DesiredRecipe.AllIngredients.Any(theEntry => theEntry.RecipeIngredient == theIngredient))
					comboBoxAddIngredient.Items.Add(theIngredient);
			}
			if (comboBoxAddIngredient.Items.Count > 0)
				comboBoxAddIngredient.SelectedIndex = 0;
			buttonAddIngredient.Enabled = comboBoxAddIngredient.Items.Count > 0;
		}

		/// <summary>
		/// Refreshes every row's amounts to add and the current and desired totals.
		/// </summary>
		private void UpdateAll()
		{
			Recipe current = TheModifyEntry.CurrentRecipe;
			Recipe desired = TheModifyEntry.DesiredRecipe;
			// The desired totals are recalculated before the rows refresh, because the rows read
			// those totals.
			desired.CalculateRecipe();
			foreach (ModifyRecipeEntryControl theRow in AllRows())
				theRow.UpdateLabels();

			labelCurrent.Text = Summary("Current: ", current);
			labelDesired.Text = Summary("Desired: ", desired);
			// Rows only ever raise the amount to make. So 30 ml current and 33 ml desired shows
			// 3.00 ml to add.
			labelAmountToAdd.Text = "Total to add: " + (desired.CalculatedAmountToMake - current.CalculatedAmountToMake).ToString("###0.00") + " ml";
		}

		private static string Summary(string caption, Recipe theRecipe)
		{
			return caption + theRecipe.CalculatedAmountToMake.ToString("###0.00") + " ml, nicotine " + theRecipe.CalculatedNicLevel.ToString("##0.00") +
				" mg/ml, PG " + (theRecipe.CalculatedPGLevel * 100).ToString("##0.0") + "% / VG " + (theRecipe.CalculatedVGLevel * 100).ToString("##0.0") + "%, flavor " +
				(theRecipe.CalculatedFlavorLevel * 100).ToString("##0.00") + "%";
		}

		private void Row_AmountToMakeChanged(object sender, decimal addXml)
		{
			// The desired recipe is recalculated at once, so rows handled after this one see the
			// new amount.
			TheModifyEntry.DesiredRecipe.DefaultAmountToMake += addXml;
			TheModifyEntry.DesiredRecipe.CalculateRecipe();
		}

		private void Row_LogChange(object sender, string logMessage)
		{
			textBoxLog.Text = TheModifyEntry.AddLoggingEvent(logMessage);
		}

		private void Row_FlavorPercentageChanged(object sender, EventArgs e)
		{
			UpdateAll();
		}

		private void Row_RemoveMe(object sender, EventArgs e)
		{
			ModifyRecipeEntryControl theRow = (ModifyRecipeEntryControl)sender;
			// The entry leaves the recipe before the nicotine row is rechecked, and before the
			// list is reloaded. The removed flavor then shows up again as one that can be added.
			TheModifyEntry.DesiredRecipe.RemoveIngredient(theRow.DesiredRecipeEntry);
			theRow.RemoveControlFromParent();
			theRow.Dispose();
			NicotineRow.MakeChangesIfRequired();
			LoadAddIngredientList();
			UpdateAll();
		}

		/// <summary>
		/// The desired nicotine strength and VG share apply to the whole recipe.
		/// </summary>
		private void DesiredLevels_ValueChanged(object sender, EventArgs e)
		{
			if (IgnoreEvents.Count > 0)
				return;

			Recipe desired = TheModifyEntry.DesiredRecipe;
			desired.DefaultNicotineLevel = numericUpDownDesiredNicotine.Value;
			desired.VGEntry.RecipeTotalPercentageInRecipe = numericUpDownDesiredVG.Value / 100;
			// PG takes the rest, so PG and VG always sum to 1. For example, 70 gives VG 0.70 and
			// PG 0.30.
			desired.PGEntry.RecipeTotalPercentageInRecipe = 1 - numericUpDownDesiredVG.Value / 100;
			// The nicotine row is rechecked before the totals are shown, so the totals include any
			// change it makes.
			NicotineRow.MakeChangesIfRequired();
			UpdateAll();
		}

		private void buttonAddIngredient_Click(object sender, EventArgs e)
		{
			Ingredient theIngredient = comboBoxAddIngredient.SelectedItem as Ingredient;
			if (theIngredient == null)
				return;

			// The ingredient isn't in the bottle yet: its current entry is an empty one.
			RecipeEntry currentEntry = new RecipeEntry(theIngredient);
			currentEntry.RecipePercentage = 0;
			RecipeEntry desiredEntry = new RecipeEntry(theIngredient);
			desiredEntry.RecipePercentage = 0;
			TheModifyEntry.DesiredRecipe.AddNewIngredient(desiredEntry);

			ModifyRecipeEntryControl theRow = AddRow(ModifyRecipeEntryControl.ControlTypeValues.Flavor, currentEntry, desiredEntry, true);
			flowLayoutPanelRows.ScrollControlIntoView(theRow);
			LoadAddIngredientList();
			UpdateAll();
		}

		/// <summary>
		/// Sets an ingredient's desired percentage to what it becomes when the amount worked out in
		/// ModifyIncreaseAmountForm is added: percentageValue is the added amount's share of the new
		/// total, so the ingredient already in the bottle keeps 1 - percentageValue of its share.
		/// 3 ml added to 30 ml holding 10% gives 9.09% + 10% x 30/33 = 18.18%.
		/// </summary>
		private void IncreaseAmount_RecipeChanged(RecipeEntry updatedRecipeEntry, decimal percentageValue)
		{
			// The rows are matched on their current entry, because ModifyIncreaseAmountForm was
			// given the current recipe. If no row matches, the change is ignored.
			ModifyRecipeEntryControl theRow = AllRows().FirstOrDefault(loopRow => loopRow.CurrentRecipeEntry == updatedRecipeEntry);
			if (theRow == null)
				return;
			theRow.UpdateDesiredPercentageValue(updatedRecipeEntry.RecipePercentage * (1 - percentageValue) + percentageValue, false);
		}

		private void buttonCalculate_Click(object sender, EventArgs e)
		{
			ModifyIncreaseAmountForm theForm = new ModifyIncreaseAmountForm(TheModifyEntry.CurrentRecipe, IncreaseAmount_RecipeChanged);
			theForm.ShowDialog();
			theForm.Dispose();
		}

		private void buttonSaveAs_Click(object sender, EventArgs e)
		{
			string theName = textBoxNewName.Text.Trim();
			// An empty name is ignored without any message.
			if (theName == "")
				return;
			// Names are compared without regard to case.
			if (OurJuiceData.AllRecipes.Any(theRecipe => theRecipe.Name.ToUpper() == theName.ToUpper()))
			{
				MessageBox.Show("Recipe with this name already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			Recipe newRecipe = TheModifyEntry.DesiredRecipe.CloneAsNewRecipe(theName);
			// Added ingredients left at 0% are not part of the recipe.
			foreach (RecipeEntry theEntry in newRecipe.AllIngredients.Where(loopEntry => loopEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor && loopEntry.RecipePercentage == 0).ToList())
				newRecipe.RemoveIngredient(theEntry);
			newRecipe.CalculateRecipe();

			OurJuiceData.AddNewRecipe(newRecipe);
			// LastSavedRecipe starts as the recipe passed in, so it is never null.
			// ChangesWereSaved stays true once any save has happened.
			ChangesWereSaved = true;
			LastSavedRecipe = newRecipe;
			labelSaved.Text = "Saved as " + newRecipe.Name;
		}

		private void buttonPrint_Click(object sender, EventArgs e)
		{
			// The recipe is recalculated so the printout shows the current totals.
			TheModifyEntry.DesiredRecipe.CalculateRecipe();
			new PrintModifyRecipe(TheModifyEntry);
		}

		private void buttonExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ModifyRecipeForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The rows listen to a static event; removing them lets them go.
			foreach (ModifyRecipeEntryControl theRow in AllRows())
				theRow.RemoveControlFromParent();
		}

		private void ModifyRecipeForm_Load(object sender, EventArgs e)
		{
			// The window's hot keys run the same handlers as its buttons.
			HotKeyFunctionEntry[] theEntries =
			{
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ModifyAddIngredient, buttonAddIngredient_Click),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ModifyCalculate, buttonCalculate_Click),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ModifySaveAs, buttonSaveAs_Click),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ModifyPrint, buttonPrint_Click),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ModifyExit, buttonExit_Click)
			};
			new HotKeyMonitor(this, OurDefaultOptions, HotKeyDefinitions.WindowTypes.ModifyRecipeWindow, theEntries);
		}

		#region InitializeComponent
		private System.ComponentModel.IContainer components = null;
		private Label labelCurrent;
		private Label labelDesired;
		private Label labelAmountToAdd;
		private Label labelDesiredNicotine;
		private NumericUpDown numericUpDownDesiredNicotine;
		private Label labelDesiredVG;
		private NumericUpDown numericUpDownDesiredVG;
		private FlowLayoutPanel flowLayoutPanelRows;
		private ComboBox comboBoxAddIngredient;
		private Button buttonAddIngredient;
		private Button buttonCalculate;
		private Label labelNewName;
		private TextBox textBoxNewName;
		private Button buttonSaveAs;
		private Label labelSaved;
		private Button buttonPrint;
		private Button buttonExit;
		private TextBox textBoxLog;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelCurrent = new System.Windows.Forms.Label();
			this.labelDesired = new System.Windows.Forms.Label();
			this.labelAmountToAdd = new System.Windows.Forms.Label();
			this.labelDesiredNicotine = new System.Windows.Forms.Label();
			this.numericUpDownDesiredNicotine = new System.Windows.Forms.NumericUpDown();
			this.labelDesiredVG = new System.Windows.Forms.Label();
			this.numericUpDownDesiredVG = new System.Windows.Forms.NumericUpDown();
			this.flowLayoutPanelRows = new System.Windows.Forms.FlowLayoutPanel();
			this.comboBoxAddIngredient = new System.Windows.Forms.ComboBox();
			this.buttonAddIngredient = new System.Windows.Forms.Button();
			this.buttonCalculate = new System.Windows.Forms.Button();
			this.labelNewName = new System.Windows.Forms.Label();
			this.textBoxNewName = new System.Windows.Forms.TextBox();
			this.buttonSaveAs = new System.Windows.Forms.Button();
			this.labelSaved = new System.Windows.Forms.Label();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.buttonExit = new System.Windows.Forms.Button();
			this.textBoxLog = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDesiredNicotine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDesiredVG)).BeginInit();
			this.SuspendLayout();
			// 
			// labelCurrent
			// 
			this.labelCurrent.AutoSize = true;
			this.labelCurrent.Location = new System.Drawing.Point(12, 9);
			this.labelCurrent.Name = "labelCurrent";
			this.labelCurrent.Text = "Current:";
			// 
			// labelDesired
			// 
			this.labelDesired.AutoSize = true;
			this.labelDesired.Location = new System.Drawing.Point(12, 28);
			this.labelDesired.Name = "labelDesired";
			this.labelDesired.Text = "Desired:";
			// 
			// labelAmountToAdd
			// 
			this.labelAmountToAdd.AutoSize = true;
			this.labelAmountToAdd.Location = new System.Drawing.Point(12, 47);
			this.labelAmountToAdd.Name = "labelAmountToAdd";
			this.labelAmountToAdd.Text = "Total to add:";
			// 
			// labelDesiredNicotine
			// 
			this.labelDesiredNicotine.AutoSize = true;
			this.labelDesiredNicotine.Location = new System.Drawing.Point(12, 72);
			this.labelDesiredNicotine.Name = "labelDesiredNicotine";
			this.labelDesiredNicotine.Text = "Desired nicotine (mg/ml)";
			// 
			// numericUpDownDesiredNicotine
			// 
			this.numericUpDownDesiredNicotine.DecimalPlaces = 2;
			this.numericUpDownDesiredNicotine.Location = new System.Drawing.Point(150, 70);
			this.numericUpDownDesiredNicotine.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.numericUpDownDesiredNicotine.Name = "numericUpDownDesiredNicotine";
			this.numericUpDownDesiredNicotine.Size = new System.Drawing.Size(65, 20);
			this.numericUpDownDesiredNicotine.TabIndex = 1;
			this.numericUpDownDesiredNicotine.ValueChanged += new System.EventHandler(this.DesiredLevels_ValueChanged);
			// 
			// labelDesiredVG
			// 
			this.labelDesiredVG.AutoSize = true;
			this.labelDesiredVG.Location = new System.Drawing.Point(240, 72);
			this.labelDesiredVG.Name = "labelDesiredVG";
			this.labelDesiredVG.Text = "Desired VG % (rest PG)";
			// 
			// numericUpDownDesiredVG
			// 
			this.numericUpDownDesiredVG.DecimalPlaces = 1;
			this.numericUpDownDesiredVG.Location = new System.Drawing.Point(370, 70);
			this.numericUpDownDesiredVG.Name = "numericUpDownDesiredVG";
			this.numericUpDownDesiredVG.Size = new System.Drawing.Size(65, 20);
			this.numericUpDownDesiredVG.TabIndex = 2;
			this.numericUpDownDesiredVG.ValueChanged += new System.EventHandler(this.DesiredLevels_ValueChanged);
			// 
			// flowLayoutPanelRows
			// 
			this.flowLayoutPanelRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanelRows.AutoScroll = true;
			this.flowLayoutPanelRows.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanelRows.Location = new System.Drawing.Point(12, 98);
			this.flowLayoutPanelRows.Name = "flowLayoutPanelRows";
			this.flowLayoutPanelRows.Size = new System.Drawing.Size(970, 250);
			this.flowLayoutPanelRows.TabIndex = 3;
			this.flowLayoutPanelRows.WrapContents = false;
			// 
			// comboBoxAddIngredient
			// 
			this.comboBoxAddIngredient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboBoxAddIngredient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAddIngredient.Location = new System.Drawing.Point(12, 358);
			this.comboBoxAddIngredient.Name = "comboBoxAddIngredient";
			this.comboBoxAddIngredient.Size = new System.Drawing.Size(200, 21);
			this.comboBoxAddIngredient.TabIndex = 4;
			// 
			// buttonAddIngredient
			// 
			this.buttonAddIngredient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonAddIngredient.Location = new System.Drawing.Point(220, 356);
			this.buttonAddIngredient.Name = "buttonAddIngredient";
			this.buttonAddIngredient.Size = new System.Drawing.Size(100, 23);
			this.buttonAddIngredient.TabIndex = 5;
			this.buttonAddIngredient.Text = "Add ingredient";
			this.buttonAddIngredient.UseVisualStyleBackColor = true;
			this.buttonAddIngredient.Click += new System.EventHandler(this.buttonAddIngredient_Click);
			// 
			// buttonCalculate
			// 
			this.buttonCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonCalculate.Location = new System.Drawing.Point(330, 356);
			this.buttonCalculate.Name = "buttonCalculate";
			this.buttonCalculate.Size = new System.Drawing.Size(170, 23);
			this.buttonCalculate.TabIndex = 6;
			this.buttonCalculate.Text = "Calculate desired percentage";
			this.buttonCalculate.UseVisualStyleBackColor = true;
			this.buttonCalculate.Click += new System.EventHandler(this.buttonCalculate_Click);
			// 
			// labelNewName
			// 
			this.labelNewName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelNewName.AutoSize = true;
			this.labelNewName.Location = new System.Drawing.Point(12, 392);
			this.labelNewName.Name = "labelNewName";
			this.labelNewName.Text = "New recipe name";
			// 
			// textBoxNewName
			// 
			this.textBoxNewName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBoxNewName.Location = new System.Drawing.Point(110, 389);
			this.textBoxNewName.Name = "textBoxNewName";
			this.textBoxNewName.Size = new System.Drawing.Size(210, 20);
			this.textBoxNewName.TabIndex = 7;
			// 
			// buttonSaveAs
			// 
			this.buttonSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonSaveAs.Location = new System.Drawing.Point(330, 387);
			this.buttonSaveAs.Name = "buttonSaveAs";
			this.buttonSaveAs.Size = new System.Drawing.Size(75, 23);
			this.buttonSaveAs.TabIndex = 8;
			this.buttonSaveAs.Text = "Save as";
			this.buttonSaveAs.UseVisualStyleBackColor = true;
			this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
			// 
			// labelSaved
			// 
			this.labelSaved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelSaved.AutoSize = true;
			this.labelSaved.Location = new System.Drawing.Point(415, 392);
			this.labelSaved.Name = "labelSaved";
			this.labelSaved.Text = "";
			// 
			// buttonPrint
			// 
			this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonPrint.Location = new System.Drawing.Point(12, 420);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(75, 23);
			this.buttonPrint.TabIndex = 9;
			this.buttonPrint.Text = "Print";
			this.buttonPrint.UseVisualStyleBackColor = true;
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// buttonExit
			// 
			this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonExit.Location = new System.Drawing.Point(100, 420);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			this.buttonExit.TabIndex = 10;
			this.buttonExit.Text = "Exit";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// textBoxLog
			// 
			this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxLog.Location = new System.Drawing.Point(520, 356);
			this.textBoxLog.Multiline = true;
			this.textBoxLog.Name = "textBoxLog";
			this.textBoxLog.ReadOnly = true;
			this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxLog.Size = new System.Drawing.Size(462, 87);
			this.textBoxLog.TabIndex = 11;
			// 
			// ModifyRecipeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonExit;
			this.ClientSize = new System.Drawing.Size(994, 455);
			this.Controls.Add(this.textBoxLog);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.buttonPrint);
			this.Controls.Add(this.labelSaved);
			this.Controls.Add(this.buttonSaveAs);
			this.Controls.Add(this.textBoxNewName);
			this.Controls.Add(this.labelNewName);
			this.Controls.Add(this.buttonCalculate);
			this.Controls.Add(this.buttonAddIngredient);
			this.Controls.Add(this.comboBoxAddIngredient);
			this.Controls.Add(this.flowLayoutPanelRows);
			this.Controls.Add(this.numericUpDownDesiredVG);
			this.Controls.Add(this.labelDesiredVG);
			this.Controls.Add(this.numericUpDownDesiredNicotine);
			this.Controls.Add(this.labelDesiredNicotine);
			this.Controls.Add(this.labelAmountToAdd);
			this.Controls.Add(this.labelDesired);
			this.Controls.Add(this.labelCurrent);
			this.MinimizeBox = false;
			this.Name = "ModifyRecipeForm";
			this.SaveRestoreLocation = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Modify recipe";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ModifyRecipeForm_FormClosed);
			this.Load += new System.EventHandler(this.ModifyRecipeForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDesiredNicotine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDesiredVG)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
