namespace IxvoDex
{
    partial class PortfolioListForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.availableListBox = new System.Windows.Forms.ListBox();
            this.chosenListBox = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.addButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.upButton = new System.Windows.Forms.Button();
            this.downButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.categoriesComboBox = new System.Windows.Forms.ComboBox();
            this.addReportButton = new System.Windows.Forms.Button();
            this.reportsComboBox = new System.Windows.Forms.ComboBox();
            this.reportListBox = new System.Windows.Forms.ListBox();
            this.reportUpButton = new System.Windows.Forms.Button();
            this.reportDownButton = new System.Windows.Forms.Button();
            this.reportEditButton = new System.Windows.Forms.Button();
            this.reportRemoveButton = new System.Windows.Forms.Button();
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.downButton);
            this.groupBox1.Controls.Add(this.upButton);
            this.groupBox1.Controls.Add(this.removeButton);
            this.groupBox1.Controls.Add(this.addButton);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.chosenListBox);
            this.groupBox1.Controls.Add(this.availableListBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(310, 332);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Entity Order";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Available";
            // 
            // availableListBox
            // 
            this.availableListBox.FormattingEnabled = true;
            this.availableListBox.Location = new System.Drawing.Point(15, 44);
            this.availableListBox.Name = "availableListBox";
            this.availableListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.availableListBox.Size = new System.Drawing.Size(137, 173);
            this.availableListBox.TabIndex = 1;
            // 
            // chosenListBox
            // 
            this.chosenListBox.FormattingEnabled = true;
            this.chosenListBox.Location = new System.Drawing.Point(158, 44);
            this.chosenListBox.Name = "chosenListBox";
            this.chosenListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.chosenListBox.Size = new System.Drawing.Size(137, 173);
            this.chosenListBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(161, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Chosen";
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(23, 229);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(119, 25);
            this.addButton.TabIndex = 4;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(164, 229);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(119, 25);
            this.removeButton.TabIndex = 5;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // upButton
            // 
            this.upButton.Location = new System.Drawing.Point(164, 260);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(119, 25);
            this.upButton.TabIndex = 6;
            this.upButton.Text = "Move Up";
            this.upButton.UseVisualStyleBackColor = true;
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            // 
            // downButton
            // 
            this.downButton.Location = new System.Drawing.Point(164, 291);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(119, 25);
            this.downButton.TabIndex = 7;
            this.downButton.Text = "Move Down";
            this.downButton.UseVisualStyleBackColor = true;
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.reportEditButton);
            this.groupBox2.Controls.Add(this.reportRemoveButton);
            this.groupBox2.Controls.Add(this.reportDownButton);
            this.groupBox2.Controls.Add(this.reportUpButton);
            this.groupBox2.Controls.Add(this.reportListBox);
            this.groupBox2.Controls.Add(this.reportsComboBox);
            this.groupBox2.Controls.Add(this.addReportButton);
            this.groupBox2.Controls.Add(this.categoriesComboBox);
            this.groupBox2.Location = new System.Drawing.Point(352, 14);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 330);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Chosen Reports";
            // 
            // categoriesComboBox
            // 
            this.categoriesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.categoriesComboBox.FormattingEnabled = true;
            this.categoriesComboBox.Location = new System.Drawing.Point(19, 29);
            this.categoriesComboBox.Name = "categoriesComboBox";
            this.categoriesComboBox.Size = new System.Drawing.Size(231, 21);
            this.categoriesComboBox.TabIndex = 0;
            this.categoriesComboBox.SelectedIndexChanged += new System.EventHandler(this.categoriesComboBox_SelectedIndexChanged);
            // 
            // addReportButton
            // 
            this.addReportButton.Location = new System.Drawing.Point(256, 25);
            this.addReportButton.Name = "addReportButton";
            this.addReportButton.Size = new System.Drawing.Size(119, 25);
            this.addReportButton.TabIndex = 1;
            this.addReportButton.Text = "Add";
            this.addReportButton.UseVisualStyleBackColor = true;
            this.addReportButton.Click += new System.EventHandler(this.addReportButton_Click);
            // 
            // reportsComboBox
            // 
            this.reportsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reportsComboBox.FormattingEnabled = true;
            this.reportsComboBox.Location = new System.Drawing.Point(19, 56);
            this.reportsComboBox.Name = "reportsComboBox";
            this.reportsComboBox.Size = new System.Drawing.Size(356, 21);
            this.reportsComboBox.TabIndex = 2;
            // 
            // reportListBox
            // 
            this.reportListBox.FormattingEnabled = true;
            this.reportListBox.Location = new System.Drawing.Point(19, 83);
            this.reportListBox.Name = "reportListBox";
            this.reportListBox.Size = new System.Drawing.Size(356, 160);
            this.reportListBox.TabIndex = 3;
            // 
            // reportUpButton
            // 
            this.reportUpButton.Location = new System.Drawing.Point(19, 252);
            this.reportUpButton.Name = "reportUpButton";
            this.reportUpButton.Size = new System.Drawing.Size(119, 25);
            this.reportUpButton.TabIndex = 4;
            this.reportUpButton.Text = "Move Up";
            this.reportUpButton.UseVisualStyleBackColor = true;
            this.reportUpButton.Click += new System.EventHandler(this.reportUpButton_Click);
            // 
            // reportDownButton
            // 
            this.reportDownButton.Location = new System.Drawing.Point(19, 283);
            this.reportDownButton.Name = "reportDownButton";
            this.reportDownButton.Size = new System.Drawing.Size(119, 25);
            this.reportDownButton.TabIndex = 5;
            this.reportDownButton.Text = "Move Down";
            this.reportDownButton.UseVisualStyleBackColor = true;
            this.reportDownButton.Click += new System.EventHandler(this.reportDownButton_Click);
            // 
            // reportEditButton
            // 
            this.reportEditButton.Location = new System.Drawing.Point(144, 283);
            this.reportEditButton.Name = "reportEditButton";
            this.reportEditButton.Size = new System.Drawing.Size(119, 25);
            this.reportEditButton.TabIndex = 7;
            this.reportEditButton.Text = "Edit";
            this.reportEditButton.UseVisualStyleBackColor = true;
            this.reportEditButton.Click += new System.EventHandler(this.reportEditButton_Click);
            // 
            // reportRemoveButton
            // 
            this.reportRemoveButton.Location = new System.Drawing.Point(144, 252);
            this.reportRemoveButton.Name = "reportRemoveButton";
            this.reportRemoveButton.Size = new System.Drawing.Size(119, 25);
            this.reportRemoveButton.TabIndex = 6;
            this.reportRemoveButton.Text = "Remove";
            this.reportRemoveButton.UseVisualStyleBackColor = true;
            this.reportRemoveButton.Click += new System.EventHandler(this.reportRemoveButton_Click);
            // 
            // okbutton
            // 
            this.okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okbutton.Location = new System.Drawing.Point(508, 350);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(119, 25);
            this.okbutton.TabIndex = 2;
            this.okbutton.Text = "OK";
            this.okbutton.UseVisualStyleBackColor = true;
            // 
            // cancelbutton
            // 
            this.cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelbutton.Location = new System.Drawing.Point(633, 350);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(119, 25);
            this.cancelbutton.TabIndex = 3;
            this.cancelbutton.Text = "Cancel";
            this.cancelbutton.UseVisualStyleBackColor = true;
            // 
            // PortfolioListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 390);
            this.Controls.Add(this.cancelbutton);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PortfolioListForm";
            this.Text = "Generate List of Portfolio Reports";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button downButton;
        private System.Windows.Forms.Button upButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox chosenListBox;
        private System.Windows.Forms.ListBox availableListBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button reportEditButton;
        private System.Windows.Forms.Button reportRemoveButton;
        private System.Windows.Forms.Button reportDownButton;
        private System.Windows.Forms.Button reportUpButton;
        private System.Windows.Forms.ListBox reportListBox;
        private System.Windows.Forms.ComboBox reportsComboBox;
        private System.Windows.Forms.Button addReportButton;
        private System.Windows.Forms.ComboBox categoriesComboBox;
        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.Button cancelbutton;
    }
}
