namespace SimpleCalculators
{
    partial class SimpleCalcMixMultipleItems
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleCalcMixMultipleItems));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownVolume = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownNic = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownPG = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownVG = new System.Windows.Forms.NumericUpDown();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderVolume = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderNic = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPG = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderVG = new System.Windows.Forms.ColumnHeader();
            this.listViewLiquids = new System.Windows.Forms.ListView();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownTotalVolume = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownTotalNic = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownTotalPG = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDownTotalVG = new System.Windows.Forms.NumericUpDown();
            this.buttonExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalNic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalPG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalVG)).BeginInit();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(476, 42);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "This calculator will calculate the nicotine and PG/VG levels of a liquid obtained by mixing several liquids. Enter each liquid and add it to the list.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Name";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(145, 64);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(256, 20);
            this.textBoxName.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Volume (ml)";
            // 
            // numericUpDownVolume
            // 
            this.numericUpDownVolume.DecimalPlaces = 2;
            this.numericUpDownVolume.Location = new System.Drawing.Point(145, 93);
            this.numericUpDownVolume.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownVolume.Name = "numericUpDownVolume";
            this.numericUpDownVolume.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownVolume.TabIndex = 4;
            this.numericUpDownVolume.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Nicotine level (mg)";
            // 
            // numericUpDownNic
            // 
            this.numericUpDownNic.DecimalPlaces = 2;
            this.numericUpDownNic.Location = new System.Drawing.Point(145, 119);
            this.numericUpDownNic.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownNic.Name = "numericUpDownNic";
            this.numericUpDownNic.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownNic.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 147);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "PG percentage";
            // 
            // numericUpDownPG
            // 
            this.numericUpDownPG.DecimalPlaces = 2;
            this.numericUpDownPG.Location = new System.Drawing.Point(145, 145);
            this.numericUpDownPG.Name = "numericUpDownPG";
            this.numericUpDownPG.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownPG.TabIndex = 8;
            this.numericUpDownPG.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(236, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "VG percentage";
            // 
            // numericUpDownVG
            // 
            this.numericUpDownVG.DecimalPlaces = 2;
            this.numericUpDownVG.Location = new System.Drawing.Point(321, 145);
            this.numericUpDownVG.Name = "numericUpDownVG";
            this.numericUpDownVG.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownVG.TabIndex = 10;
            this.numericUpDownVG.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(413, 142);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 11;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Name";
            this.columnHeaderName.Width = 150;
            // 
            // columnHeaderVolume
            // 
            this.columnHeaderVolume.Text = "Volume (ml)";
            this.columnHeaderVolume.Width = 80;
            // 
            // columnHeaderNic
            // 
            this.columnHeaderNic.Text = "Nicotine (mg)";
            this.columnHeaderNic.Width = 85;
            // 
            // columnHeaderPG
            // 
            this.columnHeaderPG.Text = "PG %";
            this.columnHeaderPG.Width = 60;
            // 
            // columnHeaderVG
            // 
            this.columnHeaderVG.Text = "VG %";
            this.columnHeaderVG.Width = 60;
            // 
            // listViewLiquids
            // 
            this.listViewLiquids.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderVolume,
            this.columnHeaderNic,
            this.columnHeaderPG,
            this.columnHeaderVG});
            this.listViewLiquids.FullRowSelect = true;
            this.listViewLiquids.HideSelection = false;
            this.listViewLiquids.Location = new System.Drawing.Point(12, 177);
            this.listViewLiquids.MultiSelect = false;
            this.listViewLiquids.Name = "listViewLiquids";
            this.listViewLiquids.Size = new System.Drawing.Size(476, 120);
            this.listViewLiquids.TabIndex = 12;
            this.listViewLiquids.UseCompatibleStateImageBehavior = false;
            this.listViewLiquids.View = System.Windows.Forms.View.Details;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(413, 303);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 13;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 344);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Total volume (ml)";
            // 
            // numericUpDownTotalVolume
            // 
            this.numericUpDownTotalVolume.DecimalPlaces = 2;
            this.numericUpDownTotalVolume.Enabled = false;
            this.numericUpDownTotalVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownTotalVolume.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownTotalVolume.Location = new System.Drawing.Point(145, 342);
            this.numericUpDownTotalVolume.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numericUpDownTotalVolume.Name = "numericUpDownTotalVolume";
            this.numericUpDownTotalVolume.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownTotalVolume.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 370);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Nicotine level (mg)";
            // 
            // numericUpDownTotalNic
            // 
            this.numericUpDownTotalNic.DecimalPlaces = 3;
            this.numericUpDownTotalNic.Enabled = false;
            this.numericUpDownTotalNic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownTotalNic.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownTotalNic.Location = new System.Drawing.Point(145, 368);
            this.numericUpDownTotalNic.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numericUpDownTotalNic.Name = "numericUpDownTotalNic";
            this.numericUpDownTotalNic.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownTotalNic.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 396);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "PG percentage";
            // 
            // numericUpDownTotalPG
            // 
            this.numericUpDownTotalPG.DecimalPlaces = 3;
            this.numericUpDownTotalPG.Enabled = false;
            this.numericUpDownTotalPG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownTotalPG.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownTotalPG.Location = new System.Drawing.Point(145, 394);
            this.numericUpDownTotalPG.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numericUpDownTotalPG.Name = "numericUpDownTotalPG";
            this.numericUpDownTotalPG.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownTotalPG.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(236, 396);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(76, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "VG percentage";
            // 
            // numericUpDownTotalVG
            // 
            this.numericUpDownTotalVG.DecimalPlaces = 3;
            this.numericUpDownTotalVG.Enabled = false;
            this.numericUpDownTotalVG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownTotalVG.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownTotalVG.Location = new System.Drawing.Point(321, 394);
            this.numericUpDownTotalVG.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numericUpDownTotalVG.Name = "numericUpDownTotalVG";
            this.numericUpDownTotalVG.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownTotalVG.TabIndex = 21;
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(212, 433);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 22;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // SimpleCalcMixMultipleItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 474);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.numericUpDownTotalVG);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.numericUpDownTotalPG);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numericUpDownTotalNic);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numericUpDownTotalVolume);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.listViewLiquids);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.numericUpDownVG);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownPG);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownNic);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownVolume);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleCalcMixMultipleItems";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nicotine and PG/VG levels after mixing several liquids";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalNic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalPG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalVG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownVolume;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownNic;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownPG;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownVG;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderVolume;
        private System.Windows.Forms.ColumnHeader columnHeaderNic;
        private System.Windows.Forms.ColumnHeader columnHeaderPG;
        private System.Windows.Forms.ColumnHeader columnHeaderVG;
        private System.Windows.Forms.ListView listViewLiquids;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDownTotalVolume;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDownTotalNic;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDownTotalPG;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDownTotalVG;
        private System.Windows.Forms.Button buttonExit;
    }
}
