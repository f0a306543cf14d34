namespace EJuiceCalculator {
  partial class ReduceIncreaseInventory {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReduceIncreaseInventory));
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.radioButtonReduce = new System.Windows.Forms.RadioButton();
      this.radioButtonAdd = new System.Windows.Forms.RadioButton();
      this.buttonOk = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.checkedListBoxIng = new System.Windows.Forms.CheckedListBox();
      this.checkBoxAllIngredients = new System.Windows.Forms.CheckBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // pictureBox1
      // 
      this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pictureBox1.Image = global::EJuiceCalculator.Properties.Resources.JuiceJPG;
      this.pictureBox1.Location = new System.Drawing.Point(232, 12);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(66, 60);
      this.pictureBox1.TabIndex = 9;
      this.pictureBox1.TabStop = false;
      // 
      // radioButtonReduce
      // 
      this.radioButtonReduce.AutoSize = true;
      this.radioButtonReduce.Checked = true;
      this.radioButtonReduce.Location = new System.Drawing.Point(29, 29);
      this.radioButtonReduce.Name = "radioButtonReduce";
      this.radioButtonReduce.Size = new System.Drawing.Size(152, 17);
      this.radioButtonReduce.TabIndex = 0;
      this.radioButtonReduce.TabStop = true;
      this.radioButtonReduce.Text = "Reduce inventory amounts";
      this.radioButtonReduce.UseVisualStyleBackColor = true;
      // 
      // radioButtonAdd
      // 
      this.radioButtonAdd.AutoSize = true;
      this.radioButtonAdd.Location = new System.Drawing.Point(29, 55);
      this.radioButtonAdd.Name = "radioButtonAdd";
      this.radioButtonAdd.Size = new System.Drawing.Size(172, 17);
      this.radioButtonAdd.TabIndex = 1;
      this.radioButtonAdd.TabStop = true;
      this.radioButtonAdd.Text = "Add amounts back to inventory";
      this.radioButtonAdd.UseVisualStyleBackColor = true;
      // 
      // buttonOk
      // 
      this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOk.Location = new System.Drawing.Point(71, 318);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(75, 23);
      this.buttonOk.TabIndex = 4;
      this.buttonOk.Text = "Ok";
      this.buttonOk.UseVisualStyleBackColor = true;
      this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(164, 318);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 5;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // checkedListBoxIng
      // 
      this.checkedListBoxIng.CheckOnClick = true;
      this.checkedListBoxIng.Dock = System.Windows.Forms.DockStyle.Fill;
      this.checkedListBoxIng.Enabled = false;
      this.checkedListBoxIng.FormattingEnabled = true;
      this.checkedListBoxIng.HorizontalScrollbar = true;
      this.checkedListBoxIng.Location = new System.Drawing.Point(3, 16);
      this.checkedListBoxIng.Name = "checkedListBoxIng";
      this.checkedListBoxIng.Size = new System.Drawing.Size(248, 149);
      this.checkedListBoxIng.TabIndex = 16;
      // 
      // checkBoxAllIngredients
      // 
      this.checkBoxAllIngredients.AutoSize = true;
      this.checkBoxAllIngredients.Checked = true;
      this.checkBoxAllIngredients.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxAllIngredients.Location = new System.Drawing.Point(29, 103);
      this.checkBoxAllIngredients.Name = "checkBoxAllIngredients";
      this.checkBoxAllIngredients.Size = new System.Drawing.Size(183, 17);
      this.checkBoxAllIngredients.TabIndex = 2;
      this.checkBoxAllIngredients.Text = "Adjust inventory for all ingredients";
      this.checkBoxAllIngredients.UseVisualStyleBackColor = true;
      this.checkBoxAllIngredients.CheckedChanged += new System.EventHandler(this.checkBoxAllIngredients_CheckedChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.checkedListBoxIng);
      this.groupBox1.Location = new System.Drawing.Point(29, 126);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(254, 168);
      this.groupBox1.TabIndex = 3;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Ingredients";
      // 
      // ReduceIncreaseInventory
      // 
      this.AcceptButton = this.buttonOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(310, 369);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.checkBoxAllIngredients);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOk);
      this.Controls.Add(this.radioButtonAdd);
      this.Controls.Add(this.radioButtonReduce);
      this.Controls.Add(this.pictureBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ReduceIncreaseInventory";
      this.SaveRestoreLocation = true;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Reduce or Increase Inventory";
      this.Load += new System.EventHandler(this.ReduceIncreaseInventory_Load);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.RadioButton radioButtonReduce;
    private System.Windows.Forms.RadioButton radioButtonAdd;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.CheckedListBox checkedListBoxIng;
    private System.Windows.Forms.CheckBox checkBoxAllIngredients;
    private System.Windows.Forms.GroupBox groupBox1;
  }
}
