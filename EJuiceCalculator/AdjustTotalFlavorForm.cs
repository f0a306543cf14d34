using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
	/// <summary>
	/// Scales every flavor of a recipe by the same factor so that together they make up a new
	/// total flavor percentage. Each flavor keeps its share of the flavor total: 10% and 5% (15%)
	/// set to a 30% total become 20% and 10%. Save changes the recipe and closes with OK.
	/// </summary>
	public class AdjustTotalFlavorForm : MyFormClass
	{
		private Recipe TheRecipe;
		private List<RecipeEntry> FlavorEntries;
		private decimal CurrentTotal;

		public AdjustTotalFlavorForm(Recipe theRecipe)
		{
			TheRecipe = theRecipe;
			InitializeComponent();

			FlavorEntries = TheRecipe.AllIngredients.Where(theEntry => theEntry.RecipeIngredient != null && theEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor).ToList();
			CurrentTotal = FlavorEntries.Sum(theEntry => theEntry.RecipePercentage);

			Text = "Adjust total flavor percentage - " + TheRecipe.Name;
			labelCurrentTotal.Text = "Current total flavor: " + (CurrentTotal * 100).ToString("##0.00") + "%";
			// With no flavor in the recipe there is nothing to scale.
			numericUpDownNewTotal.Enabled = CurrentTotal != 0;
			numericUpDownNewTotal.Value = CurrentTotal * 100;
			UpdateList();
		}

		/// <summary>
		/// The factor every flavor percentage is multiplied by.
		/// </summary>
		private decimal ScaleFactor()
		{
			if (CurrentTotal == 0)
				return (1);
			return (numericUpDownNewTotal.Value / 100 / CurrentTotal);
		}

		/// <summary>
		/// Shows each flavor's current and new percentage and the new ml for the recipe's amount
		/// to make.
		/// </summary>
		private void UpdateList()
		{
			decimal factor = ScaleFactor();
			listViewFlavors.BeginUpdate();
			listViewFlavors.Items.Clear();
			foreach (RecipeEntry theEntry in FlavorEntries)
			{
				decimal newPercentage = theEntry.RecipePercentage * factor;
				ListViewItem theItem = new ListViewItem(theEntry.ToString());
				theItem.SubItems.Add((theEntry.RecipePercentage * 100).ToString("##0.00"));
				theItem.SubItems.Add((newPercentage * 100).ToString("##0.00"));
				theItem.SubItems.Add((newPercentage * TheRecipe.DefaultAmountToMake).ToString("###0.00"));
				listViewFlavors.Items.Add(theItem);
			}
			listViewFlavors.EndUpdate();
			buttonSave.Enabled = CurrentTotal != 0 && numericUpDownNewTotal.Value / 100 != CurrentTotal;
		}

		private void numericUpDownNewTotal_ValueChanged(object sender, EventArgs e)
		{
			UpdateList();
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			if (!buttonSave.Enabled)
				return;

			decimal factor = ScaleFactor();
			foreach (RecipeEntry theEntry in FlavorEntries)
				theEntry.RecipePercentage = theEntry.RecipePercentage * factor;
			TheRecipe.CalculateRecipe();

			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void AdjustTotalFlavorForm_Load(object sender, EventArgs e)
		{
			// The window's hot keys run the same handlers as its buttons.
			HotKeyFunctionEntry[] theEntries =
			{
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdjustTotalSave, buttonSave_Click),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdjustTotalCancel, buttonCancel_Click)
			};
			new HotKeyMonitor(this, DefaultOptions.CurrentOptions, HotKeyDefinitions.WindowTypes.AdjustTotalFlavorPercentages, theEntries);
		}

		#region InitializeComponent
		private System.ComponentModel.IContainer components = null;
		private Label labelCurrentTotal;
		private Label labelNewTotal;
		private NumericUpDown numericUpDownNewTotal;
		private ListView listViewFlavors;
		private Button buttonSave;
		private Button buttonCancel;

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
			this.labelCurrentTotal = new System.Windows.Forms.Label();
			this.labelNewTotal = new System.Windows.Forms.Label();
			this.numericUpDownNewTotal = new System.Windows.Forms.NumericUpDown();
			this.listViewFlavors = new System.Windows.Forms.ListView();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNewTotal)).BeginInit();
			this.SuspendLayout();
			// 
			// labelCurrentTotal
			// 
			this.labelCurrentTotal.AutoSize = true;
			this.labelCurrentTotal.Location = new System.Drawing.Point(12, 12);
			this.labelCurrentTotal.Name = "labelCurrentTotal";
			this.labelCurrentTotal.Text = "Current total flavor:";
			// 
			// labelNewTotal
			// 
			this.labelNewTotal.AutoSize = true;
			this.labelNewTotal.Location = new System.Drawing.Point(12, 40);
			this.labelNewTotal.Name = "labelNewTotal";
			this.labelNewTotal.Text = "New total flavor %";
			// 
			// numericUpDownNewTotal
			// 
			this.numericUpDownNewTotal.DecimalPlaces = 2;
			this.numericUpDownNewTotal.Location = new System.Drawing.Point(130, 38);
			this.numericUpDownNewTotal.Name = "numericUpDownNewTotal";
			this.numericUpDownNewTotal.Size = new System.Drawing.Size(70, 20);
			this.numericUpDownNewTotal.TabIndex = 1;
			this.numericUpDownNewTotal.ValueChanged += new System.EventHandler(this.numericUpDownNewTotal_ValueChanged);
			// 
			// listViewFlavors
			// 
			this.listViewFlavors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewFlavors.Columns.Add("Flavor", 180);
			this.listViewFlavors.Columns.Add("Current %", 70);
			this.listViewFlavors.Columns.Add("New %", 70);
			this.listViewFlavors.Columns.Add("New ml", 70);
			this.listViewFlavors.FullRowSelect = true;
			this.listViewFlavors.HideSelection = false;
			this.listViewFlavors.Location = new System.Drawing.Point(12, 70);
			this.listViewFlavors.Name = "listViewFlavors";
			this.listViewFlavors.Size = new System.Drawing.Size(410, 180);
			this.listViewFlavors.TabIndex = 2;
			this.listViewFlavors.View = System.Windows.Forms.View.Details;
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonSave.Location = new System.Drawing.Point(12, 262);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.TabIndex = 3;
			this.buttonSave.Text = "Save";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(100, 262);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Exit";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// AdjustTotalFlavorForm
			// 
			this.AcceptButton = this.buttonSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(434, 297);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.listViewFlavors);
			this.Controls.Add(this.numericUpDownNewTotal);
			this.Controls.Add(this.labelNewTotal);
			this.Controls.Add(this.labelCurrentTotal);
			this.MinimizeBox = false;
			this.Name = "AdjustTotalFlavorForm";
			this.SaveRestoreLocation = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Adjust total flavor percentage";
			this.Load += new System.EventHandler(this.AdjustTotalFlavorForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNewTotal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
