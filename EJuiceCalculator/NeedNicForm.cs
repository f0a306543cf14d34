/*
 * Works out a nicotine budget from three inputs: a vaping rate, the juice strength and the
 * nicotine base strength, which give a daily volume of base. From that volume the form shows how
 * long a stock lasts and how much base a chosen period needs. The constructor, the Calculate
 * button and the change events of every input control all run CalculateValues. Its three steps
 * pass results through the per-day fields, so CalculateConsumptionRate must run before the other
 * two.
 */
namespace EJuiceCalculator
{
    using EJuiceCalculator.Properties;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class NeedNicForm : MyFormClass
    {
        private Button buttonCalculate;
        private Button buttonClose;
        private ComboBox comboBoxInv;
        private ComboBox comboBoxLast;
        private ComboBox comboBoxRate;
        private System.ComponentModel.IContainer components;
        private CustomNumericUpDown customNumericUpDownInv;
        private CustomNumericUpDown customNumericUpDownMG;
        private CustomNumericUpDown customNumericUpDownNicLvl;
        private CustomNumericUpDown customNumericUpDownRate;
        private CustomNumericUpDown customNumericUpDownToLast;
        private double JuiceConsumptionPerDay;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label labelDays;
        private Label labelLiters;
        private Label labelMLs;
        private Label labelMonths;
        private Label labelYears;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        /// <summary>
        /// Milligrams of nicotine used per day: the juice volume per day times the juice strength.
        /// </summary>
        private double MGConsumptionsPerDay;
        /// <summary>
        /// Millilitres of nicotine base used per day. It is set to 0 when the base strength is 0,
        /// and CalculateHowLong treats 0 as "Forever".
        /// </summary>
        private double NicMLConsumptionsPerDay;
        private PictureBox pictureBox1;

        public NeedNicForm()
        {
            this.InitializeComponent();
            // Selects "Week", "Liters" and "Years". Each change fires SelectedIndexChanged and
            // recalculates, so the labels are blanked and refilled afterwards.
            this.comboBoxRate.SelectedIndex = 1;
            this.comboBoxInv.SelectedIndex = 1;
            this.comboBoxLast.SelectedIndex = 2;
            this.labelDays.Text = "";
            this.labelYears.Text = "";
            this.labelMonths.Text = "";
            this.labelLiters.Text = "";
            this.labelMLs.Text = "";
            this.CalculateValues(null, null);
        }

        private void buttonCalculate_Click(object sender, EventArgs e)
        {
            this.CalculateValues(null, null);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CalculateConsumptionRate()
        {
            decimal num = this.customNumericUpDownRate.Value;
            if (this.comboBoxRate.SelectedIndex == 1)
            {
                // The "Week" choice turns a weekly volume into a daily one: 14 ml per week becomes
                // 2 ml per day, which at 6 mg juice is 12 mg per day.
                num /= 7M;
            }
            this.MGConsumptionsPerDay = (double)(num * this.customNumericUpDownMG.Value);
            // The guard prevents a division by zero. With base at 100 mg/ml, 12 mg per day gives
            // 0.12 ml per day.
            if (this.customNumericUpDownNicLvl.Value > 0M)
            {
                this.NicMLConsumptionsPerDay = this.MGConsumptionsPerDay / ((double)this.customNumericUpDownNicLvl.Value);
            }
            else
            {
                this.NicMLConsumptionsPerDay = 0.0;
            }
        }

        private void CalculateHowLong()
        {
            if (this.NicMLConsumptionsPerDay == 0.0)
            {
                this.labelYears.Text = "Forever, mg of nic per day = 0";
                this.labelMonths.Text = "Forever, mg of nic per day = 0";
                this.labelDays.Text = "Forever, mg of nic per day = 0";
            }
            else
            {
                double num = (double)this.customNumericUpDownInv.Value;
                if (this.comboBoxInv.SelectedIndex == 1)
                {
                    // The "Liters" choice converts the stock to millilitres so it matches the
                    // per-day unit.
                    num *= 1000.0;
                }
                double num2 = num / this.NicMLConsumptionsPerDay;
                // Uses the average Gregorian month (365.2425 / 12) and year. For example, 100 ml
                // at 0.12 ml per day lasts 833.33 days, which is 27.38 months or 2.28 years.
                double num3 = num2 / 30.436875;
                double num4 = num2 / 365.2425;
                this.labelDays.Text = num2.ToString("#,##0.00");
                this.labelMonths.Text = num3.ToString("#,##0.00");
                this.labelYears.Text = num4.ToString("#,##0.00");
            }
        }

        private void CalculateNeeded()
        {
            double num = (double)this.customNumericUpDownToLast.Value;
            // Index 2 is years and 1 is months; for days the value is used unchanged.
            if (this.comboBoxLast.SelectedIndex == 2)
            {
                num *= 365.2425;
            }
            else if (this.comboBoxLast.SelectedIndex == 1)
            {
                num *= 30.436875;
            }
            // One year at 0.12 ml per day needs 43.83 ml, shown as 0.04 liters. A zero rate gives
            // 0.00.
            double d = num * this.NicMLConsumptionsPerDay;
            double num4 = d / 1000.0;
            this.labelMLs.Text = d.ToString("#,##0.00");
            this.labelLiters.Text = num4.ToString("#,##0.00");
        }

        private void CalculateValues(object sender, EventArgs e)
        {
            this.CalculateConsumptionRate();
            this.CalculateHowLong();
            this.CalculateNeeded();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Every numeric and combo input has its change event wired to
        /// CalculateValues, and the rate box also recalculates on KeyUp.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(NeedNicForm));
            this.groupBox1 = new GroupBox();
            this.customNumericUpDownNicLvl = new CustomNumericUpDown();
            this.label4 = new Label();
            this.customNumericUpDownMG = new CustomNumericUpDown();
            this.label3 = new Label();
            this.comboBoxRate = new ComboBox();
            this.label2 = new Label();
            this.customNumericUpDownRate = new CustomNumericUpDown();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.labelDays = new Label();
            this.label8 = new Label();
            this.labelMonths = new Label();
            this.label7 = new Label();
            this.labelYears = new Label();
            this.label6 = new Label();
            this.comboBoxInv = new ComboBox();
            this.customNumericUpDownInv = new CustomNumericUpDown();
            this.label5 = new Label();
            this.groupBox4 = new GroupBox();
            this.groupBox5 = new GroupBox();
            this.labelLiters = new Label();
            this.label10 = new Label();
            this.labelMLs = new Label();
            this.label11 = new Label();
            this.comboBoxLast = new ComboBox();
            this.customNumericUpDownToLast = new CustomNumericUpDown();
            this.label9 = new Label();
            this.buttonClose = new Button();
            this.pictureBox1 = new PictureBox();
            this.buttonCalculate = new Button();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.customNumericUpDownNicLvl).BeginInit();
            ((ISupportInitialize)this.customNumericUpDownMG).BeginInit();
            ((ISupportInitialize)this.customNumericUpDownRate).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)this.customNumericUpDownInv).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((ISupportInitialize)this.customNumericUpDownToLast).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.customNumericUpDownNicLvl);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.customNumericUpDownMG);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBoxRate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.customNumericUpDownRate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(0x13a, 0x79);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "My rate of consumption";
            this.customNumericUpDownNicLvl.Location = new System.Drawing.Point(0x71, 0x54);
            int[] bits = new int[4];
            bits[0] = 0x3e8;
            this.customNumericUpDownNicLvl.Maximum = new decimal(bits);
            this.customNumericUpDownNicLvl.Name = "customNumericUpDownNicLvl";
            this.customNumericUpDownNicLvl.Size = new System.Drawing.Size(0x3e, 20);
            this.customNumericUpDownNicLvl.TabIndex = 7;
            int[] numArray2 = new int[4];
            numArray2[0] = 1;
            this.customNumericUpDownNicLvl.Value = new decimal(numArray2);
            this.customNumericUpDownNicLvl.ValueChanged += new EventHandler(this.CalculateValues);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 0x56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x65, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "MG level of nicotine";
            this.customNumericUpDownMG.Location = new System.Drawing.Point(0x71, 0x3a);
            this.customNumericUpDownMG.Name = "customNumericUpDownMG";
            this.customNumericUpDownMG.Size = new System.Drawing.Size(0x3e, 20);
            this.customNumericUpDownMG.TabIndex = 5;
            int[] numArray3 = new int[4];
            numArray3[0] = 1;
            this.customNumericUpDownMG.Value = new decimal(numArray3);
            this.customNumericUpDownMG.ValueChanged += new EventHandler(this.CalculateValues);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x56, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "MG level of juice";
            this.comboBoxRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRate.FormattingEnabled = true;
            this.comboBoxRate.Items.AddRange(new object[] { "Day", "Week" });
            this.comboBoxRate.Location = new System.Drawing.Point(0xda, 0x1f);
            this.comboBoxRate.Name = "comboBoxRate";
            this.comboBoxRate.Size = new System.Drawing.Size(0x4b, 0x15);
            this.comboBoxRate.TabIndex = 3;
            this.comboBoxRate.SelectedIndexChanged += new EventHandler(this.CalculateValues);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(190, 0x22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x16, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "per";
            this.customNumericUpDownRate.Location = new System.Drawing.Point(0x71, 0x20);
            int[] numArray4 = new int[4];
            numArray4[0] = 0x2710;
            this.customNumericUpDownRate.Maximum = new decimal(numArray4);
            this.customNumericUpDownRate.Name = "customNumericUpDownRate";
            this.customNumericUpDownRate.Size = new System.Drawing.Size(0x3e, 20);
            this.customNumericUpDownRate.TabIndex = 1;
            int[] numArray5 = new int[4];
            numArray5[0] = 1;
            this.customNumericUpDownRate.Value = new decimal(numArray5);
            this.customNumericUpDownRate.ValueChanged += new EventHandler(this.CalculateValues);
            this.customNumericUpDownRate.KeyUp += new KeyEventHandler(this.CalculateValues);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 0x22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x61, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "MLs of juice vaped";
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.comboBoxInv);
            this.groupBox2.Controls.Add(this.customNumericUpDownInv);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(12, 0x95);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(0x170, 0xca);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "How long will it last";
            this.groupBox3.Controls.Add(this.labelDays);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.labelMonths);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.labelYears);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Location = new System.Drawing.Point(9, 0x4c);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(0xf5, 0x72);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "It will last";
            this.labelDays.AutoSize = true;
            this.labelDays.Location = new System.Drawing.Point(0x42, 0x54);
            this.labelDays.Name = "labelDays";
            this.labelDays.Size = new System.Drawing.Size(0x1f, 13);
            this.labelDays.TabIndex = 7;
            this.labelDays.Text = "Days";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(0x10, 0x54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0x1f, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Days";
            this.labelMonths.AutoSize = true;
            this.labelMonths.Location = new System.Drawing.Point(0x42, 0x39);
            this.labelMonths.Name = "labelMonths";
            this.labelMonths.Size = new System.Drawing.Size(0x2a, 13);
            this.labelMonths.TabIndex = 5;
            this.labelMonths.Text = "Months";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(0x10, 0x39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0x2a, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Months";
            this.labelYears.AutoSize = true;
            this.labelYears.Location = new System.Drawing.Point(0x42, 0x1f);
            this.labelYears.Name = "labelYears";
            this.labelYears.Size = new System.Drawing.Size(0x94, 13);
            this.labelYears.TabIndex = 3;
            this.labelYears.Text = "Forever, mg of nic per day = 0";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(0x10, 0x1f);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0x22, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Years";
            this.comboBoxInv.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxInv.FormattingEnabled = true;
            this.comboBoxInv.Items.AddRange(new object[] { "MLs", "Liters" });
            this.comboBoxInv.Location = new System.Drawing.Point(260, 0x20);
            this.comboBoxInv.Name = "comboBoxInv";
            this.comboBoxInv.Size = new System.Drawing.Size(0x54, 0x15);
            this.comboBoxInv.TabIndex = 9;
            this.comboBoxInv.SelectedIndexChanged += new EventHandler(this.CalculateValues);
            this.customNumericUpDownInv.DecimalPlaces = 1;
            this.customNumericUpDownInv.Location = new System.Drawing.Point(0xae, 0x21);
            int[] numArray6 = new int[4];
            numArray6[0] = 0x186a0;
            this.customNumericUpDownInv.Maximum = new decimal(numArray6);
            this.customNumericUpDownInv.Name = "customNumericUpDownInv";
            this.customNumericUpDownInv.Size = new System.Drawing.Size(80, 20);
            this.customNumericUpDownInv.TabIndex = 8;
            this.customNumericUpDownInv.ValueChanged += new EventHandler(this.CalculateValues);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 0x23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0xa2, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Nicotine available or to purchase";
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.comboBoxLast);
            this.groupBox4.Controls.Add(this.customNumericUpDownToLast);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Location = new System.Drawing.Point(0x18d, 0x95);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(0xea, 0xca);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "How much do I need";
            this.groupBox5.Controls.Add(this.labelLiters);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.labelMLs);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Location = new System.Drawing.Point(9, 0x4c);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(0xae, 100);
            this.groupBox5.TabIndex = 11;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Amount needed";
            this.labelLiters.AutoSize = true;
            this.labelLiters.Location = new System.Drawing.Point(0x42, 0x39);
            this.labelLiters.Name = "labelLiters";
            this.labelLiters.Size = new System.Drawing.Size(0x20, 13);
            this.labelLiters.TabIndex = 7;
            this.labelLiters.Text = "Liters";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(0x10, 0x39);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0x20, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Liters";
            this.labelMLs.AutoSize = true;
            this.labelMLs.Location = new System.Drawing.Point(0x42, 0x1f);
            this.labelMLs.Name = "labelMLs";
            this.labelMLs.Size = new System.Drawing.Size(0x16, 13);
            this.labelMLs.TabIndex = 5;
            this.labelMLs.Text = "mls";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(0x10, 0x1f);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(0x1b, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "MLs";
            this.comboBoxLast.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxLast.FormattingEnabled = true;
            this.comboBoxLast.Items.AddRange(new object[] { "Days", "Months", "Years" });
            this.comboBoxLast.Location = new System.Drawing.Point(130, 0x20);
            this.comboBoxLast.Name = "comboBoxLast";
            this.comboBoxLast.Size = new System.Drawing.Size(0x54, 0x15);
            this.comboBoxLast.TabIndex = 10;
            this.comboBoxLast.SelectedIndexChanged += new EventHandler(this.CalculateValues);
            this.customNumericUpDownToLast.DecimalPlaces = 1;
            this.customNumericUpDownToLast.Location = new System.Drawing.Point(0x33, 0x21);
            int[] numArray7 = new int[4];
            numArray7[0] = 0x186a0;
            this.customNumericUpDownToLast.Maximum = new decimal(numArray7);
            this.customNumericUpDownToLast.Name = "customNumericUpDownToLast";
            this.customNumericUpDownToLast.Size = new System.Drawing.Size(0x49, 20);
            this.customNumericUpDownToLast.TabIndex = 9;
            this.customNumericUpDownToLast.ValueChanged += new EventHandler(this.CalculateValues);
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 0x23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0x27, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "To last";
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(0x14f, 0x17e);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(0x4b, 0x19);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox1.Image = Resources.JuiceJPG;
            this.pictureBox1.Location = new System.Drawing.Point(0x235, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(0x42, 60);
            this.pictureBox1.TabIndex = 0x16;
            this.pictureBox1.TabStop = false;
            this.buttonCalculate.Location = new System.Drawing.Point(240, 0x17e);
            this.buttonCalculate.Name = "buttonCalculate";
            this.buttonCalculate.Size = new System.Drawing.Size(0x4b, 0x19);
            this.buttonCalculate.TabIndex = 0x17;
            this.buttonCalculate.Text = "Calculate";
            this.buttonCalculate.UseVisualStyleBackColor = true;
            this.buttonCalculate.Click += new EventHandler(this.buttonCalculate_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x288, 0x1c6);
            base.Controls.Add(this.buttonCalculate);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.buttonClose);
            base.Controls.Add(this.groupBox4);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (System.Drawing.Icon)manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "NeedNicForm";
            base.SaveRestoreLocation = true;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Nicotine needed";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.customNumericUpDownNicLvl).EndInit();
            ((ISupportInitialize)this.customNumericUpDownMG).EndInit();
            ((ISupportInitialize)this.customNumericUpDownRate).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)this.customNumericUpDownInv).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((ISupportInitialize)this.customNumericUpDownToLast).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
