/*
 * Dialog that works out a nicotine dilution and saves it as a new ingredient. The drop-down holds
 * only nicotine-type ingredients; every change of selection, amount, target, VG share or name runs
 * UpdateResults, which checks the input, shows the PG and VG to add and enables Save only when the
 * input is usable. Save runs the same checks again, rejects a name already used with the same
 * manufacturer, then builds the new ingredient from a clone of the source, lowers the source's
 * stock and adds the result through JuiceData.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
	/// <summary>
	/// Dilutes an amount of a nicotine ingredient with PG/VG down to a weaker strength and saves
	/// the result as a new nicotine ingredient. 10 ml of 100 mg/ml taken to 20 mg/ml needs 40 ml
	/// of PG/VG and gives 50 ml. The new ingredient's PG/VG comes from the nicotine's own PG/VG
	/// and the diluent's; its stock is the amount made, taken from the stock of the nicotine used.
	/// </summary>
	public class DiluteNicForm : MyFormClass
	{
		/// <summary>
		/// Supplies the nicotine list and receives the new ingredient.
		/// </summary>
		private JuiceData OurJuiceData;

		/// <summary>
		/// The ingredient saved, null until Save.
		/// </summary>
		public Ingredient NewIngredient;

		public DiluteNicForm(JuiceData juiceData)
		{
			OurJuiceData = juiceData;
			InitializeComponent();

			// Selecting index 0 fires SelectedIndexChanged, which InitializeComponent has already
			// wired, so the labels are filled before the window shows.
			foreach (Ingredient theIngredient in OurJuiceData.AllAvailableIngredients.Where(theIng => theIng.IngredientType == Ingredient.IngredientTypeValues.Nicotine))
				comboBoxNicotine.Items.Add(theIngredient);
			if (comboBoxNicotine.Items.Count > 0)
				comboBoxNicotine.SelectedIndex = 0;
		}

		/// <summary>
		/// Null when nothing is selected, as with an empty list.
		/// </summary>
		private Ingredient SelectedNicotine
		{
			get { return (comboBoxNicotine.SelectedItem as Ingredient); }
		}

		/// <summary>
		/// ml of PG/VG to add: the nicotine's mg stay the same in a larger volume. Called only once
		/// UpdateResults has found a nicotine and a target strength between 0 and its own.
		/// </summary>
		private decimal DiluentAmount()
		{
			// 30 ml of 48 mg/ml taken to 12 mg/ml: 30 * 48 / 12 = 120 ml in all, so 90 ml to add.
			// A target of 0 would divide by zero, which the guard in UpdateResults rules out.
			return (numericUpDownAmount.Value * SelectedNicotine.DefaultMGNicotineLevel / numericUpDownTargetStrength.Value - numericUpDownAmount.Value);
		}

		private void UpdateResults()
		{
			Ingredient theNicotine = SelectedNicotine;
			if (theNicotine == null)
			{
				labelStrength.Text = "";
				labelResult.Text = "";
				buttonSave.Enabled = false;
				return;
			}

			labelStrength.Text = "Strength: " + theNicotine.DefaultMGNicotineLevel.ToString("###0.##") + " mg/ml, PG " + (theNicotine.DefaultPGPercentage * 100).ToString("##0") +
				"% / VG " + (theNicotine.DefaultVGPercentage * 100).ToString("##0") + "%";

			// 0 would divide by zero in DiluentAmount, and a target at or above the source
			// strength would need no diluent or a negative amount.
			if (numericUpDownTargetStrength.Value == 0 || numericUpDownTargetStrength.Value >= theNicotine.DefaultMGNicotineLevel)
			{
				labelResult.Text = "The new strength must be above 0 and below " + theNicotine.DefaultMGNicotineLevel.ToString("###0.##") + " mg/ml.";
				buttonSave.Enabled = false;
				return;
			}

			decimal diluent = DiluentAmount();
			// VG share of the diluent as a fraction: 70 gives 0.70, so 90 ml of diluent is 27 ml
			// PG and 63 ml VG.
			decimal diluentVG = numericUpDownDiluentVG.Value / 100;
			labelResult.Text = "Add " + (diluent * (1 - diluentVG)).ToString("###0.00") + " ml PG and " + (diluent * diluentVG).ToString("###0.00") + " ml VG (" +
				diluent.ToString("###0.00") + " ml) to make " + (numericUpDownAmount.Value + diluent).ToString("###0.00") + " ml at " +
				numericUpDownTargetStrength.Value.ToString("###0.##") + " mg/ml.";
			// The amounts are shown even while Save stays off for a zero amount or a blank name.
			buttonSave.Enabled = numericUpDownAmount.Value > 0 && textBoxNewName.Text.Trim() != "";
		}

		private void comboBoxNicotine_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A target not below the newly chosen strength is reset to 0, which shows the range
			// message; setting Value also fires Values_Changed, so UpdateResults runs twice.
			if (SelectedNicotine != null && numericUpDownTargetStrength.Value >= SelectedNicotine.DefaultMGNicotineLevel)
				numericUpDownTargetStrength.Value = 0;
			UpdateResults();
		}

		private void Values_Changed(object sender, EventArgs e)
		{
			UpdateResults();
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			// The save hot key calls this handler even while the button is disabled, so the checks
			// are run here again.
			UpdateResults();
			if (!buttonSave.Enabled)
				return;

			Ingredient theNicotine = SelectedNicotine;
			string newName = textBoxNewName.Text.Trim();
			// A clash needs both the same name, ignoring case and the stored name's outer spaces,
			// and a ManEntry equal by ==; the same name under another manufacturer is allowed.
			if (OurJuiceData.AllAvailableIngredients.Any(theIng => theIng.Name.Trim().ToUpper() == newName.ToUpper() && theIng.ManEntry == theNicotine.ManEntry))
			{
				MessageBox.Show("Ingredient with this name already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			decimal amount = numericUpDownAmount.Value;
			decimal diluent = DiluentAmount();
			decimal total = amount + diluent;
			decimal diluentVG = numericUpDownDiluentVG.Value / 100;

			// The clone carries over the source's other settings, and only those set below change.
			Ingredient newNicotine = theNicotine.CloneEntry();
			newNicotine.Name = newName;
			newNicotine.DefaultMGNicotineLevel = numericUpDownTargetStrength.Value;
			// PG and VG are volume-weighted: 10 ml at 100% PG with 40 ml of diluent at 50% VG
			// gives PG (10 + 20) / 50 = 0.6 and VG 20 / 50 = 0.4.
			newNicotine.DefaultPGPercentage = (amount * theNicotine.DefaultPGPercentage + diluent * (1 - diluentVG)) / total;
			newNicotine.DefaultVGPercentage = (amount * theNicotine.DefaultVGPercentage + diluent * diluentVG) / total;
			// The cost of the nicotine used is spread over the amount made.
			newNicotine.UpdateCost(theNicotine.CostPerML * amount, total, Ingredient.CostTypes.MLs);
			// The new stock is all that was made, amount plus diluent.
			newNicotine.AmountInInventory = total;
			// The source loses only the nicotine used, not the diluent.
			theNicotine.ReduceInventory(amount);

			OurJuiceData.AddNewIngredient(newNicotine);
			NewIngredient = newNicotine;

			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonExit_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void DiluteNicForm_Load(object sender, EventArgs e)
		{
			// The window's hot keys run the same handlers as its buttons.
			HotKeyFunctionEntry[] theEntries =
			{
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.DiluteSave, buttonSave_Click),
				new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.DiluteExit, buttonExit_Click)
			};
			new HotKeyMonitor(this, DefaultOptions.CurrentOptions, HotKeyDefinitions.WindowTypes.DiluteNicWindow, theEntries);
		}

		#region InitializeComponent
		private System.ComponentModel.IContainer components = null;
		private Label labelNicotine;
		private ComboBox comboBoxNicotine;
		private Label labelStrength;
		private Label labelAmount;
		private NumericUpDown numericUpDownAmount;
		private Label labelTargetStrength;
		private NumericUpDown numericUpDownTargetStrength;
		private Label labelDiluentVG;
		private NumericUpDown numericUpDownDiluentVG;
		private Label labelNewName;
		private TextBox textBoxNewName;
		private Label labelResult;
		private Button buttonSave;
		private Button buttonExit;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The target strength is left at its default 0, so the range message shows until a target
		/// is entered; the amount starts at 10 ml.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelNicotine = new System.Windows.Forms.Label();
			this.comboBoxNicotine = new System.Windows.Forms.ComboBox();
			this.labelStrength = new System.Windows.Forms.Label();
			this.labelAmount = new System.Windows.Forms.Label();
			this.numericUpDownAmount = new System.Windows.Forms.NumericUpDown();
			this.labelTargetStrength = new System.Windows.Forms.Label();
			this.numericUpDownTargetStrength = new System.Windows.Forms.NumericUpDown();
			this.labelDiluentVG = new System.Windows.Forms.Label();
			this.numericUpDownDiluentVG = new System.Windows.Forms.NumericUpDown();
			this.labelNewName = new System.Windows.Forms.Label();
			this.textBoxNewName = new System.Windows.Forms.TextBox();
			this.labelResult = new System.Windows.Forms.Label();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonExit = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetStrength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDiluentVG)).BeginInit();
			this.SuspendLayout();
			// 
			// labelNicotine
			// 
			this.labelNicotine.AutoSize = true;
			this.labelNicotine.Location = new System.Drawing.Point(12, 15);
			this.labelNicotine.Name = "labelNicotine";
			this.labelNicotine.Text = "Nicotine to dilute";
			// 
			// comboBoxNicotine
			// 
			this.comboBoxNicotine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxNicotine.Location = new System.Drawing.Point(150, 12);
			this.comboBoxNicotine.Name = "comboBoxNicotine";
			this.comboBoxNicotine.Size = new System.Drawing.Size(230, 21);
			this.comboBoxNicotine.TabIndex = 1;
			this.comboBoxNicotine.SelectedIndexChanged += new System.EventHandler(this.comboBoxNicotine_SelectedIndexChanged);
			// 
			// labelStrength
			// 
			this.labelStrength.AutoSize = true;
			this.labelStrength.Location = new System.Drawing.Point(150, 38);
			this.labelStrength.Name = "labelStrength";
			this.labelStrength.Text = "";
			// 
			// labelAmount
			// 
			this.labelAmount.AutoSize = true;
			this.labelAmount.Location = new System.Drawing.Point(12, 63);
			this.labelAmount.Name = "labelAmount";
			this.labelAmount.Text = "ml of nicotine to dilute";
			// 
			// numericUpDownAmount
			// 
			this.numericUpDownAmount.DecimalPlaces = 2;
			this.numericUpDownAmount.Location = new System.Drawing.Point(150, 61);
			this.numericUpDownAmount.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.numericUpDownAmount.Name = "numericUpDownAmount";
			this.numericUpDownAmount.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownAmount.TabIndex = 2;
			this.numericUpDownAmount.Value = new decimal(new int[] { 10, 0, 0, 0 });
			this.numericUpDownAmount.ValueChanged += new System.EventHandler(this.Values_Changed);
			// 
			// labelTargetStrength
			// 
			this.labelTargetStrength.AutoSize = true;
			this.labelTargetStrength.Location = new System.Drawing.Point(12, 89);
			this.labelTargetStrength.Name = "labelTargetStrength";
			this.labelTargetStrength.Text = "New strength (mg/ml)";
			// 
			// numericUpDownTargetStrength
			// 
			this.numericUpDownTargetStrength.DecimalPlaces = 2;
			this.numericUpDownTargetStrength.Location = new System.Drawing.Point(150, 87);
			this.numericUpDownTargetStrength.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.numericUpDownTargetStrength.Name = "numericUpDownTargetStrength";
			this.numericUpDownTargetStrength.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownTargetStrength.TabIndex = 3;
			this.numericUpDownTargetStrength.ValueChanged += new System.EventHandler(this.Values_Changed);
			// 
			// labelDiluentVG
			// 
			this.labelDiluentVG.AutoSize = true;
			this.labelDiluentVG.Location = new System.Drawing.Point(12, 115);
			this.labelDiluentVG.Name = "labelDiluentVG";
			this.labelDiluentVG.Text = "Dilute with VG % (rest PG)";
			// 
			// numericUpDownDiluentVG
			// 
			this.numericUpDownDiluentVG.Location = new System.Drawing.Point(150, 113);
			this.numericUpDownDiluentVG.Name = "numericUpDownDiluentVG";
			this.numericUpDownDiluentVG.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownDiluentVG.TabIndex = 4;
			this.numericUpDownDiluentVG.ValueChanged += new System.EventHandler(this.Values_Changed);
			// 
			// labelNewName
			// 
			this.labelNewName.AutoSize = true;
			this.labelNewName.Location = new System.Drawing.Point(12, 141);
			this.labelNewName.Name = "labelNewName";
			this.labelNewName.Text = "New ingredient name";
			// 
			// textBoxNewName
			// 
			this.textBoxNewName.Location = new System.Drawing.Point(150, 139);
			this.textBoxNewName.Name = "textBoxNewName";
			this.textBoxNewName.Size = new System.Drawing.Size(230, 20);
			this.textBoxNewName.TabIndex = 5;
			this.textBoxNewName.TextChanged += new System.EventHandler(this.Values_Changed);
			// 
			// labelResult
			// 
			this.labelResult.Location = new System.Drawing.Point(12, 170);
			this.labelResult.Name = "labelResult";
			this.labelResult.Size = new System.Drawing.Size(368, 40);
			this.labelResult.Text = "";
			// 
			// buttonSave
			// 
			this.buttonSave.Enabled = false;
			this.buttonSave.Location = new System.Drawing.Point(12, 218);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.TabIndex = 6;
			this.buttonSave.Text = "Save";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonExit
			// 
			this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonExit.Location = new System.Drawing.Point(100, 218);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			this.buttonExit.TabIndex = 7;
			this.buttonExit.Text = "Exit";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// DiluteNicForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonExit;
			this.ClientSize = new System.Drawing.Size(392, 253);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.labelResult);
			this.Controls.Add(this.textBoxNewName);
			this.Controls.Add(this.labelNewName);
			this.Controls.Add(this.numericUpDownDiluentVG);
			this.Controls.Add(this.labelDiluentVG);
			this.Controls.Add(this.numericUpDownTargetStrength);
			this.Controls.Add(this.labelTargetStrength);
			this.Controls.Add(this.numericUpDownAmount);
			this.Controls.Add(this.labelAmount);
			this.Controls.Add(this.labelStrength);
			this.Controls.Add(this.comboBoxNicotine);
			this.Controls.Add(this.labelNicotine);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DiluteNicForm";
			this.SaveRestoreLocation = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dilute nicotine";
			this.Load += new System.EventHandler(this.DiluteNicForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetStrength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDiluentVG)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
