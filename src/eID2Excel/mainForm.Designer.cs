namespace eID2Excel
{


    partial class mainForm : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.readEidButton = new global::System.Windows.Forms.Button();
            this.firstNameTextBox = new global::System.Windows.Forms.TextBox();
            this.nameTextBox = new global::System.Windows.Forms.TextBox();
            this.cityTextBox = new global::System.Windows.Forms.TextBox();
            this.zipCodeTextBox = new global::System.Windows.Forms.TextBox();
            this.nationalityTextBox = new global::System.Windows.Forms.TextBox();
            this.addressTextBox = new global::System.Windows.Forms.TextBox();
            this.sexTextBox = new global::System.Windows.Forms.TextBox();
            this.birthDateTextBox = new global::System.Windows.Forms.TextBox();
            this.middleNameTextBox = new global::System.Windows.Forms.TextBox();
            this.birthLocationTextBox = new global::System.Windows.Forms.TextBox();
            this.writeExcelButton = new global::System.Windows.Forms.Button();
            this.label1 = new global::System.Windows.Forms.Label();
            this.label2 = new global::System.Windows.Forms.Label();
            this.label3 = new global::System.Windows.Forms.Label();
            this.label4 = new global::System.Windows.Forms.Label();
            this.label5 = new global::System.Windows.Forms.Label();
            this.label6 = new global::System.Windows.Forms.Label();
            this.label7 = new global::System.Windows.Forms.Label();
            this.label8 = new global::System.Windows.Forms.Label();
            this.label9 = new global::System.Windows.Forms.Label();
            this.label10 = new global::System.Windows.Forms.Label();
            this.eidBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.eidBindingSource1 = new global::System.Windows.Forms.BindingSource(this.components);
            ((global::System.ComponentModel.ISupportInitialize)(this.eidBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.eidBindingSource1)).BeginInit();
            this.SuspendLayout();
            //
            // readEidButton
            //
            this.readEidButton.Location = new global::System.Drawing.Point(12, 338);
            this.readEidButton.Name = "readEidButton";
            this.readEidButton.Size = new global::System.Drawing.Size(120, 23);
            this.readEidButton.TabIndex = 0;
            this.readEidButton.Text = "Select & read Card";
            this.readEidButton.UseVisualStyleBackColor = true;
            this.readEidButton.Click += new global::System.EventHandler(this.readEidButton_Click);
            //
            // firstNameTextBox
            //
            this.firstNameTextBox.Location = new global::System.Drawing.Point(125, 24);
            this.firstNameTextBox.Name = "firstNameTextBox";
            this.firstNameTextBox.ReadOnly = true;
            this.firstNameTextBox.Size = new global::System.Drawing.Size(196, 20);
            this.firstNameTextBox.TabIndex = 1;
            //
            // nameTextBox
            //
            this.nameTextBox.Location = new global::System.Drawing.Point(125, 50);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.ReadOnly = true;
            this.nameTextBox.Size = new global::System.Drawing.Size(196, 20);
            this.nameTextBox.TabIndex = 2;
            //
            // cityTextBox
            //
            this.cityTextBox.Location = new global::System.Drawing.Point(125, 193);
            this.cityTextBox.Name = "cityTextBox";
            this.cityTextBox.ReadOnly = true;
            this.cityTextBox.Size = new global::System.Drawing.Size(196, 20);
            this.cityTextBox.TabIndex = 3;
            //
            // zipCodeTextBox
            //
            this.zipCodeTextBox.Location = new global::System.Drawing.Point(125, 167);
            this.zipCodeTextBox.Name = "zipCodeTextBox";
            this.zipCodeTextBox.ReadOnly = true;
            this.zipCodeTextBox.Size = new global::System.Drawing.Size(196, 20);
            this.zipCodeTextBox.TabIndex = 4;
            //
            // nationalityTextBox
            //
            this.nationalityTextBox.Location = new global::System.Drawing.Point(125, 103);
            this.nationalityTextBox.Name = "nationalityTextBox";
            this.nationalityTextBox.ReadOnly = true;
            this.nationalityTextBox.Size = new global::System.Drawing.Size(196, 20);
            this.nationalityTextBox.TabIndex = 5;
            //
            // addressTextBox
            //
            this.addressTextBox.Location = new global::System.Drawing.Point(125, 141);
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.ReadOnly = true;
            this.addressTextBox.Size = new global::System.Drawing.Size(196, 20);
            this.addressTextBox.TabIndex = 6;
            //
            // sexTextBox
            //
            this.sexTextBox.Location = new global::System.Drawing.Point(125, 219);
            this.sexTextBox.Name = "sexTextBox";
            this.sexTextBox.ReadOnly = true;
            this.sexTextBox.Size = new global::System.Drawing.Size(196, 20);
            this.sexTextBox.TabIndex = 7;
            //
            // birthDateTextBox
            //
            this.birthDateTextBox.Location = new global::System.Drawing.Point(125, 77);
            this.birthDateTextBox.Name = "birthDateTextBox";
            this.birthDateTextBox.ReadOnly = true;
            this.birthDateTextBox.Size = new global::System.Drawing.Size(196, 20);
            this.birthDateTextBox.TabIndex = 8;
            //
            // middleNameTextBox
            //
            this.middleNameTextBox.Location = new global::System.Drawing.Point(125, 271);
            this.middleNameTextBox.Name = "middleNameTextBox";
            this.middleNameTextBox.ReadOnly = true;
            this.middleNameTextBox.Size = new global::System.Drawing.Size(196, 20);
            this.middleNameTextBox.TabIndex = 9;
            //
            // birthLocationTextBox
            //
            this.birthLocationTextBox.Location = new global::System.Drawing.Point(125, 245);
            this.birthLocationTextBox.Name = "birthLocationTextBox";
            this.birthLocationTextBox.ReadOnly = true;
            this.birthLocationTextBox.Size = new global::System.Drawing.Size(196, 20);
            this.birthLocationTextBox.TabIndex = 10;
            //
            // writeExcelButton
            //
            this.writeExcelButton.Location = new global::System.Drawing.Point(198, 337);
            this.writeExcelButton.Name = "writeExcelButton";
            this.writeExcelButton.Size = new global::System.Drawing.Size(121, 23);
            this.writeExcelButton.TabIndex = 11;
            this.writeExcelButton.Text = "Save to Excel file";
            this.writeExcelButton.UseVisualStyleBackColor = true;
            this.writeExcelButton.Click += new global::System.EventHandler(this.writeExcelButton_Click);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new global::System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(51, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Firstname";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new global::System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(35, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Name";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new global::System.Drawing.Point(12, 193);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(24, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "City";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new global::System.Drawing.Point(12, 167);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(49, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Zip Code";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new global::System.Drawing.Point(12, 111);
            this.label5.Name = "label5";
            this.label5.Size = new global::System.Drawing.Size(89, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Nationality";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new global::System.Drawing.Point(12, 141);
            this.label6.Name = "label6";
            this.label6.Size = new global::System.Drawing.Size(45, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Address";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new global::System.Drawing.Point(12, 219);
            this.label7.Name = "label7";
            this.label7.Size = new global::System.Drawing.Size(25, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Sex";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new global::System.Drawing.Point(12, 77);
            this.label8.Name = "label8";
            this.label8.Size = new global::System.Drawing.Size(56, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Birth Date";
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new global::System.Drawing.Point(12, 271);
            this.label9.Name = "label9";
            this.label9.Size = new global::System.Drawing.Size(63, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Middlename";
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new global::System.Drawing.Point(12, 245);
            this.label10.Name = "label10";
            this.label10.Size = new global::System.Drawing.Size(71, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "Birth Location";
            //
            // eidBindingSource
            //
            this.eidBindingSource.DataMember = "EID_IDData";
            this.eidBindingSource.DataSource = this.eidBindingSource1;
            //
            // eidBindingSource1
            //
            this.eidBindingSource1.DataSource = typeof(global::eidExtractData.EID_IDData);
            this.eidBindingSource1.Position = 0;
            //
            // mainForm
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new global::System.Drawing.Size(329, 372);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.writeExcelButton);
            this.Controls.Add(this.birthLocationTextBox);
            this.Controls.Add(this.middleNameTextBox);
            this.Controls.Add(this.birthDateTextBox);
            this.Controls.Add(this.sexTextBox);
            this.Controls.Add(this.addressTextBox);
            this.Controls.Add(this.nationalityTextBox);
            this.Controls.Add(this.zipCodeTextBox);
            this.Controls.Add(this.cityTextBox);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.firstNameTextBox);
            this.Controls.Add(this.readEidButton);
            this.Name = "mainForm";
            this.Text = "eID data to Excel";
            ((global::System.ComponentModel.ISupportInitialize)(this.eidBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.eidBindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        internal global::System.Windows.Forms.Button readEidButton;
        internal global::System.Windows.Forms.TextBox firstNameTextBox;
        internal global::System.Windows.Forms.TextBox nameTextBox;
        internal global::System.Windows.Forms.TextBox cityTextBox;
        internal global::System.Windows.Forms.TextBox zipCodeTextBox;
        internal global::System.Windows.Forms.TextBox nationalityTextBox;
        internal global::System.Windows.Forms.TextBox addressTextBox;
        internal global::System.Windows.Forms.TextBox sexTextBox;
        internal global::System.Windows.Forms.TextBox birthDateTextBox;
        internal global::System.Windows.Forms.TextBox middleNameTextBox;
        internal global::System.Windows.Forms.TextBox birthLocationTextBox;
        internal global::System.Windows.Forms.Button writeExcelButton;
        internal global::System.Windows.Forms.BindingSource eidBindingSource;
        internal global::System.Windows.Forms.BindingSource eidBindingSource1;
        internal global::System.Windows.Forms.Label label1;
        internal global::System.Windows.Forms.Label label2;
        internal global::System.Windows.Forms.Label label3;
        internal global::System.Windows.Forms.Label label4;
        internal global::System.Windows.Forms.Label label5;
        internal global::System.Windows.Forms.Label label6;
        internal global::System.Windows.Forms.Label label7;
        internal global::System.Windows.Forms.Label label8;
        internal global::System.Windows.Forms.Label label9;
        internal global::System.Windows.Forms.Label label10;
    }
}
