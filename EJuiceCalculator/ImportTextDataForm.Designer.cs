namespace EJuiceCalculator
{
    partial class ImportTextDataForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportTextDataForm));
            this.label1 = new System.Windows.Forms.Label();
            this.richTextBoxRecipe = new System.Windows.Forms.RichTextBox();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.checkBoxShoppingList = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Paste the text to import (from e-liquid-recipes.com)";
            // 
            // richTextBoxRecipe
            // 
            this.richTextBoxRecipe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxRecipe.Location = new System.Drawing.Point(12, 54);
            this.richTextBoxRecipe.Name = "richTextBoxRecipe";
            this.richTextBoxRecipe.Size = new System.Drawing.Size(698, 240);
            this.richTextBoxRecipe.TabIndex = 1;
            this.richTextBoxRecipe.Text = "";
            this.richTextBoxRecipe.TextChanged += new System.EventHandler(this.richTextBoxRecipe_TextChanged);
            // 
            // buttonImport
            // 
            this.buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonImport.Enabled = false;
            this.buttonImport.Location = new System.Drawing.Point(276, 319);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(75, 23);
            this.buttonImport.TabIndex = 2;
            this.buttonImport.Text = "&Import";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonExit.Location = new System.Drawing.Point(371, 319);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 3;
            this.buttonExit.Text = "&Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // checkBoxShoppingList
            // 
            this.checkBoxShoppingList.AutoSize = true;
            this.checkBoxShoppingList.Location = new System.Drawing.Point(291, 26);
            this.checkBoxShoppingList.Name = "checkBoxShoppingList";
            this.checkBoxShoppingList.Size = new System.Drawing.Size(215, 17);
            this.checkBoxShoppingList.TabIndex = 4;
            this.checkBoxShoppingList.Text = "Add imported ingredients to shopping list";
            this.checkBoxShoppingList.UseVisualStyleBackColor = true;
            // 
            // ImportTextDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 377);
            this.Controls.Add(this.checkBoxShoppingList);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.richTextBoxRecipe);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportTextDataForm";
            this.SaveRestoreLocation = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import recipe from text";
            this.Load += new System.EventHandler(this.ImportTextDataForm_Load);
            this.SizeChanged += new System.EventHandler(this.ImportTextDataForm_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox richTextBoxRecipe;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.CheckBox checkBoxShoppingList;
    }
}
