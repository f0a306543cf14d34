/*
 * Runs the ingredient editor dialog. It lists every ingredient of the shared JuiceData in the name
 * combo box, copies the selected one into the controls through PopulateFields, and on save copies
 * the controls back through UpdateIngredient before writing the whole data file. EntryUpdated
 * tracks unsaved edits of the current ingredient and drives the "without saving" prompts on
 * selection change, new, exit and close, while ChangesWereMade reports changed data to the caller.
 * Three List<bool> fields act as nesting counters that mute selection, radio and PG/VG events
 * while the code changes controls itself. Adds, renames and manufacturer changes all pass
 * CheckForDupName, and type changes are refused for ingredients used in a recipe or for the last
 * PG or VG entry.
 */
using SelroFen;
using OpenXMLHelper;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace EJuiceCalculator
{
	public partial class AddIngredientForm : MyFormClass
	{
		/// <summary>
		/// Holds the status strip's design-time text, so a save can restore it after a delete has
		/// replaced it with "Ingredient deleted".
		/// </summary>
		private string OriginalResultsMessage = "";
		private string DateFormatString = "MM/dd/yyyy";
		/// <summary>
		/// Used as a nesting counter: each Add(true) before a programmatic selection change and
		/// RemoveAt(0) after it makes comboBoxName_SelectedIndexChanged skip its prompt and
		/// repopulate while Count is above zero.
		/// </summary>
		private List<bool> ignoreSelectedIndexChange = new List<bool>();
		/// <summary>
		/// Nesting counter for radioButtonFlavor_IngredientTypeChanged; while it holds entries,
		/// radio buttons can be set from code without running the type-change checks or resetting
		/// the numeric fields.
		/// </summary>
		private List<bool> ignoreRadioButtonEvent = new List<bool>();
		/// <summary>
		/// Counter that stops the PG and VG handlers from reacting to each other when one of them
		/// corrects the other's value.
		/// </summary>
		List<bool> IgnorePGVGValueChanged = new List<bool>();  // if count and non zero then ignore the value changed event

		public DefaultOptions OurDefaultOptions;
		public JuiceData OurJuiceData;

		/// <summary>
		/// Set to the combo box selection when the form closes, so the caller can tell which
		/// ingredient was last shown.
		/// </summary>
		public Ingredient SelectedIngredientOnExit = null;

		/// <summary>
		/// The ingredient whose values the controls were last filled from;
		/// comboBoxName_SelectedIndexChanged compares it with the new selection to decide whether
		/// the user switched ingredients.
		/// </summary>
		private Ingredient CurrentlySelectedItem = null;

		/// <summary>
		/// True when the controls hold edits not yet copied into CurrentlySelectedItem; cleared
		/// after each save, load or repopulate.
		/// </summary>
		private bool EntryUpdated;
		/// <summary>
		/// True when the shared JuiceData was changed by this form and not yet written to disk;
		/// cleared only after a successful save in buttonAddOrUpdate_Click.
		/// </summary>
		public bool ChangesWereMade;

		/// <summary>
		/// When true, New takes the name typed into the name combo box instead of opening the
		/// naming dialog.
		/// </summary>
		private bool DontPromptForNewIngredient = false;

		private ShoppingList OurShoppingList;

		/// <summary>
		/// Set by buttonExit_Click once it has already asked about unsaved edits, so
		/// AddIngredientForm_FormClosing does not ask a second time.
		/// </summary>
		private bool closeTheForm = false;

		/// <summary>
		/// Picks the first ingredient to show: with no newName it selects a flavor, with a newName
		/// matching an existing ingredient's display string it selects that one, with any other
		/// non-empty name it adds a new ingredient with default values, and with an empty name it
		/// runs the New command, which may open the naming dialog.
		/// </summary>
		public AddIngredientForm(JuiceData juiceData, DefaultOptions ourDefaultOptions, string newName = null, Ingredient.IngredientTypeValues newNameType = Ingredient.IngredientTypeValues.Flavor)
		{
			InitializeComponent();

			OurDefaultOptions = ourDefaultOptions;

			comboBoxVolume.Items.Clear();
			// The volume units come from VolumeConversionEntry, so the design-time unit items are
			// cleared first and the list is bound instead.
			comboBoxVolume.DataSource = SelroFen.VolumeConversionEntry.VolumeEntries;
			comboBoxVolume.SelectedIndex = 0;

			// The shopping list is loaded only for its vendor names, which fill the vendor combo
			// box and receive new vendors on save.
			OurShoppingList = ShoppingList.LoadList();
			if (OurShoppingList.AllVendors == null)
				OurShoppingList.AllVendors = new List<string>();


			// "d" is the standard short date pattern of the current culture, so dates are shown
			// the same way GetPurchaseDate parses them.
			DateFormatString = "d";


			DontPromptForNewIngredient = !OurDefaultOptions.PromptForNewIngredientName;




			OriginalResultsMessage = labelResults.Text;

			OurJuiceData = juiceData;
			if (OurJuiceData.SaveFileAndPathName != null && OurJuiceData.SaveFileAndPathName != "")
			{
				this.Text += " (File = " + Path.GetFileName(OurJuiceData.SaveFileAndPathName) + ")";

			}




			// An empty list is created here because PopulateCombobox and the loops below enumerate
			// it without a null check.
			if (OurJuiceData.AllAvailableIngredients == null)
				OurJuiceData.AllAvailableIngredients = new List<Ingredient>();

			// Fills every combo box; if ingredients exist it also selects index 0, which already
			// fills the controls through the selection handler.
			PopulateCombobox();

			if (newName == null)
			{

				// select a flavor to start with
				EntryUpdated = false;
				// First pass looks for a plain flavor, skipping flavors flagged as "other" types;
				// the second pass below accepts any flavor. If neither finds one, the index 0
				// selection from PopulateCombobox stays.
				bool found = false;
				foreach (var it in comboBoxName.Items)
				{
					Ingredient flavorIngredient = (Ingredient)it;
					if (flavorIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor && !flavorIngredient.DefaultOtherIngredientType)
					{
						comboBoxName.SelectedItem = it;
						found = true;
						break;
					}
				}
				if (!found)
				{
					foreach (var it in comboBoxName.Items)
					{
						Ingredient flavorIngredient = (Ingredient)it;
						if (flavorIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor)
						{
							comboBoxName.SelectedItem = it;
							found = true;
							break;
						}
					}
				}


				return;

			}

			// check for existing Ingredient
			newName = newName.Trim();
			// Matching uses ToString, the display string, so a name only matches an ingredient
			// whose full display text equals it.
			foreach(Ingredient existingIngredient in OurJuiceData.AllAvailableIngredients)
			{
				if (existingIngredient.ToString() == newName)
				{
					comboBoxName.SelectedItem = existingIngredient;
					EntryUpdated = false;
					return;
				}
			}


			if (newName != "")
			{
				// just add the ingredient using defaults
				AddIngredient(newName, newNameType);
				// Sets the radio button to the requested type after the ingredient is added; the
				// radio handler then resets the type-specific fields and sets EntryUpdated, which
				// the next line clears again.
				switch (newNameType)
				{
					case Ingredient.IngredientTypeValues.Flavor:
						radioButtonFlavor.Checked = true;
						break;
					case Ingredient.IngredientTypeValues.Nicotine:
						radioButtonNicotine.Checked = true;
						break;
					case Ingredient.IngredientTypeValues.PGEntry:
						radioButtonPG.Checked = true;
						break;
					case Ingredient.IngredientTypeValues.VGEntry:
						radioButtonVG.Checked = true;
						break;
				}
				EntryUpdated = false;
				// The new ingredient is already in OurJuiceData, so the caller is told data
				// changed even though nothing has been saved to disk.
				ChangesWereMade = true;


				return;
			}


			// call add Ingredient, this will prompt for things
			addIngredientToolStripMenuItem_Click(null, null);
			EntryUpdated = false;

		}

		/// <summary>
		/// With locking enabled, the unlock icon is made visible first so that pictureBox_Click
		/// takes its lock branch and starts the form with editing disabled.
		/// </summary>
		private void AddIngredientForm_Load(object sender, EventArgs e)
		{
			if(OurDefaultOptions.IngredientLockUnlockEnabled)
			{
				pictureBoxUnlock.Visible = true;
				pictureBox_Click(null, null);
			}

			// Adds a handler that marks wheel events as handled, so scrolling over these combo
			// boxes does not change their selection.
			if (OurDefaultOptions.DisableAllComboBoxesMouseWheel)
			{
				comboBoxName.MouseWheel += new MouseEventHandler(MouseWheelEvent);
				comboBoxManufacturer.MouseWheel += new MouseEventHandler(MouseWheelEvent);
				comboBoxCategory.MouseWheel += new MouseEventHandler(MouseWheelEvent);
			}

			HotKeyFunctionEntry[] hotKeyEntries = GetHotKeyEntries();
			// The monitor receives the form and the entry table; the local variable itself is not
			// used afterwards.
			HotKeyMonitor childHotKeys = new HotKeyMonitor(this, OurDefaultOptions, HotKeyDefinitions.WindowTypes.IngredientWindow, hotKeyEntries);

		}

		private void MouseWheelEvent(object sender, MouseEventArgs e)
		{
			((HandledMouseEventArgs)e).Handled = true;
		}

		/// <summary>
		/// Renames the selected ingredient through NewRecipeForm in rename mode, then runs
		/// EditChecks and a duplicate check that ignores the ingredient itself, so keeping the same
		/// name passes. After that the name is set, the list is re-sorted, and UpdateIngredient
		/// also stores every other edit made in the controls.
		/// </summary>
		private void RenameIngredient()
		{
			
			//  start off by asking for new name
			if (CurrentlySelectedItem == null)
				return;

			NewRecipeForm renameRecipeForm = new NewRecipeForm(OurDefaultOptions, OurJuiceData.AllAvailableIngredients, CurrentlySelectedItem, true);

			
			renameRecipeForm.ShowDialog();
			if (renameRecipeForm.DialogResult == DialogResult.Cancel)
			{
				renameRecipeForm.Dispose();
				return;
			}

			if (!EditChecks())
				return;

			string chk = CheckForDupName(renameRecipeForm.textBoxName.Text.Trim(), true, CurrentlySelectedItem);
			if (chk != "")
			{
				MessageBox.Show(chk, "Duplicate", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			CurrentlySelectedItem.Name = renameRecipeForm.textBoxName.Text.Trim();
			// The list is sorted by name, so it is re-sorted after the name changes;
			// UpdateIngredient then rebuilds the combo box from the new order.
			OurJuiceData.ReOrderIngredientList();

			EntryUpdated = true;
			renameRecipeForm.Dispose();
			UpdateIngredient();

		}

		/// <summary>
		/// Rebuilds the name, manufacturer, category and vendor combo boxes from OurJuiceData and
		/// leaves EntryUpdated false. Callers that must keep their own selection set it again
		/// afterwards, because this method selects index 0 whenever the list is not empty.
		/// </summary>
		private void PopulateCombobox()
		{
			comboBoxName.Items.Clear();

			foreach (Ingredient i in OurJuiceData.AllAvailableIngredients)
			{
				comboBoxName.Items.Add(i);
			}

			// The designer sets DropDownList; switching to DropDown lets the user type a new name,
			// which the New command without prompt reads from Text.
			comboBoxName.DropDownStyle = ComboBoxStyle.DropDown;
			comboBoxName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			comboBoxName.AutoCompleteSource = AutoCompleteSource.CustomSource;
			comboBoxName.AutoCompleteCustomSource.Clear();
			foreach (Ingredient i in OurJuiceData.AllAvailableIngredients)
			{
				comboBoxName.AutoCompleteCustomSource.Add(i.ToString());
			}

			PopulateManufacturers();

			comboBoxCategory.Items.Clear();
			// The first category item is an empty string, so a blank folder name can be chosen.
			comboBoxCategory.Items.Add("");
			comboBoxCategory.DropDownStyle = ComboBoxStyle.DropDown;
			comboBoxCategory.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			comboBoxCategory.AutoCompleteSource = AutoCompleteSource.CustomSource;
			comboBoxCategory.AutoCompleteCustomSource.Clear();
			comboBoxCategory.AutoCompleteCustomSource.Add("");

			// Folder names are sorted so equal names sit next to each other; the loop below then
			// drops each entry equal to the one before it. For example A, A, B becomes A, B, with
			// index stepping back after each removal so the shifted item is checked.
			var orderQuery = from item in OurJuiceData.AllAvailableIngredients
							 where item.FolderName != ""
							 orderby item.FolderName
							 select item.FolderName;
			List<string> sortedTags = orderQuery.ToList();

			string prev = "";
			for (int index = 0; index < sortedTags.Count; index++)
			{
				if (sortedTags[index] == prev)
				{
					sortedTags.RemoveAt(index);
					index--;
				}
				else
				{
					prev = sortedTags[index];
				}
			}
			
			foreach (string i in sortedTags)
			{
				comboBoxCategory.Items.Add(i);
				comboBoxCategory.AutoCompleteCustomSource.Add(i);
			}
			comboBoxCategory.Enabled = true;
			

			// Selecting index 0 fires comboBoxName_SelectedIndexChanged, which fills the
			// definition controls for that ingredient.
			if (OurJuiceData.AllAvailableIngredients.Count > 0)
				comboBoxName.SelectedIndex = 0;

			LoadVendorCombobox();
			
			EntryUpdated = false;
		}

		/// <summary>
		/// Rebuilds the manufacturer list with "None" at index 0 and keeps the previous selection.
		/// Throughout the form, index 0 means no manufacturer and any higher index holds a
		/// Manufacturer object.
		/// </summary>
		private void PopulateManufacturers()
		{
			object curItem = comboBoxManufacturer.SelectedItem;

			comboBoxManufacturer.Items.Clear();
			comboBoxManufacturer.Items.Add("None");
			if (OurJuiceData.ManufacturerList != null)
			{
				foreach (Manufacturer man in OurJuiceData.ManufacturerList)
				{
					comboBoxManufacturer.Items.Add(man);
				}
			}

			comboBoxManufacturer.DropDownStyle = ComboBoxStyle.DropDown;
			comboBoxManufacturer.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			comboBoxManufacturer.AutoCompleteSource = AutoCompleteSource.CustomSource;
			comboBoxManufacturer.AutoCompleteCustomSource.Clear();
			comboBoxManufacturer.AutoCompleteCustomSource.Add("");
			if (OurJuiceData.ManufacturerList != null)
			{
				foreach (Manufacturer i in OurJuiceData.ManufacturerList)
				{
					comboBoxManufacturer.AutoCompleteCustomSource.Add(i.ToString());
				}
			}

			comboBoxManufacturer.Enabled = true;

			if (curItem == null)
				return;

			if ((curItem is string && curItem.ToString() == "None") || OurJuiceData.ManufacturerList == null)
			{
				comboBoxManufacturer.SelectedIndex = 0;
				return;
			}

			// The old selection is found again by Name instead of by reference, so it is still
			// found when the list holds different objects with the same name.
			var finishers = from it in OurJuiceData.ManufacturerList
							where ((Manufacturer)curItem).Name == it.Name
							select it;

			Manufacturer manInfo = finishers.FirstOrDefault();
			if (manInfo == null)
				comboBoxManufacturer.SelectedIndex = 0;
			else
				comboBoxManufacturer.SelectedItem = manInfo;
		}

		/// <summary>
		/// Rebinds the vendor list in sorted order and restores the text typed before. The restore
		/// is needed because binding a DataSource can select the first vendor, and setting
		/// SelectedIndex to -1 clears the text.
		/// </summary>
		private void LoadVendorCombobox()
		{
			string currentValue = comboBoxVendor.Text;
			var finishers = from it in OurShoppingList.AllVendors
							orderby it
							select it;
			List<string> listOfVendors = finishers.ToList();
			comboBoxVendor.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			comboBoxVendor.AutoCompleteSource = AutoCompleteSource.CustomSource;
			comboBoxVendor.DataSource = listOfVendors;
			comboBoxVendor.AutoCompleteCustomSource.Clear();
			foreach (var vendor in listOfVendors)
			{
				comboBoxVendor.AutoCompleteCustomSource.Add(vendor);
			}
			comboBoxVendor.SelectedIndex = -1;
			comboBoxVendor.Text = currentValue;
		}

		/// <summary>
		/// Validates the controls before a save or rename and shows a message box, moving focus to
		/// the field at fault, on the first failure. Percent values here are the displayed ones, 0
		/// to 100. The duplicate check runs only when the manufacturer differs from the
		/// ingredient's current one, since the name with an unchanged manufacturer was already
		/// checked when it was set.
		/// </summary>
		private bool EditChecks()
		{
			if (numericUpDownPG.Value + numericUpDownVG.Value > 100)
			{
				MessageBox.Show("The sum of PG and VG percentage must be less than 100%", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				numericUpDownPG.Focus();
				return false;
			}

			// A cost with no volume is refused; for example Cost 12.00 with volume 0 fails here.
			if (numericUpDownCost.Value != 0 && numericUpDownCostML.Value == 0)
			{
				MessageBox.Show("ML's is required when Cost is provided", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				numericUpDownCostML.Focus();
				return false;
			}

			// SelectedIndex is -1 when text typed into the manufacturer box matches none of its
			// items.
			if (comboBoxManufacturer.SelectedIndex == -1)
			{
				MessageBox.Show("Invalid manufacturer selected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				comboBoxManufacturer.Focus();
				return false;
			}

			if(comboBoxManufacturer.SelectedIndex == 0)
			{
				// there is no manufacturer associated with this, check to see if there is an duplicate with no man
				if (CurrentlySelectedItem.ManEntry == null)
					return true;
			}
			if (CurrentlySelectedItem.ManEntry != null && CurrentlySelectedItem.ManEntry == comboBoxManufacturer.SelectedItem)
				return true;

			string res = CheckForDupName(CurrentlySelectedItem.Name, false, CurrentlySelectedItem);
			if (res != "")
			{
				MessageBox.Show(res, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				comboBoxManufacturer.Focus();
				return false;
			}


			return true;
		}

		/// <summary>
		/// Copies the selected ingredient into the controls. Percentages are stored as fractions
		/// and shown times 100, so 0.05 appears as 5. Each value goes through
		/// SetNumericUpDownControl, and the value it returns is written back, so a value outside
		/// the control's range is clamped in the ingredient as well.
		/// </summary>
		private void PopulateFields()
		{
			Ingredient selectedIngredient = (Ingredient)comboBoxName.SelectedItem;

			checkBoxDeactivated.Enabled = true;

			if (selectedIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor)
			{
				radioButtonFlavor.Checked = true;
				// "Other" ingredients are stored as flavors with DefaultOtherIngredientType set,
				// so the Flavor button is checked first and then replaced by Other.
				if (selectedIngredient.DefaultOtherIngredientType)
				{
					radioButtonOther.Checked = true;
				}
				

				numericUpDownDefaultPercentage.Enabled = true;
				// Flavors need a positive default percentage, so the minimum is raised here, while
				// nicotine, PG and VG lower it to 0 below.
				numericUpDownDefaultPercentage.Minimum = 0.00000001m;
				selectedIngredient.DefaultPercentage = SetNumericUpDownControl(numericUpDownDefaultPercentage, selectedIngredient.DefaultPercentage * 100m, false) / 100m;
				selectedIngredient.DefaultMGNicotineLevel = SetNumericUpDownControl(numericUpDownNicotine, selectedIngredient.DefaultMGNicotineLevel, false);
				selectedIngredient.DefaultPGPercentage = SetNumericUpDownControl(numericUpDownPG, selectedIngredient.DefaultPGPercentage * 100m, false) / 100m;
				selectedIngredient.DefaultVGPercentage = SetNumericUpDownControl(numericUpDownVG, selectedIngredient.DefaultVGPercentage * 100m, false) / 100m;
			}
			else if (selectedIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine)
			{
				radioButtonNicotine.Checked = true;
			
				numericUpDownDefaultPercentage.Enabled = false;
				numericUpDownDefaultPercentage.Minimum = 0;
				SetNumericUpDownControl(numericUpDownDefaultPercentage, 0, true);

				// The maximum is raised first so a stored nicotine level above 1000 is shown as it
				// is and not clamped by the next call.
				if (selectedIngredient.DefaultMGNicotineLevel > numericUpDownNicotine.Maximum)
				{
					numericUpDownNicotine.Maximum = selectedIngredient.DefaultMGNicotineLevel;
				}

				selectedIngredient.DefaultMGNicotineLevel = SetNumericUpDownControl(numericUpDownNicotine, selectedIngredient.DefaultMGNicotineLevel, false);
				selectedIngredient.DefaultPGPercentage = SetNumericUpDownControl(numericUpDownPG, selectedIngredient.DefaultPGPercentage * 100m, false) / 100m;
				selectedIngredient.DefaultVGPercentage = SetNumericUpDownControl(numericUpDownVG, selectedIngredient.DefaultVGPercentage * 100m, false) / 100m;
			}

			groupBoxType.Enabled = true;

			numericUpDownNicotine.Enabled = true;

			toolStripButtonDeleteIngredient.Enabled = true;
			toolStripButtonAddToShopList.Enabled = true;

			numericUpDownPG.Enabled = true;
			numericUpDownVG.Enabled = true;

			selectedIngredient.Cost = SetNumericUpDownControl(numericUpDownCost, selectedIngredient.Cost, false);
			selectedIngredient.CostMLs = SetNumericUpDownControl(numericUpDownCostML, selectedIngredient.CostMLs, false);
			// The stored CostType is mapped back to its VolumeConversionEntry object, because the
			// unit combo box is bound to those entries.
			SelroFen.VolumeConversionEntry ourEntry = SelroFen.VolumeConversionEntry.GetVolumeEntry(selectedIngredient.CostType);
			comboBoxVolume.SelectedItem = ourEntry;
			selectedIngredient.AmountInInventory = SetNumericUpDownControl(numericUpDownInventory, selectedIngredient.AmountInInventory, false);
			selectedIngredient.InventoryThreshhold = SetNumericUpDownControl(numericUpDownInventoryThreshold, selectedIngredient.InventoryThreshhold, false);

			selectedIngredient.DefaultDropsPerML = SetNumericUpDownControl(numericUpDownDrops, selectedIngredient.DefaultDropsPerML, false);
			selectedIngredient.DefaultGramsPerML = SetNumericUpDownControl(numericUpDownGrams, selectedIngredient.DefaultGramsPerML, false);
			richTextBoxNotes.Text = selectedIngredient.DefaultNotes;

			textBoxLocation.Text = selectedIngredient.IngredientLocation;

			// PG and VG base entries have fixed values: nicotine 0, default percentage 0, and
			// PG/VG at 100/0 or 0/100. The controls are locked, and Delete is disabled when this
			// is the only entry of its type.
			if (selectedIngredient.IngredientType == Ingredient.IngredientTypeValues.PGEntry || selectedIngredient.IngredientType == Ingredient.IngredientTypeValues.VGEntry)
			{
				checkBoxDeactivated.Enabled = false;

				numericUpDownNicotine.Enabled = false;
				SetNumericUpDownControl(numericUpDownNicotine, 0, true);
				numericUpDownDefaultPercentage.Enabled = false;
				numericUpDownDefaultPercentage.Minimum = 0;
				SetNumericUpDownControl(numericUpDownDefaultPercentage, 0, true);

				var ourQuery = from theIng in OurJuiceData.AllAvailableIngredients
							   where (theIng.IngredientType == selectedIngredient.IngredientType)
							   select theIng;
				if (ourQuery.Count() < 2)
				{
					toolStripButtonDeleteIngredient.Enabled = false;
				}

				numericUpDownPG.Enabled = false;
				numericUpDownVG.Enabled = false;

				if (selectedIngredient.IngredientType == Ingredient.IngredientTypeValues.PGEntry)
				{
					SetNumericUpDownControl(numericUpDownVG, 0, true);
					SetNumericUpDownControl(numericUpDownPG, 100, true);
					radioButtonPG.Checked = true;
				}
				else
				{
					SetNumericUpDownControl(numericUpDownVG, 100, true);
					SetNumericUpDownControl(numericUpDownPG, 0, true);
					radioButtonVG.Checked = true;
				}

			}

			checkBoxDeactivated.Checked = selectedIngredient.Deactivated;

			if(selectedIngredient.PurchaseDate.HasValue)
			{
				textBoxPurchaseDate.Text = selectedIngredient.PurchaseDate.Value.ToString(DateFormatString);
			}
			else
			{
				textBoxPurchaseDate.Text = "";
			}
			
			// Clearing the selection first keeps the bound vendor list from showing a different
			// vendor, so the text shown is exactly the stored vendor.
			comboBoxVendor.SelectedIndex = -1;
			comboBoxVendor.Text = selectedIngredient.Vendor;


		}

		/// <summary>
		/// Puts theValue into theControl, handling values outside its range. With adjustControl
		/// true the range is widened to fit; with false the value is clamped. For example, 150 with
		/// a maximum of 100 returns 100 when false, and raises the maximum to 150 and returns 150
		/// when true. The returned value is what the control now shows.
		/// </summary>
		private decimal SetNumericUpDownControl(NumericUpDown theControl, decimal theValue, bool adjustControl)
		{
			if (theValue < theControl.Minimum)
			{
				if (adjustControl)
				{
					theControl.Minimum = theValue;
				}
				else
				{
					theValue = theControl.Minimum;
				}
			}

			if (theValue > theControl.Maximum)
			{
				if (adjustControl)
				{
					theControl.Maximum = theValue;
				}
				else
				{
					theValue = theControl.Maximum;
				}

			}

			theControl.Value = theValue;


			return theValue;
		}

		/// <summary>
		/// Creates an ingredient under the selected manufacturer, fills it from the default
		/// options, shows the defaults in the controls, adds it to OurJuiceData and selects it. It
		/// ends with EntryUpdated true, so leaving it without saving brings up the unsaved-changes
		/// prompt.
		/// </summary>
		private void AddIngredient(string theName, SelroFen.Ingredient.IngredientTypeValues theType)
		{
			Ingredient oldIngredient = (comboBoxName.SelectedItem as Ingredient);
			
			theType = Ingredient.IngredientTypeValues.Flavor;

			Manufacturer theMan = null;
			if (comboBoxManufacturer.SelectedIndex > 0)
				theMan = (Manufacturer)comboBoxManufacturer.SelectedItem;

			Ingredient newIngredient = new Ingredient(theType, theMan);



			if (newIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor)
			{
				newIngredient.DefaultDropsPerML = OurDefaultOptions.IngredientDefaultDropsPerML;
				newIngredient.DefaultGramsPerML = OurDefaultOptions.IngredientDefaultGramsPerML;
				newIngredient.DefaultMGNicotineLevel = OurDefaultOptions.IngredientDefaultNicotineLevel;
				newIngredient.DefaultPercentage = OurDefaultOptions.IngredientDefaultPercentage;
				newIngredient.DefaultPGPercentage = OurDefaultOptions.IngredientDefaultPGPercentage;
				newIngredient.DefaultVGPercentage = OurDefaultOptions.IngredientDefaultVGPercentage;
				newIngredient.UpdateCost(OurDefaultOptions.IngredientDefaultCost, OurDefaultOptions.IngredientDefaultCostML, Ingredient.CostTypes.MLs);
				newIngredient.UpdateInventory(OurDefaultOptions.IngredientDefaultAmountInInventory);
			}
			else if (newIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine)
			{
				newIngredient.DefaultDropsPerML = OurDefaultOptions.IngredientDefaultDropsPerML;
				newIngredient.DefaultGramsPerML = OurDefaultOptions.IngredientDefaultGramsPerML;
			}
			// Inventory amount and threshold defaults are applied whatever the type, after the
			// type-specific block.
			newIngredient.AmountInInventory = OurDefaultOptions.IngredientDefaultAmountInInventory;
			newIngredient.InventoryThreshhold = OurDefaultOptions.IngredientDefaultInventoryThreshold;

			newIngredient.Name = theName;

			numericUpDownDrops.Value = newIngredient.DefaultDropsPerML;
			numericUpDownGrams.Value = newIngredient.DefaultGramsPerML;
			numericUpDownNicotine.Value = newIngredient.DefaultMGNicotineLevel;

			richTextBoxNotes.Text = newIngredient.DefaultNotes;
			textBoxLocation.Text = "";

			// Option percentages are fractions, so they are multiplied by 100 for display; for
			// example 0.1 shows as 10.
			numericUpDownDefaultPercentage.Value = (newIngredient.DefaultPercentage * 100);
			numericUpDownPG.Value = (newIngredient.DefaultPGPercentage * 100);
			numericUpDownVG.Value = (newIngredient.DefaultVGPercentage * 100);

			comboBoxVendor.SelectedIndex = -1;
			comboBoxVendor.Text = newIngredient.Vendor;

			OurJuiceData.AddNewIngredient(newIngredient);

			EntryUpdated = false;
			// EntryUpdated is cleared before the list is rebuilt so the selection changes that
			// follow do not stop at the unsaved-changes prompt.
			PopulateCombobox();
			comboBoxName.SelectedItem = newIngredient;
			

			if (oldIngredient == null || oldIngredient.IngredientType != newIngredient.IngredientType)
				PopulateFields();
			ChangesWereMade = true;
			EntryUpdated = true;

		}

		/// <summary>
		/// Copies every control back into the selected ingredient, dividing displayed percentages
		/// by 100, then re-sorts and rebuilds the lists with selection events muted and reselects
		/// the same ingredient. Callers must run EditChecks first. The data file is not written
		/// here; buttonAddOrUpdate_Click does that.
		/// </summary>
		private void UpdateIngredient()
		{
			Ingredient updatedIngredient = (Ingredient)comboBoxName.SelectedItem;
			updatedIngredient.DefaultDropsPerML = numericUpDownDrops.Value;
			updatedIngredient.DefaultGramsPerML = numericUpDownGrams.Value;
			updatedIngredient.DefaultMGNicotineLevel = numericUpDownNicotine.Value;
			updatedIngredient.DefaultNotes = richTextBoxNotes.Text;
			updatedIngredient.IngredientLocation = textBoxLocation.Text.Trim();

			updatedIngredient.DefaultPercentage = numericUpDownDefaultPercentage.Value / 100.0m;
			updatedIngredient.DefaultPGPercentage = numericUpDownPG.Value / 100.0m;
			updatedIngredient.DefaultVGPercentage = numericUpDownVG.Value / 100.0m;
			updatedIngredient.FolderName = comboBoxCategory.Text;
			updatedIngredient.CostType = ((SelroFen.VolumeConversionEntry)comboBoxVolume.SelectedItem).VolumeType;
			// Cost, volume and unit are passed together, so the ingredient's stored cost always
			// goes with the unit chosen in the volume combo box.
			updatedIngredient.UpdateCost(numericUpDownCost.Value, numericUpDownCostML.Value, updatedIngredient.CostType);
			updatedIngredient.UpdateInventory(numericUpDownInventory.Value);
			updatedIngredient.InventoryThreshhold = numericUpDownInventoryThreshold.Value;
			updatedIngredient.Vendor = comboBoxVendor.Text;



			// The five radio buttons map to four stored types: Flavor and Other are both Flavor
			// and differ only in the DefaultOtherIngredientType flag.
			if (radioButtonFlavor.Checked)
			{
				updatedIngredient.IngredientType = Ingredient.IngredientTypeValues.Flavor;
				updatedIngredient.DefaultOtherIngredientType = false;
			}
			else if (radioButtonOther.Checked)
			{
				updatedIngredient.IngredientType = Ingredient.IngredientTypeValues.Flavor;
				updatedIngredient.DefaultOtherIngredientType = true;
			}
			else if (radioButtonNicotine.Checked)
				updatedIngredient.IngredientType = Ingredient.IngredientTypeValues.Nicotine;
			else if (radioButtonPG.Checked)
				updatedIngredient.IngredientType = Ingredient.IngredientTypeValues.PGEntry;
			else if (radioButtonVG.Checked)
				updatedIngredient.IngredientType = Ingredient.IngredientTypeValues.VGEntry;

			// Index 0 is "None" and -1 is unmatched text; both clear the manufacturer.
			if (comboBoxManufacturer.SelectedIndex < 1)
				updatedIngredient.ManEntry = null;
			else
			{
				updatedIngredient.ManEntry = (Manufacturer)comboBoxManufacturer.SelectedItem;
			}

			// A date GetPurchaseDate cannot parse leaves theDate null, which clears the stored
			// purchase date.
			DateTime? theDate = null;
			GetPurchaseDate(out theDate);
			updatedIngredient.PurchaseDate = theDate;

			ChangesWereMade = true;

			// Counter entry added so that PopulateCombobox selecting index 0 and the reselect
			// below do not prompt or refill the controls; RemoveAt(0) drops it afterwards.
			ignoreSelectedIndexChange.Add(true);
			OurJuiceData.ReOrderIngredientList();

			PopulateCombobox();

			comboBoxName.SelectedItem = updatedIngredient;

			ignoreSelectedIndexChange.RemoveAt(0);
		}

		/// <summary>
		/// Also called from the name box's TextChanged. It first updates the manufacturer box and
		/// the New and Rename buttons. Unless muted, it then checks for unsaved edits (asking
		/// before a switch and restoring the old selection on No), enables or disables the editor,
		/// fills the controls, records the new CurrentlySelectedItem, shows recipe usage, and locks
		/// the editor again when locking is enabled.
		/// </summary>
		private void comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Reselecting the same item also counts as a selection while the editor is locked, so
			// the lock is applied again at the end.
			bool wasAnIngredientSelected = false;
			if(CurrentlySelectedItem != comboBoxName.SelectedItem)
			{
				wasAnIngredientSelected = true;
			}
			else if(pictureBoxLock.Visible)
			{
				wasAnIngredientSelected = true;
			}

			if (comboBoxName.SelectedItem == null)
			{
				comboBoxManufacturer.Enabled = true;
				toolStripButtonRename.Enabled = false;
				// When the typed text matches no ingredient, New is enabled only when there is
				// some text to use as a name.
				if(comboBoxName.Text.Trim() != "")
				{
					toolStripButtonNewIngredient.Enabled = true;
				}
				else if(DontPromptForNewIngredient)
				{
					toolStripButtonNewIngredient.Enabled = false;
				}

				comboBoxManufacturer.SelectedIndex = 0;
			}
			else
			{
				if (DontPromptForNewIngredient)
				{
					toolStripButtonNewIngredient.Enabled = false;
				}

				Ingredient curIng = (Ingredient)comboBoxName.SelectedItem;
				if (curIng.ManEntry == null)
				{
					comboBoxManufacturer.SelectedIndex = 0;
				}
				else
				{
					comboBoxManufacturer.SelectedItem = curIng.ManEntry;
				}

				if (curIng.IngredientType == Ingredient.IngredientTypeValues.PGEntry || curIng.IngredientType == Ingredient.IngredientTypeValues.VGEntry)
				{
					toolStripButtonRename.Enabled = false;
				}
				else
				{
					toolStripButtonRename.Enabled = true;
				}
			}

			// Muted calls stop here, after the button and manufacturer updates, so programmatic
			// reselection keeps the filled controls and EntryUpdated unchanged.
			if (ignoreSelectedIndexChange.Count > 0)
				return;

			if (CurrentlySelectedItem != null)
			{
				// Cost, unit, inventory and folder edits set no flag through their own handlers,
				// so they are detected here by comparing the controls with the stored values.
				if (CurrentlySelectedItem.Cost != numericUpDownCost.Value ||
						CurrentlySelectedItem.CostMLs != numericUpDownCostML.Value ||
						CurrentlySelectedItem.CostType != ((SelroFen.VolumeConversionEntry)comboBoxVolume.SelectedItem).VolumeType ||
						CurrentlySelectedItem.AmountInInventory != numericUpDownInventory.Value ||
						CurrentlySelectedItem.FolderName != comboBoxCategory.Text ||
						CurrentlySelectedItem.InventoryThreshhold != numericUpDownInventoryThreshold.Value
						)
				{
					EntryUpdated = true;
				}

			}

			if (EntryUpdated && CurrentlySelectedItem != null)
			{
				if (CurrentlySelectedItem != ((Ingredient)comboBoxName.SelectedItem))
				{
					if (MessageBox.Show("Ingredient was modified, are you sure you want to change ingredient's without saving changes", "Ingredient updated", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
					{
						// reset the combobox back
						ignoreSelectedIndexChange.Add(true);
						comboBoxName.SelectedItem = CurrentlySelectedItem;
						ignoreSelectedIndexChange.RemoveAt(0);
						return;
					}
				}
				else
				{
					// With unsaved edits and the same ingredient still selected, for example when
					// TextChanged fires while typing, the controls are left untouched so the edits
					// are not overwritten.
					return;
				}
			}


			if(comboBoxName.SelectedIndex < 0)
			{
				toolStripButtonDeleteIngredient.Enabled = false;
				toolStripButtonAddToShopList.Enabled = false;
				toolStripButtonSave.Enabled = false;
				groupBoxDefinition.Enabled = false;
				comboBoxCategory.SelectedItem = 0;
				comboBoxCategory.Enabled = false;
			}
			else
			{
				toolStripButtonDeleteIngredient.Enabled = true;
				toolStripButtonAddToShopList.Enabled = true;
				toolStripButtonSave.Enabled = true;
				PopulateFields();
				groupBoxDefinition.Enabled = true;
				Ingredient curIng = (Ingredient) comboBoxName.SelectedItem;
				comboBoxCategory.SelectedItem = curIng.FolderName;
				comboBoxCategory.Enabled = true;
			}

			// The drops-based percentage helper applies only to Flavor-type ingredients; it is
			// cleared and disabled for everything else and when nothing is selected.
			if (comboBoxName.SelectedIndex < 0 || (comboBoxName.SelectedIndex > -1 && ((Ingredient)comboBoxName.SelectedItem).IngredientType != Ingredient.IngredientTypeValues.Flavor))
			{
				// disable the buttons
				textBoxMLofVolume.Enabled = false;
				textBoxMLofVolume.Text = "";
				textBoxDropsToAdd.Enabled = false;
				textBoxDropsToAdd.Text = "";
				buttonCalculate.Enabled = false;
			}
			else
			{
				textBoxMLofVolume.Enabled = true;
				textBoxMLofVolume.Text = "";
				textBoxDropsToAdd.Enabled = true;
				textBoxDropsToAdd.Text = "";
			}

			EntryUpdated = false;

			CurrentlySelectedItem = ((Ingredient)comboBoxName.SelectedItem);
			

			if (radioButtonPG.Checked || radioButtonVG.Checked)
			{
				numericUpDownPG.Enabled = false;
				numericUpDownVG.Enabled = false;

				if (radioButtonPG.Checked)
				{
					numericUpDownPG.Value = 100;
					numericUpDownVG.Value = 0;
				}
				else
				{
					numericUpDownPG.Value = 0;
					numericUpDownVG.Value = 100;
				}

				numericUpDownNicotine.Enabled = false;
				numericUpDownDefaultPercentage.Enabled = false;

				textBoxDropsToAdd.Enabled = false;
				textBoxMLofVolume.Enabled = false;
			}





			labelResults.Visible = false;
			List<Recipe> theRecipes = new List<Recipe>();
			// Recipe usage is found by reference to the selected ingredient. For example, use in
			// two recipes at 0.02 and 0.04 gives an average of 0.03, shown as "3.00%".
			if (CurrentlySelectedItem != null)
			{
				int count = 0;
				decimal totalPercentInRecipes = 0;
				foreach (Recipe recipe in OurJuiceData.AllRecipes)
				{
					RecipeEntry entry = recipe.AllIngredients.Where(theIng => theIng.RecipeIngredient == CurrentlySelectedItem).FirstOrDefault();
					if (entry != null)
					{
						totalPercentInRecipes += entry.RecipePercentage;
						count++;
						theRecipes.Add(recipe);
					}
				}

				if (count > 0)
				{
					decimal averagePercentInRecipes = totalPercentInRecipes / count;
					if (CurrentlySelectedItem.IngredientType == Ingredient.IngredientTypeValues.Flavor)
						labelRecipeCount.Text = "Ingredient is used in " + count.ToString() + " recipes with an average percentage of " + (averagePercentInRecipes * 100).ToString("#0.00") + "%.";
					else
						labelRecipeCount.Text = "Ingredient is used in " + count.ToString() + " recipes.";

				}
				else
					labelRecipeCount.Text = "Ingredient is not being used in any recipes";

			}
			else
				labelRecipeCount.Text = "";

			if (theRecipes.Count == 0)
			{
				comboBoxUsedInRecipes.Visible = false;
			}
			else
			{
				comboBoxUsedInRecipes.Visible = true;
			}



			comboBoxUsedInRecipes.DataSource = theRecipes;
			// Places the recipe list 15 pixels right of the label, whose width depends on its
			// text, and stretches it to 15 pixels short of the definition group box's width.
			int theX = labelRecipeCount.Location.X + labelRecipeCount.Width + 15;
			int theWidth = groupBoxDefinition.ClientRectangle.Width - theX - 15;
			comboBoxUsedInRecipes.Location = new Point(theX, comboBoxUsedInRecipes.Location.Y);
			comboBoxUsedInRecipes.Size = new Size(theWidth, comboBoxUsedInRecipes.Height);

			if(wasAnIngredientSelected && OurDefaultOptions.IngredientLockUnlockEnabled)
			{
				comboBoxManufacturer.Enabled = false;
				comboBoxCategory.Enabled = false;
				groupBoxDefinition.Enabled = false;

				pictureBoxLock.Visible = true;
				pictureBoxUnlock.Visible = false;
			}

		}

		/// <summary>
		/// Handles every type radio button. When a change leaves none checked, the stored type is
		/// checked again. A change is refused when the ingredient, matched by display string, is
		/// used in any recipe, or when it is the only PG or only VG entry. Otherwise the fields are
		/// reset to fit the new type and EntryUpdated is set.
		/// </summary>
		private void radioButtonFlavor_IngredientTypeChanged(object sender, EventArgs e)
		{
			if (ignoreRadioButtonEvent.Count > 0)
				return;

			// Radio buttons raise CheckedChanged for the button being unchecked as well, so this
			// state is seen in the middle of a switch; the stored type is checked again with
			// events muted. Any type other than the two flavor variants selects Nicotine here.
			if (!radioButtonNicotine.Checked && !radioButtonFlavor.Checked && !radioButtonOther.Checked && !radioButtonPG.Checked && !radioButtonVG.Checked && comboBoxName.SelectedItem != null)
			{
				var origIngredient = (Ingredient)comboBoxName.SelectedItem;

				ignoreRadioButtonEvent.Add(true);
				if (origIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor && !origIngredient.DefaultOtherIngredientType)
				{
					radioButtonFlavor.Checked = true;
				}
				else if (origIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor)
				{
					radioButtonOther.Checked = true;
				}
				else
				{
					radioButtonNicotine.Checked = true;
				}
				ignoreRadioButtonEvent.RemoveAt(0);
			}

			if (comboBoxName.SelectedItem != null)
			{
				Ingredient foundIt = null;
				string ingName = ((Ingredient)comboBoxName.SelectedItem).ToString();
				Recipe recipeUsedIn = null;
				foreach (var theRecipe in OurJuiceData.AllRecipes)
				{
					foreach (var theEntry in theRecipe.AllIngredients)
					{
						if (theEntry.RecipeIngredient.ToString() == ingName)
						{
							foundIt = theEntry.RecipeIngredient;
							recipeUsedIn = theRecipe;
							break;
						}
					}
					if (foundIt != null)
						break;
				}
				if(foundIt != null)
				{
					// The check compares the type stored in the recipe's ingredient with the
					// checked button; Flavor accepts both Flavor and Other, so switching between
					// those two is allowed.
					if(foundIt.IngredientType == Ingredient.IngredientTypeValues.Flavor && (!radioButtonFlavor.Checked && !radioButtonOther.Checked) ||
						foundIt.IngredientType == Ingredient.IngredientTypeValues.Nicotine && !radioButtonNicotine.Checked ||
						foundIt.IngredientType == Ingredient.IngredientTypeValues.PGEntry && !radioButtonPG.Checked ||
						foundIt.IngredientType == Ingredient.IngredientTypeValues.VGEntry && !radioButtonVG.Checked)
					{
						MessageBox.Show("Ingredient type cannot be changed, it is associated with a recipe: " + recipeUsedIn.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						ignoreRadioButtonEvent.Add(true);
						if (foundIt.IngredientType == Ingredient.IngredientTypeValues.Flavor && !foundIt.DefaultOtherIngredientType)
						{
							radioButtonFlavor.Checked = true;
						}
						else if (foundIt.IngredientType == Ingredient.IngredientTypeValues.Flavor && foundIt.DefaultOtherIngredientType)
						{
							radioButtonOther.Checked = true;
						}
						else if (foundIt.IngredientType == Ingredient.IngredientTypeValues.Nicotine)
						{
							radioButtonNicotine.Checked = true;
						}
						else if (foundIt.IngredientType == Ingredient.IngredientTypeValues.PGEntry)
						{
							radioButtonPG.Checked = true;
						}
						else if(foundIt.IngredientType == Ingredient.IngredientTypeValues.VGEntry)
						{
							radioButtonVG.Checked = true;
						}
						ignoreRadioButtonEvent.RemoveAt(0);
						return;
					}
				}
	
				// A PG or VG entry can leave its type only if another ingredient of the same type
				// exists; with a count below 2 the button is set back and a message shown.
				SelroFen.Ingredient.IngredientTypeValues valueToCheck = ((Ingredient)comboBoxName.SelectedItem).IngredientType;
				if(valueToCheck == Ingredient.IngredientTypeValues.PGEntry && !radioButtonPG.Checked || valueToCheck == Ingredient.IngredientTypeValues.VGEntry && !radioButtonVG.Checked)
				{
					var query = from theIng in OurJuiceData.AllAvailableIngredients
								   where (theIng.IngredientType == valueToCheck)
								   select theIng;
					if (query.Count() < 2)
					{
						if (valueToCheck == Ingredient.IngredientTypeValues.PGEntry)
						{
							MessageBox.Show("Ingredient type cannot be changed, it is the only PG ingredient defined", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show("Ingredient type cannot be changed, it is the only VG ingredient defined", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						ignoreRadioButtonEvent.Add(true);
						if (valueToCheck == Ingredient.IngredientTypeValues.PGEntry)
						{
							radioButtonPG.Checked = true;
						}
						else
						{
							radioButtonVG.Checked = true;
						}
						ignoreRadioButtonEvent.RemoveAt(0);
						return;
					}
				}
			}

			


			if (radioButtonFlavor.Checked)
			{
				numericUpDownNicotine.Value = 0;

				numericUpDownNicotine.Enabled = true;
				numericUpDownDefaultPercentage.Enabled = true;
				numericUpDownDefaultPercentage.Minimum = 0.00000001m;

				numericUpDownPG.Enabled = true;
				numericUpDownVG.Enabled = true;
				textBoxMLofVolume.Enabled = true;
				textBoxMLofVolume.Text = "";
				textBoxDropsToAdd.Enabled = true;
				textBoxDropsToAdd.Text = "";
				
				
			}
			else if (radioButtonOther.Checked)
			{
				numericUpDownDefaultPercentage.Enabled = true;
				numericUpDownDefaultPercentage.Minimum = 0.00000001m;
				textBoxMLofVolume.Enabled = true;
				textBoxMLofVolume.Text = "";
				textBoxDropsToAdd.Enabled = true;
				textBoxDropsToAdd.Text = "";

			}
			else if (radioButtonNicotine.Checked)
			{
				// Choosing Nicotine puts 100 into the nicotine level as a starting value and fixes
				// the default percentage at 0.
				numericUpDownNicotine.Value = 100;
				numericUpDownNicotine.Enabled = true;

				numericUpDownDefaultPercentage.Enabled = false;
				numericUpDownDefaultPercentage.Minimum = 0;
				numericUpDownDefaultPercentage.Value = 0;

				textBoxMLofVolume.Enabled = false;
				textBoxMLofVolume.Text = "";
				textBoxDropsToAdd.Enabled = false;
				textBoxDropsToAdd.Text = "";
				buttonCalculate.Enabled = false;

			}
			else if (radioButtonPG.Checked)
			{
				numericUpDownNicotine.Value = 0;
				numericUpDownNicotine.Enabled = false;

				numericUpDownDefaultPercentage.Enabled = false;
				numericUpDownDefaultPercentage.Minimum = 0;
				numericUpDownDefaultPercentage.Value = 0;
				textBoxMLofVolume.Enabled = false;
				textBoxMLofVolume.Text = "";
				textBoxDropsToAdd.Enabled = false;
				textBoxDropsToAdd.Text = "";
				buttonCalculate.Enabled = false;

				numericUpDownPG.Value = 100;
				numericUpDownPG.Enabled = false;
				numericUpDownVG.Value = 0;
				numericUpDownVG.Enabled = false;


			}
			else if (radioButtonVG.Checked)
			{
				numericUpDownNicotine.Value = 0;
				numericUpDownNicotine.Enabled = false;

				numericUpDownDefaultPercentage.Enabled = false;
				numericUpDownDefaultPercentage.Minimum = 0;
				numericUpDownDefaultPercentage.Value = 0;
				textBoxMLofVolume.Enabled = false;
				textBoxMLofVolume.Text = "";
				textBoxDropsToAdd.Enabled = false;
				textBoxDropsToAdd.Text = "";
				buttonCalculate.Enabled = false;

				numericUpDownPG.Value = 0;
				numericUpDownPG.Enabled = false;
				numericUpDownVG.Value = 100;
				numericUpDownVG.Enabled = false;


			}

			EntryUpdated = true;
		}

		/// <summary>
		/// Saves the edits and the data file. It runs EditChecks, compares the entered grams per ml
		/// with CalculateWeight (asking when they differ by 0.001 or more: No takes the calculated
		/// value, Cancel stops, Yes keeps the entry), adds a new vendor name, commits the date,
		/// copies the controls with UpdateIngredient, shows the status for 15 seconds, and writes
		/// the file, asking for a name when none is set.
		/// </summary>
		private void buttonAddOrUpdate_Click(object sender, EventArgs e)
		{
			if (!EditChecks())
				return;

			decimal weight = CalculateWeight();
			// The difference is made positive by hand; for example an entry of 1.000 against 1.149
			// gives 0.149, which shows the prompt.
			decimal diff = weight - numericUpDownGrams.Value;
			if (diff < 0)
				diff = diff * -1.0m;
			if (diff >= 0.001m && OurDefaultOptions.ShowWeightDifferenceMsg)
			{
				WeightDoesntMatchForm form1 = new WeightDoesntMatchForm("The weight you provided of " + numericUpDownGrams.Value.ToString("0.000") + " is different than the calculated weight of " + weight.ToString("0.000") + ". The calculated weight was based on the percentage of PG, VG and the amount of nicotine in the ingredient.\n\nDo you want to continue and use the amount entered?\n", OurDefaultOptions);
				DialogResult res = form1.ShowDialog();
				form1.Dispose();
				if (res == DialogResult.No)
				{
					CurrentlySelectedItem.DefaultGramsPerML = weight;
					numericUpDownGrams.Value = weight;
				}
				else if (res == DialogResult.Cancel)
					return;
			}


			if(comboBoxVendor.Text != null && comboBoxVendor.Text.Trim() != "")
			{
				// Vendor names are compared trimmed and ignoring case, so "acme " and "ACME" count
				// as one vendor.
				var foundIt = OurShoppingList.AllVendors.Where(theEntry => theEntry.Trim().ToUpper() == comboBoxVendor.Text.Trim().ToUpper()).FirstOrDefault();
				if(foundIt == null)
				{
					OurShoppingList.AllVendors.Add(comboBoxVendor.Text.Trim());
					OurShoppingList.SaveData();
				}
				LoadVendorCombobox();
			}


			// Called with null arguments to validate and reformat the date text before
			// UpdateIngredient reads it.
			textBoxPurchaseDate_Leave(null, null);
			UpdateIngredient();

			EntryUpdated = false;


			// The timer is stopped and started again so the 15000 ms message time starts from this
			// save, even when a previous message is still showing.
			if (timerMessage.Enabled)
			{
				timerMessage.Stop();
				timerMessage.Enabled = false;
			}
			timerMessage.Interval = 15000;
			timerMessage.Enabled = true;
			timerMessage.Start();

			labelResults.Text = OriginalResultsMessage;
			labelResults.Visible = true;


			if(OurJuiceData == null || OurJuiceData.SaveFileAndPathName == null || OurJuiceData.SaveFileAndPathName == "")
			{
				if (!SaveAsProcessing())
					return;
			}
			else if (!OurJuiceData.SaveData(OurJuiceData.SaveFileAndPathName))
			{
				MessageBox.Show(JuiceData.GetLastError(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			// Reached only after the file was written; on a cancelled Save As or a save error
			// ChangesWereMade stays true.
			ChangesWereMade = false;




		}

		/// <summary>
		/// Asks for a file name, starting from the current file's folder and name or from the
		/// default folder, and saves there. FilePassword is cleared before saving and restored only
		/// if the save fails. On success LastOpenedFile is set. Returns false when the dialog
		/// returns an empty name or the save fails.
		/// </summary>
		private bool SaveAsProcessing()
		{
			string fileName = "";
			string directoryName = OurDefaultOptions.DefaultDirectoryName;

			if (OurJuiceData.SaveFileAndPathName != null && OurJuiceData.SaveFileAndPathName != "")
			{
				fileName = Path.GetFileName(OurJuiceData.SaveFileAndPathName);
				directoryName = Path.GetDirectoryName(OurJuiceData.SaveFileAndPathName);
			}

			string outputFile = JuiceData.GetSaveFileName(directoryName, "xml files (*.xml)|*.xml|Encrypted xml files (*.xmlEnc)|*.xmlEnc|AllFiles (*.*)|*.*)", fileName);
			if (outputFile == "")
			{
				return false;
			}

			string outputPassword = OurJuiceData.FilePassword;
			OurJuiceData.FilePassword = null;

			if (!OurJuiceData.SaveData(outputFile))
			{
				OurJuiceData.FilePassword = outputPassword;
				MessageBox.Show(JuiceData.GetLastError(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}

			OurDefaultOptions.LastOpenedFile = outputFile;

			return true;
		}

		/// <summary>
		/// JuiceData.RemoveIngredient returns an empty string on success and an error text
		/// otherwise, which is shown unchanged. After a delete the lists are rebuilt, which selects
		/// the first ingredient.
		/// </summary>
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			Ingredient foundIt = (Ingredient)comboBoxName.SelectedItem;
			string retVal = OurJuiceData.RemoveIngredient(foundIt);
			if (retVal != "")
			{
				MessageBox.Show(retVal, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}


			ChangesWereMade = true;
			PopulateCombobox();
			EntryUpdated = false;

			if (timerMessage.Enabled)
			{
				timerMessage.Stop();
				timerMessage.Enabled = false;
			}
			timerMessage.Interval = 15000;
			timerMessage.Enabled = true;
			timerMessage.Start();

			labelResults.Text = "Ingredient deleted";
			labelResults.Visible = true;
		}
		
		/// <summary>
		/// Asks before leaving unsaved edits, then creates the ingredient either from the text
		/// typed into the name box or through the naming dialog, depending on the
		/// PromptForNewIngredientName option. Also runs as a hot key handler, and from the
		/// constructor with null arguments.
		/// </summary>
		private void addIngredientToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (EntryUpdated && CurrentlySelectedItem != null)
			{
				if (MessageBox.Show("Currently selected ingredient has been modified, do you want to continue without saving changes?", "Ingredient not saved", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{
					return;
				}
			}

			if(DontPromptForNewIngredient)
			{
				addIngredientDontPrompt();
			}
			else
			{
				addIngredientWithPrompt();
			}



		}

		/// <summary>
		/// Opens the naming dialog pre-filled with the selected ingredient's name, or the typed
		/// text, and the current manufacturer. The chosen manufacturer is put into the combo box
		/// before CheckForDupName runs, because that check reads the manufacturer from the combo
		/// box.
		/// </summary>
		private void addIngredientWithPrompt()
		{
			Manufacturer preSelectedManufacturer = null;
			if(comboBoxManufacturer.SelectedIndex > 0)
				preSelectedManufacturer = (Manufacturer)comboBoxManufacturer.SelectedItem;

			string preSelectedName = comboBoxName.Text.Trim();
			if (comboBoxName.SelectedItem != null)
				preSelectedName = ((Ingredient)comboBoxName.SelectedItem).Name;

			NewRecipeForm addIngredient = new NewRecipeForm(OurDefaultOptions, OurJuiceData.AllAvailableIngredients, OurJuiceData.ManufacturerList, preSelectedName, preSelectedManufacturer);
			DialogResult output = addIngredient.ShowDialog();

			if (output != DialogResult.OK)
			{
				addIngredient.Dispose();
				return;
			}

			if (addIngredient.ManufacturerEntry == null)
				comboBoxManufacturer.SelectedIndex = 0;
			else
				comboBoxManufacturer.SelectedItem = addIngredient.ManufacturerEntry;

			string ingName = addIngredient.IngredientName.Trim();
			addIngredient.Dispose();

			string chk = CheckForDupName(ingName, false);

			if (chk != "")
			{
				MessageBox.Show(chk, "Duplicate name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			// Flavor is checked with radio events muted so the type checks and field resets do not
			// run for the ingredient still selected.
			ignoreRadioButtonEvent.Add(true);
			radioButtonFlavor.Checked = true;
			ignoreRadioButtonEvent.RemoveAt(0);
			AddIngredient(ingName, Ingredient.IngredientTypeValues.Flavor);
		}

		/// <summary>
		/// Uses the name box's text as the new name. A selected index other than -1 means the text
		/// already names an existing ingredient, so it is refused before the full duplicate check.
		/// </summary>
		private void addIngredientDontPrompt()
		{
			EntryUpdated = false;
			// just force the name in here...	
			if (comboBoxName.SelectedIndex != -1)
			{
				MessageBox.Show("Duplicate ingredient name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			string chk = CheckForDupName(comboBoxName.Text.Trim(), false);
			if (chk != "")
			{
				MessageBox.Show(chk, "Duplicate name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			string text = comboBoxName.Text.Trim();

			ignoreRadioButtonEvent.Add(true);
			radioButtonFlavor.Checked = true;
			ignoreRadioButtonEvent.RemoveAt(0);
			AddIngredient(text, Ingredient.IngredientTypeValues.Flavor);
		}

		/// <summary>
		/// Returns "" when theName may be used with the manufacturer now in the combo box, and an
		/// error text otherwise. The first test catches the same name under the same manufacturer,
		/// ignoring case and outer spaces. The second builds a temporary ingredient and compares
		/// display strings, which catches a name without a manufacturer whose display text equals
		/// another ingredient's name with a manufacturer, or the reverse. ignoreIngredient is left
		/// out of both tests so an ingredient does not collide with itself.
		/// </summary>
		private string CheckForDupName(string theName, bool checkForRename, Ingredient ignoreIngredient = null)
		{

			theName = theName.Trim();
			Manufacturer selectedManEntry;
			if (comboBoxManufacturer.SelectedIndex == 0)
				selectedManEntry = null;
			else
				selectedManEntry = (Manufacturer)comboBoxManufacturer.SelectedItem;


			var foundIt1 = OurJuiceData.AllAvailableIngredients.Where(theRecord => theRecord.Name.Trim().ToUpper() == theName.ToUpper() &&
				theRecord.ManEntry == selectedManEntry &&
				(ignoreIngredient == null || ignoreIngredient != theRecord)).FirstOrDefault();
			
			if (foundIt1 != null)
				return "Duplicate ingredient name";

			Ingredient testIngredient = new Ingredient(Ingredient.IngredientTypeValues.Flavor, selectedManEntry);
			testIngredient.Name = theName;

			var foundIt = OurJuiceData.AllAvailableIngredients.Where(theRecord => theRecord.ToString().ToUpper() == testIngredient.ToString().ToUpper() &&
				(ignoreIngredient == null || ignoreIngredient != theRecord)).FirstOrDefault();


			if (foundIt == null)
				return "";

			string msg;
			if (selectedManEntry != null)
				msg = "An ingredient by the name: " + theName + " with no manufacturer exists.\nAdding this entry will result in duplicate ingredient names.";
			else
				msg = "This ingredient doesn't contain a manufacturer however its name will end up matching another ingredient with a manufacturer.";

			if (checkForRename)
				msg += "\nIngredient can't be renamed!";
			else
				msg += "\nIngredient can't be added!";

			return msg;
		}

		/// <summary>
		/// Validates the purchase date first; if the text cannot be parsed the form stays open.
		/// Unsaved cost or inventory edits are detected by comparison, since those controls set no
		/// flag. After the prompt it sets closeTheForm so AddIngredientForm_FormClosing does not
		/// ask again.
		/// </summary>
		private void buttonExit_Click(object sender, EventArgs e)
		{
			textBoxPurchaseDate_Leave(null, null);

			DateTime? theDate = null;
			if (!GetPurchaseDate(out theDate))
				return;

			if (CurrentlySelectedItem != null)
			{
				if (CurrentlySelectedItem.Cost != numericUpDownCost.Value ||
						CurrentlySelectedItem.CostMLs != numericUpDownCostML.Value ||
						CurrentlySelectedItem.CostType != ((SelroFen.VolumeConversionEntry)comboBoxVolume.SelectedItem).VolumeType ||
						CurrentlySelectedItem.AmountInInventory != numericUpDownInventory.Value ||
						CurrentlySelectedItem.InventoryThreshhold != numericUpDownInventoryThreshold.Value
					)
				{
					EntryUpdated = true;
				}
			}

			if (EntryUpdated && CurrentlySelectedItem != null)
			{
				if (MessageBox.Show("Currently selected ingredient has been modified, do you want to exit without saving changes?", "Ingredient not saved", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{
					return;
				}
			}

			SelectedIngredientOnExit = (Ingredient)comboBoxName.SelectedItem;
			DialogResult = DialogResult.OK;

			closeTheForm = true;
			Close();
		}

		/// <summary>
		/// Keeps PG plus VG at or below 100 by lowering VG; for example PG set to 70 while VG is 40
		/// makes VG 30. The counter stops the VG handler from reacting to that correction.
		/// </summary>
		private void numericUpDownPG_ValueChanged(object sender, EventArgs e)
		{
			if (IgnorePGVGValueChanged.Count > 0)
				return;

			EntryUpdated = true;
			if (numericUpDownPG.Value + numericUpDownVG.Value > 100)
			{
				IgnorePGVGValueChanged.Add(true);
				numericUpDownVG.Value = 100 - numericUpDownPG.Value;
				IgnorePGVGValueChanged.RemoveAt(0);
			}
		}

		private void numericUpDownDefaultPercentage_ValueChanged(object sender, EventArgs e)
		{
			EntryUpdated = true;
		}

		/// <summary>
		/// Same rule from the VG side: VG set to 80 while PG is 40 makes PG 20.
		/// </summary>
		private void numericUpDownVG_ValueChanged(object sender, EventArgs e)
		{
			if (IgnorePGVGValueChanged.Count > 0)
				return;

			EntryUpdated = true;
			if (numericUpDownPG.Value + numericUpDownVG.Value > 100)
			{
				IgnorePGVGValueChanged.Add(true);
				numericUpDownPG.Value = 100 - numericUpDownVG.Value;
				IgnorePGVGValueChanged.RemoveAt(0);
			}

		}

		private void numericUpDownNicotine_ValueChanged(object sender, EventArgs e)
		{
			EntryUpdated = true;
		}

		private void numericUpDownDrops_ValueChanged(object sender, EventArgs e)
		{
			EntryUpdated = true;
		}

		private void numericUpDownGrams_ValueChanged(object sender, EventArgs e)
		{
			EntryUpdated = true;
		}

		private void richTextBoxNotes_TextChanged(object sender, EventArgs e)
		{
			EntryUpdated = true;
		}

		private void textBoxLocation_TextChanged(object sender, EventArgs e)
		{
			EntryUpdated = true;
		}

		private void textBoxDropsToAdd_TextChanged(object sender, EventArgs e)
		{
			CanDefaultPercentageBeCalculated();
		}

		/// <summary>
		/// Enables Calculate only when both text boxes parse as decimals; it does not check that
		/// the values are positive.
		/// </summary>
		private void CanDefaultPercentageBeCalculated()
		{
			decimal drops = 0;
			decimal ml = 0;
			bool enableCalc = false;
			if (decimal.TryParse(textBoxDropsToAdd.Text, out drops) && decimal.TryParse(textBoxMLofVolume.Text, out ml))
				enableCalc = true;

			buttonCalculate.Enabled = enableCalc;
		}

		private void textBoxMLofVolume_TextChanged(object sender, EventArgs e)
		{
			CanDefaultPercentageBeCalculated();
		}

		/// <summary>
		/// Default percentage = drops / (drops per ml × ml) × 100. For example 3 drops into 10 ml
		/// at 20 drops per ml gives 3 / 200 × 100 = 1.5. A product of 0 sets the percentage to 0
		/// instead of dividing.
		/// </summary>
		private void buttonCalculate_Click(object sender, EventArgs e)
		{
			decimal drops = 0;
			decimal ml = 0;
			decimal defPercentage = 0;
			decimal.TryParse(textBoxDropsToAdd.Text, out drops);
			decimal.TryParse(textBoxMLofVolume.Text, out ml);
			defPercentage = numericUpDownDrops.Value * ml;
			if (defPercentage == 0)
			{
				numericUpDownDefaultPercentage.Value = 0;
				return;
			}
			defPercentage = (drops / defPercentage) * 100;
			numericUpDownDefaultPercentage.Value = defPercentage;
		}

		private void numericUpDownCost_ValueChanged(object sender, EventArgs e)
		{
		}

		private void numericUpDownCostML_ValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Covers closing by the title bar as well as by Exit. The prompt is skipped when
		/// closeTheForm is set, and the result is always OK with the current selection unless the
		/// user cancels.
		/// </summary>
		private void AddIngredientForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (CurrentlySelectedItem != null)
			{
				if (CurrentlySelectedItem.Cost != numericUpDownCost.Value ||
						CurrentlySelectedItem.CostMLs != numericUpDownCostML.Value ||
						CurrentlySelectedItem.CostType != ((SelroFen.VolumeConversionEntry)comboBoxVolume.SelectedItem).VolumeType ||
						CurrentlySelectedItem.AmountInInventory != numericUpDownInventory.Value ||
						CurrentlySelectedItem.InventoryThreshhold != numericUpDownInventoryThreshold.Value
					)
				{
					EntryUpdated = true;
				}
			}

			if (EntryUpdated && CurrentlySelectedItem != null && !closeTheForm)
			{
				if (MessageBox.Show("Currently selected ingredient has been modified, do you want to exit without saving changes?", "Ingredient not saved", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{
					e.Cancel = true;
					return;
				}
			}

			closeTheForm = true;

			SelectedIngredientOnExit = (Ingredient)comboBoxName.SelectedItem;
			DialogResult = DialogResult.OK;
		}

		private void buttoNRename_Click(object sender, EventArgs e)
		{
			RenameIngredient();
		}

		/// <summary>
		/// Hides the status message when the 15-second interval set by save or delete elapses, and
		/// stops the timer so it fires only once.
		/// </summary>
		private void timerMessage_Tick(object sender, EventArgs e)
		{
			labelResults.Visible = false;
			timerMessage.Stop();
			timerMessage.Enabled = false;
		}

		/// <summary>
		/// Routed through the selection handler so typing a name that matches no ingredient updates
		/// New, Rename and the editor state.
		/// </summary>
		private void comboBoxName_TextChanged(object sender, EventArgs e)
		{
			comboBoxName_SelectedIndexChanged(sender, e);
		}

		/// <summary>
		/// Sets EntryUpdated when the chosen manufacturer differs from the ingredient's stored one;
		/// unmatched typed text (-1) always counts as a change. Nothing happens while no ingredient
		/// is selected.
		/// </summary>
		private void comboBoxManufacturer_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxName.SelectedIndex == -1)
				return;

			if(comboBoxManufacturer.SelectedIndex == -1)
			{
				EntryUpdated = true;
				return;
			}

			Manufacturer currentMan = ((Ingredient)comboBoxName.SelectedItem).ManEntry;
			Manufacturer newMan = null;
			if(comboBoxManufacturer.SelectedIndex > 0)
				newMan = (Manufacturer)comboBoxManufacturer.SelectedItem;


			if (currentMan == newMan)
				return;

			EntryUpdated = true;
		}

		private void comboBoxManufacturer_TextChanged(object sender, EventArgs e)
		{
			comboBoxManufacturer_SelectedIndexChanged(sender, e);
		}

		/// <summary>
		/// Adds the purchased volume, converted to ml by the unit's MultiplierForML, to the
		/// inventory: a volume of 30 with a multiplier of 1 and an inventory of 50 gives 80. The
		/// ingredient is updated at once and the control is then refreshed from it.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			Ingredient currentSelectedIngredient = (Ingredient)comboBoxName.SelectedItem;
			if (currentSelectedIngredient == null)
				return;

			decimal theMultiplier = 1.0m;  // defaults to ml
			if(comboBoxVolume.SelectedItem != null)
			{
				theMultiplier = ((SelroFen.VolumeConversionEntry)comboBoxVolume.SelectedItem).MultiplierForML;
			}

			// update the inventory
			currentSelectedIngredient.UpdateInventory((theMultiplier * numericUpDownCostML.Value) + numericUpDownInventory.Value);
			numericUpDownInventory.Value = currentSelectedIngredient.AmountInInventory;

			EntryUpdated = true;
		}

		private void numericUpDown_Enter(object sender, EventArgs e)
		{
			// Selects the shown text on entry so typing replaces the value; 50 is used as a length
			// long enough for any value shown.
			NumericUpDown updControl = (NumericUpDown)sender;
			updControl.Select(0, 50);
		}

		/// <summary>
		/// Enables Cut and Copy only when text is selected and Paste only when the clipboard holds
		/// RTF. "Paste text only" is enabled when either RTF or plain text is present.
		/// </summary>
		private void contextMenuStripCopyPaste_Opening(object sender, CancelEventArgs e)
		{
			if(richTextBoxNotes.SelectedText == null || richTextBoxNotes.SelectedText == "")
			{
				copyToolStripMenuItem.Enabled = false;
				cutCtrlXToolStripMenuItem.Enabled = false;
			}
			else
			{
				copyToolStripMenuItem.Enabled = true;
				cutCtrlXToolStripMenuItem.Enabled = true;
			}

			if(Clipboard.GetData(DataFormats.Rtf) == null)
			{
				pasteToolStripMenuItem.Enabled = false;
				pastetextOnlyToolStripMenuItem.Enabled = false;
			}
			else
			{
				pastetextOnlyToolStripMenuItem.Enabled = true;
				pasteToolStripMenuItem.Enabled = true;
			}



			if (Clipboard.GetData(DataFormats.Rtf) == null && Clipboard.GetData(DataFormats.Text) != null)
			{
				pastetextOnlyToolStripMenuItem.Enabled = true;
			}
		}

		private void cutCtrlXToolStripMenuItem_Click(object sender, EventArgs e)
		{
			richTextBoxNotes.Cut();
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The selection is put on the clipboard as RTF, keeping the formatting that Paste
			// expects.
			Clipboard.SetData(DataFormats.Rtf, richTextBoxNotes.SelectedRtf);
		}

		private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Clipboard.ContainsText(TextDataFormat.Rtf))
				richTextBoxNotes.SelectedRtf = Clipboard.GetData(DataFormats.Rtf).ToString();
		}

		private void PastTextOnlyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Clipboard.ContainsText(TextDataFormat.Text))
				richTextBoxNotes.SelectedText = Clipboard.GetText();
		}

		/// <summary>
		/// The deactivated flag is written to the ingredient at once, not on save, and EntryUpdated
		/// is set only when the value changes.
		/// </summary>
		private void checkBoxDeactivated_checkchanged(object sender, EventArgs e)
		{
			if (comboBoxName.SelectedItem == null)
				return;

			Ingredient ingItem = (Ingredient)comboBoxName.SelectedItem;
			if (checkBoxDeactivated.Checked == ingItem.Deactivated)
				return;
			ingItem.Deactivated = checkBoxDeactivated.Checked;
			EntryUpdated = true;
		}

		/// <summary>
		/// Validates and reformats the purchase date text and sets EntryUpdated when it differs
		/// from the stored date. On an invalid date it shows an error and returns to the box. Empty
		/// text means no date.
		/// </summary>
		private void textBoxPurchaseDate_Leave(object sender, EventArgs e)
		{
			Ingredient theItem = null;
			DateTime? theDate = null;
			if (comboBoxName.SelectedItem != null)
				theItem = (Ingredient)comboBoxName.SelectedItem;

			if (textBoxPurchaseDate.Text != null && textBoxPurchaseDate.Text.Trim() != "")
			{
				theDate = Constants.GetDateValue(textBoxPurchaseDate.Text);
				if (theDate == null)
				{
					MessageBox.Show("Invalid date entered", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					textBoxPurchaseDate.Select();
					return;
				}


				textBoxPurchaseDate.Text = ((DateTime)theDate).ToString(DateFormatString);
			}

			if (theItem == null)
				return;

			if ((theDate == null && theItem.PurchaseDate == null) || (theItem.PurchaseDate == theDate))
				return;

			EntryUpdated = true;
		}

		/// <summary>
		/// Parses the date text with the current culture and rewrites it in the short date format.
		/// Returns false only for unparsable text; empty text returns true with a null date.
		/// </summary>
		private bool GetPurchaseDate(out DateTime? theDate)
		{
			theDate = null;

			if (textBoxPurchaseDate.Text != null && textBoxPurchaseDate.Text.Trim() != "")
			{
				DateTime result;
				CultureInfo currentCulture = CultureInfo.CurrentCulture;
				if (DateTime.TryParse(textBoxPurchaseDate.Text, currentCulture, DateTimeStyles.None, out result) == false)
					return false;

				textBoxPurchaseDate.Text = result.ToString(DateFormatString);
				theDate = result;
			}

			return true;
		}

		/// <summary>
		/// Shared by the numeric and text fields: Enter is marked handled and its key press
		/// suppressed, so the key goes no further.
		/// </summary>
		private void textBoxPurchaseDate_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
			return;
		}

		/// <summary>
		/// Fills grams per ml from the PG/VG mix; the value left in the control is the one from
		/// CalculateWeight, which also counts nicotine.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			decimal PG = numericUpDownPG.Value / 100.0m;
			decimal VG = numericUpDownVG.Value / 100.0m;
			decimal Water = 1.0m - PG - VG;
			numericUpDownGrams.Value = (PG * 1.038m) + (VG * 1.26m) + (Water * 1.0m);


			decimal weight = CalculateWeight();
			numericUpDownGrams.Value = weight;
		}

		/// <summary>
		/// Weighs one ml of the mix. Nicotine, only for the Nicotine type, takes level/1000 of the
		/// ml; PG and VG split the rest by their percentages; whatever remains is counted as water
		/// at 1.0. For example PG 50 and VG 50 with no nicotine give 0.5×1.038 + 0.5×1.26 = 1.149;
		/// at 100 mg/ml, 0.1 nicotine leaves 0.45 each, giving 0.4671 + 0.567 + 0.101 = 1.1351.
		/// </summary>
		private decimal CalculateWeight()
		{
			decimal Nicotine = 0.0m;
			if (radioButtonNicotine.Checked)
				Nicotine = numericUpDownNicotine.Value / 1000.0m;

			decimal Slice1 = (1.0m - Nicotine);
			decimal PG = (Slice1 * (numericUpDownPG.Value / 100.0m));
			decimal VG = (Slice1 * (numericUpDownVG.Value / 100.0m));
			Slice1 -= PG + VG;
			decimal Water = Slice1;

			return PG * 1.038m + VG * 1.26m + Nicotine * 1.01m + Water*1.0m;
		}

		private void toolStripButtonAddToShopList_Click(object sender, EventArgs e)
		{
			if (CurrentlySelectedItem == null)
				return;

			// When AddItemToList returns false no message is shown.
			if (!ShoppingList.AddItemToList(new ShoppingItem(CurrentlySelectedItem)))
				return;


			MessageBox.Show("Ingredient added to shopping list.", "Added", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Hooked to the vendor box's Leave event; it compares the trimmed text with the stored
		/// vendor, treating null as empty, and sets EntryUpdated on a difference.
		/// </summary>
		private void textBoxVendor_TextChanged(object sender, EventArgs e)
		{
			if (comboBoxName.SelectedItem == null)
				return;
			string vendor = ((Ingredient)comboBoxName.SelectedItem).Vendor;
			if (vendor == null)
				vendor = "";
			if (vendor != comboBoxVendor.Text.Trim())
			{
				EntryUpdated = true;
			}
		}

		/// <summary>
		/// Same comparison for the folder name when focus leaves the category box.
		/// </summary>
		private void comboBoxCategory_Leave(object sender, EventArgs e)
		{
			if (comboBoxName.SelectedItem == null)
				return;
			string category = ((Ingredient)comboBoxName.SelectedItem).FolderName;
			if (category == null)
				category = "";
			if (category != comboBoxCategory.Text.Trim())
			{
				EntryUpdated = true;
			}
		}

		private void richTextBoxNotes_LinkClicked(object sender, LinkClickedEventArgs e)
		{
		
			// Links in the notes are opened through Shell.Open with the link text.
			Shell.Open(e.LinkText);
		}

		/// <summary>
		/// After the manufacturer editor has made changes, the list is re-sorted, since display
		/// strings include manufacturer names, and the selection is set again before the
		/// manufacturer combo box is rebuilt.
		/// </summary>
		private void toolStripButtonManufacturer_Click(object sender, EventArgs e)
		{
			ManufacturerForm form = new ManufacturerForm(OurJuiceData, OurDefaultOptions);
			form.ShowDialog();
			if (form.UpdatesMade)
			{
				ChangesWereMade = true;
				var oldSelectItem = comboBoxName.SelectedItem;
				OurJuiceData.ReOrderIngredientList();
				comboBoxName.SelectedItem = oldSelectItem;
				PopulateManufacturers();
			}
			form.Dispose();
		}


		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Toggles the editor lock. Locking disables the category, manufacturer and definition
		/// controls. Unlocking needs a selected ingredient, so with nothing selected a click on the
		/// lock icon does nothing.
		/// </summary>
		private void pictureBox_Click(object sender, EventArgs e)
		{
			if(pictureBoxUnlock.Visible)
			{
				pictureBoxUnlock.Visible = false;
				pictureBoxLock.Visible = true;
				comboBoxCategory.Enabled = false;
				comboBoxManufacturer.Enabled = false;
				groupBoxDefinition.Enabled = false;
			}
			else if(comboBoxName.SelectedItem != null)
			{
				pictureBoxUnlock.Visible = true;
				pictureBoxLock.Visible = false;
				comboBoxCategory.Enabled = true;
				comboBoxManufacturer.Enabled = true;
				groupBoxDefinition.Enabled = true;
			}
		}

		#region HotKeys

		private void ShowHotkeysWindow(Object sender, EventArgs e)
		{
			HotKeyForm form1 = new HotKeyForm(OurDefaultOptions);
			form1.ShowDialog();
			form1.Dispose();
		}

		/// <summary>
		/// Maps each ingredient-window hot key function to the same handler its toolbar button
		/// uses; HotKeyMonitor invokes them from the key table in OurDefaultOptions.
		/// </summary>
		private HotKeyFunctionEntry[] GetHotKeyEntries()
		{
			HotKeyFunctionEntry[] hotKeyEntries =
			{
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.NewIngredient, new SelroFen.HotKeyFunctionEntry.HotKeyEventHandler(this.addIngredientToolStripMenuItem_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.RenameIngredient, new SelroFen.HotKeyFunctionEntry.HotKeyEventHandler(this.buttoNRename_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.DeleteIngredient, new SelroFen.HotKeyFunctionEntry.HotKeyEventHandler(this.buttonDelete_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AddIngredientToShoppingList, new SelroFen.HotKeyFunctionEntry.HotKeyEventHandler(this.toolStripButtonAddToShopList_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.MaintainManufacturerListIng, new SelroFen.HotKeyFunctionEntry.HotKeyEventHandler(this.toolStripButtonManufacturer_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.SaveIngredient, new SelroFen.HotKeyFunctionEntry.HotKeyEventHandler(this.buttonAddOrUpdate_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ExitIngredient, new SelroFen.HotKeyFunctionEntry.HotKeyEventHandler(this.buttonExit_Click)),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.HotKeyOptionsIngredient, new SelroFen.HotKeyFunctionEntry.HotKeyEventHandler(this.ShowHotkeysWindow)),
			};

			return hotKeyEntries;
		}

		#endregion

		private void richTextBoxNotes_KeyDown(object sender, KeyEventArgs e)
		{

			int lineNum = richTextBoxNotes.GetLineFromCharIndex(richTextBoxNotes.SelectionStart);   // Checks the current selected line number in the RTF

			if ((lineNum == 0 && e.KeyData == Keys.Up) || (lineNum == richTextBoxNotes.GetLineFromCharIndex(richTextBoxNotes.TextLength) && e.KeyData == Keys.Down) || (richTextBoxNotes.SelectionStart == richTextBoxNotes.TextLength && e.KeyData == Keys.Right) || richTextBoxNotes.SelectionStart == 0 && e.KeyData == Keys.Left)
			// Checks to see if you are on the first or last lines of the RTF or if you are on the furthest to the left or right.
			{
				e.Handled = true;  // Does not pass the key on when the caret is already at an edge
			}
		}
	}
}
