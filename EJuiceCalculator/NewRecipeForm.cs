/*
 * Shows a one-field dialog that asks for the name of a new or renamed recipe, ingredient or
 * manufacturer, or for a new ingredient plus a manufacturer picked from a drop-down list. Each
 * constructor stores the mode in howInvoked and the collection to check names against, then sets
 * the label and title after InitializeComponent has created the controls. OK stays disabled until
 * the text box holds non-blank text. Clicking OK runs the validator for the mode, which either
 * rejects a case-insensitive duplicate with a message box or stores the result in a public field,
 * sets DialogResult to OK and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
	public class NewRecipeForm : MyFormClass
	{
		/// <summary>
		/// Only the validator that succeeds fills these, so callers read the field that matches the
		/// constructor they used.
		/// </summary>
		public string IngredientName = "";
		public string RecipeName = "";
		public string ManufacturerName = "";
		/// <summary>
		/// Each constructor sets only the collections its mode checks; the others stay null and no
		/// validator in that mode enumerates them.
		/// </summary>
		private IEnumerable<SelroFen.Recipe> ExistingRecipes;
		private IEnumerable<SelroFen.Ingredient> ExistingIngredients;
		private IEnumerable<SelroFen.Manufacturer> ExistingManufacturers;
		public SelroFen.Manufacturer ManufacturerEntry;
		/// <summary>
		/// Compared by reference in the duplicate checks, so an entry being renamed doesn't clash
		/// with its own name, even when only the case changes.
		/// </summary>
		private SelroFen.Recipe RecipeToRename;
		private SelroFen.Ingredient IngredientToRename;
		private SelroFen.DefaultOptions OurDefaultOptions;

		/// <summary>
		/// Chosen by the constructor and never changed afterwards; buttonOK_Click switches on it to
		/// pick the validator.
		/// </summary>
		enum HowInvokedTypes
		{
			Recipe=0, IngredientWithManufacturer=1, Ingredient=2, Manufacturer=3
		}

		private HowInvokedTypes howInvoked;
		private IContainer components;
		private Label labelName;
		public TextBox textBoxName;
		private Button buttonOK;
		private Button buttonCancel;
		private Label labelManufacturer;
		private ComboBox comboBoxManufacturer;

		/// <summary>
		/// Recipe invocation, sets the window title up
		/// </summary>
		public NewRecipeForm(SelroFen.DefaultOptions ourDefaultOptions, IEnumerable<SelroFen.Recipe> existingRecipes, bool rename = false, SelroFen.Recipe rRecipe = null)
		{
			OurDefaultOptions = ourDefaultOptions;

			RecipeToRename = rRecipe;

			string oldName = "";

			if (RecipeToRename != null)
			{
				oldName = rRecipe.Name;
			}

			howInvoked = HowInvokedTypes.Recipe;
			ExistingRecipes = existingRecipes;
			// Controls don't exist until this runs, so every label, title or text change has to
			// come after it.
			InitializeComponent();
			labelName.Text = "Recipe Name";

			if (!rename)
			{
				Text = "New Recipe";
			}
			else
			{
				Text="Rename Recipe";
			}

			// Setting Text raises textBoxName_TextChanged, which enables OK for a non-blank old
			// name; with no old name OK keeps its disabled state from the designer.
			if (oldName != "")
			{
				textBoxName.Text = oldName;
			}
		}

		/// <summary>
		/// Ingredient invocation, sets the window title up
		/// </summary>
		public NewRecipeForm(SelroFen.DefaultOptions ourDefaultOptions, IEnumerable<SelroFen.Ingredient> existingIngredients, SelroFen.Ingredient rIng = null, bool rename = true)
		{
			OurDefaultOptions = ourDefaultOptions;
			IngredientToRename = rIng;

			string oldName = "";

			if (rIng != null && rIng.Name != null)
			{
				oldName = rIng.Name;
			}

			howInvoked = HowInvokedTypes.Ingredient;
			ExistingIngredients = existingIngredients;
			InitializeComponent();
			labelName.Text = "Ingredient Name";
			// The rename title needs both a non-empty old name and rename true; otherwise the
			// title is New Ingredient, but any old name is still filled in.
			if (oldName != ""&rename)
			{
				Text = "Rename Ingredient";
				textBoxName.Text = oldName;
				return;
			}
			Text = "New Ingredient";
			textBoxName.Text = oldName;
		}

		/// <summary>
		/// Ingredient with manufacturer dialog invocation, sets the window title up
		/// </summary>
		public NewRecipeForm(SelroFen.DefaultOptions ourDefaultOptions, IEnumerable<SelroFen.Ingredient> existingIngredients,IEnumerable<SelroFen.Manufacturer> existingManufacturers , string defaultName, SelroFen.Manufacturer defaultManufacturer)
		{
			OurDefaultOptions = ourDefaultOptions;
			howInvoked = HowInvokedTypes.IngredientWithManufacturer;
			ExistingIngredients = existingIngredients;
			ExistingManufacturers = existingManufacturers;
			InitializeComponent();
			textBoxName.Text = defaultName;

			labelManufacturer.Visible = true;
			comboBoxManufacturer.Visible = true;
			labelName.Text="Ingredient Name";
			Text = "New Ingredient";
			textBoxName.Text = defaultName;
			comboBoxManufacturer.Items.Clear();
			// None sits at index 0, so a SelectedIndex of 0 later means no manufacturer, and real
			// entries start at index 1.
			comboBoxManufacturer.Items.Add("None");
			if (ExistingManufacturers!=null)
			{
				foreach (SelroFen.Manufacturer m in ExistingManufacturers)
				{
					comboBoxManufacturer.Items.Add(m);
				}
			}

			if (defaultManufacturer != null)
			{
				comboBoxManufacturer.SelectedItem = defaultManufacturer;
			}
			else
			{
				comboBoxManufacturer.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Manufacturer invocation, sets the window title up
		/// </summary>
		public NewRecipeForm(SelroFen.DefaultOptions ourDefaultOptions, IEnumerable<SelroFen.Manufacturer> existingManufacturers, string defaultName="", bool rename=true)
		{
			OurDefaultOptions = ourDefaultOptions;
			howInvoked = HowInvokedTypes.Manufacturer;
			ExistingManufacturers = existingManufacturers;
			InitializeComponent();
			labelName.Text="Manufacturer Name";
			if (rename)
			{
				Text = "Rename Manufacturer";
			}
			else
			{
				Text = "Add Manufacturer";
			}

			textBoxName.Text = defaultName;
		}

		/// <summary>
		/// Cannot allow an empty field
		/// </summary>
		private void textBoxName_TextChanged(object sender, EventArgs e)
		{
			// Whitespace-only text counts as empty, so "   " disables OK; this handler is the only
			// place OK gets enabled.
			if (textBoxName.Text == null || textBoxName.Text.Trim() == "")
			{
				buttonOK.Enabled = false;
				return;
			}
			buttonOK.Enabled = true;
		}

		/// <summary>
		/// Validate the recipe name
		/// </summary>
		private void ValidateRecipeName()
		{
			// The trimmed text is written back so the accepted name has no outer spaces; it can't
			// be empty here because OK was enabled.
			textBoxName.Text = textBoxName.Text.Trim();
			foreach (Recipe r in ExistingRecipes)
			{
				if (RecipeToRename != null && r == RecipeToRename)
				{
					continue;
				}

				if (r.Name.ToUpper() == textBoxName.Text.ToUpper())
				{
					MessageBox.Show("Recipe with this name already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					// Returning without Close keeps the dialog open so the user can edit the name.
					return;
				}
			}

			RecipeName = textBoxName.Text;
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Validate the ingredientname
		/// </summary>
		private void ValidateIngredientName()
		{
			textBoxName.Text = textBoxName.Text.Trim();
			foreach (Ingredient r in ExistingIngredients)
			{
				if (IngredientToRename != null && r == IngredientToRename)
				{
					continue;
				}

				// Matches against the ingredient's ToString() rather than Name, so the result
				// depends on how Ingredient formats itself.
				if (r.ToString().ToUpper() == textBoxName.Text.ToUpper())
				{
					MessageBox.Show("Ingredient with this name already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;
				}
			}

			IngredientName = textBoxName.Text;
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Validate the manufacturer name
		/// </summary>
		private void ValidateManufacturerName()
		{
			textBoxName.Text = textBoxName.Text.Trim();
			// Stored names are trimmed before comparing, and no entry is skipped here, so any
			// case-insensitive match rejects the name.
			SelroFen.Manufacturer theEntry = (from theRecord in ExistingManufacturers where theRecord.Name.Trim().ToUpper() == textBoxName.Text.ToUpper() select theRecord).FirstOrDefault();
			if (theEntry != null)
			{
				MessageBox.Show("Manufacturer with this name already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			ManufacturerName = textBoxName.Text;
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Validate the manufacturer name for an ingredient (who cares if it's a dupe)
		/// </summary>
		private void ValidateIngredientManufacturer()
		{
			// Index 0 is None and leaves ManufacturerEntry null; any higher index is cast back to
			// the Manufacturer that was added to the list.
			ManufacturerEntry= null;
			if (comboBoxManufacturer.SelectedIndex > 0)
			{
				ManufacturerEntry=(SelroFen.Manufacturer)comboBoxManufacturer.SelectedItem;
			}

			// A duplicate needs the same trimmed, case-insensitive name and a manufacturer equal
			// by ==, so the same name under another manufacturer is accepted.
			SelroFen.Ingredient theEntry = (from theRecord in ExistingIngredients where theRecord.Name.Trim().ToUpper() == textBoxName.Text.Trim().ToUpper() && theRecord.ManEntry==ManufacturerEntry select theRecord).FirstOrDefault();
			if (theEntry != null)
			{
				MessageBox.Show("Ingredient name + manufacturer is a duplicate ingredient", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			if (ManufacturerEntry == null)
			{
				ManufacturerName = "";
			}
			else
			{
				ManufacturerName = ManufacturerEntry.Name;
			}

			// The text box isn't rewritten here; the trimmed value goes straight into
			// IngredientName.
			IngredientName = textBoxName.Text.Trim();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The hotkey entry registered in NewRecipeForm_Load calls this handler directly, not
			// through the button, so the disabled state has to be checked here.
			if (!buttonOK.Enabled)
			{
				return;
			}

			switch (howInvoked)
			{
				case HowInvokedTypes.Recipe:
					ValidateRecipeName();
					return;
				case HowInvokedTypes.Ingredient:
					ValidateIngredientName();
					return;
				case HowInvokedTypes.Manufacturer:
					ValidateManufacturerName();
					return;
				case HowInvokedTypes.IngredientWithManufacturer:
					ValidateIngredientManufacturer();
					return;
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// The designer gives buttonCancel a DialogResult of Cancel, so the dialog reports
			// Cancel.
			Close();
		}

		private void NewRecipeForm_Load(object sender, EventArgs e)
		{
			// Maps the cancel and OK hotkey functions to the same handlers the buttons use, then
			// passes them to a HotKeyMonitor for this form and window type.
			HotKeyFunctionEntry[] hf = new HotKeyFunctionEntry[] 
			{
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.NewRecipeCancel, buttonCancel_Click),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.NewRecipeOK, buttonOK_Click)
			};

			SelroFen.HotKeyMonitor m = new SelroFen.HotKeyMonitor(this, OurDefaultOptions, HotKeyDefinitions.WindowTypes.NewRecipeWindow, hf);
		}

		#region InitializeComponent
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewRecipeForm));
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelManufacturer = new System.Windows.Forms.Label();
			this.comboBoxManufacturer = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(13, 32);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(85, 13);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Ingredient Name";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(126, 29);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(181, 20);
			this.textBoxName.TabIndex = 1;
			this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new System.Drawing.Point(70, 92);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(172, 92);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// labelManufacturer
			// 
			this.labelManufacturer.AutoSize = true;
			this.labelManufacturer.Location = new System.Drawing.Point(13, 58);
			this.labelManufacturer.Name = "labelManufacturer";
			this.labelManufacturer.Size = new System.Drawing.Size(101, 13);
			this.labelManufacturer.TabIndex = 2;
			this.labelManufacturer.Text = "Manufacturer Name";
			this.labelManufacturer.Visible = false;
			// 
			// comboBoxManufacturer
			// 
			this.comboBoxManufacturer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxManufacturer.FormattingEnabled = true;
			this.comboBoxManufacturer.Location = new System.Drawing.Point(126, 55);
			this.comboBoxManufacturer.Name = "comboBoxManufacturer";
			this.comboBoxManufacturer.Size = new System.Drawing.Size(181, 21);
			this.comboBoxManufacturer.TabIndex = 3;
			this.comboBoxManufacturer.Visible = false;
			// 
			// NewRecipeForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(319, 154);
			this.ControlBox = false;
			this.Controls.Add(this.comboBoxManufacturer);
			this.Controls.Add(this.labelManufacturer);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "NewRecipeForm";
			this.SaveRestoreLocation = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Recipe";
			this.Load += new System.EventHandler(this.NewRecipeForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
