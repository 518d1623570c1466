namespace IxvoDex
{
    partial class PortfolioForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label entityLabel;
        private System.Windows.Forms.ComboBox entityComboBox;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.ComboBox dateComboBox;
        private System.Windows.Forms.Label startDateLabel;
        private System.Windows.Forms.TextBox startDateTextBox;
        private System.Windows.Forms.Label endDateLabel;
        private System.Windows.Forms.TextBox endDateTextBox;
        private System.Windows.Forms.CheckBox endDateVariableCheckBox;
        private System.Windows.Forms.CheckBox excludeSubfundsCheckBox;
        private System.Windows.Forms.Label periodLabel;
        private System.Windows.Forms.TextBox periodTextBox;
        private System.Windows.Forms.Label sortLabel;
        private System.Windows.Forms.ComboBox sortComboBox;
        private System.Windows.Forms.Label groupLabel;
        private System.Windows.Forms.ComboBox groupComboBox;
        private System.Windows.Forms.Label formatLabel;
        private System.Windows.Forms.ComboBox formatComboBox;
        private System.Windows.Forms.Label reportBasisLabel;
        private System.Windows.Forms.TextBox reportBasisTextBox;
        private System.Windows.Forms.Label feesLabel;
        private System.Windows.Forms.TextBox feesTextBox;
        private System.Windows.Forms.Label taxesLabel;
        private System.Windows.Forms.TextBox taxesTextBox;
        private System.Windows.Forms.Label enhancedCashLabel;
        private System.Windows.Forms.TextBox enhancedCashTextBox;
        private System.Windows.Forms.Label irrLabel;
        private System.Windows.Forms.TextBox irrTextBox;
        private System.Windows.Forms.Label assetClassLabel;
        private System.Windows.Forms.TextBox assetClassTextBox;
        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.Button cancelbutton;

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
            this.entityLabel = new System.Windows.Forms.Label();
            this.entityComboBox = new System.Windows.Forms.ComboBox();
            this.dateLabel = new System.Windows.Forms.Label();
            this.dateComboBox = new System.Windows.Forms.ComboBox();
            this.startDateLabel = new System.Windows.Forms.Label();
            this.startDateTextBox = new System.Windows.Forms.TextBox();
            this.endDateLabel = new System.Windows.Forms.Label();
            this.endDateTextBox = new System.Windows.Forms.TextBox();
            this.endDateVariableCheckBox = new System.Windows.Forms.CheckBox();
            this.excludeSubfundsCheckBox = new System.Windows.Forms.CheckBox();
            this.periodLabel = new System.Windows.Forms.Label();
            this.periodTextBox = new System.Windows.Forms.TextBox();
            this.sortLabel = new System.Windows.Forms.Label();
            this.sortComboBox = new System.Windows.Forms.ComboBox();
            this.groupLabel = new System.Windows.Forms.Label();
            this.groupComboBox = new System.Windows.Forms.ComboBox();
            this.formatLabel = new System.Windows.Forms.Label();
            this.formatComboBox = new System.Windows.Forms.ComboBox();
            this.reportBasisLabel = new System.Windows.Forms.Label();
            this.reportBasisTextBox = new System.Windows.Forms.TextBox();
            this.feesLabel = new System.Windows.Forms.Label();
            this.feesTextBox = new System.Windows.Forms.TextBox();
            this.taxesLabel = new System.Windows.Forms.Label();
            this.taxesTextBox = new System.Windows.Forms.TextBox();
            this.enhancedCashLabel = new System.Windows.Forms.Label();
            this.enhancedCashTextBox = new System.Windows.Forms.TextBox();
            this.irrLabel = new System.Windows.Forms.Label();
            this.irrTextBox = new System.Windows.Forms.TextBox();
            this.assetClassLabel = new System.Windows.Forms.Label();
            this.assetClassTextBox = new System.Windows.Forms.TextBox();
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // entityLabel
            // 
            this.entityLabel.AutoSize = true;
            this.entityLabel.Location = new System.Drawing.Point(12, 15);
            this.entityLabel.Name = "entityLabel";
            this.entityLabel.Size = new System.Drawing.Size(110, 13);
            this.entityLabel.TabIndex = 0;
            this.entityLabel.Text = "Entity";
            // 
            // entityComboBox
            // 
            this.entityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.entityComboBox.FormattingEnabled = true;
            this.entityComboBox.Location = new System.Drawing.Point(150, 12);
            this.entityComboBox.Name = "entityComboBox";
            this.entityComboBox.Size = new System.Drawing.Size(200, 21);
            this.entityComboBox.TabIndex = 1;
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new System.Drawing.Point(12, 42);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(110, 13);
            this.dateLabel.TabIndex = 2;
            this.dateLabel.Text = "Date";
            // 
            // dateComboBox
            // 
            this.dateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dateComboBox.FormattingEnabled = true;
            this.dateComboBox.Location = new System.Drawing.Point(150, 39);
            this.dateComboBox.Name = "dateComboBox";
            this.dateComboBox.Size = new System.Drawing.Size(200, 21);
            this.dateComboBox.TabIndex = 3;
            this.dateComboBox.SelectedIndexChanged += new System.EventHandler(this.dateComboBox_SelectedIndexChanged);
            // 
            // startDateLabel
            // 
            this.startDateLabel.AutoSize = true;
            this.startDateLabel.Location = new System.Drawing.Point(12, 69);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(110, 13);
            this.startDateLabel.TabIndex = 4;
            this.startDateLabel.Text = "Start date (dd/mm/yyyy)";
            // 
            // startDateTextBox
            // 
            this.startDateTextBox.Location = new System.Drawing.Point(150, 66);
            this.startDateTextBox.Name = "startDateTextBox";
            this.startDateTextBox.Size = new System.Drawing.Size(200, 20);
            this.startDateTextBox.TabIndex = 5;
            // 
            // endDateLabel
            // 
            this.endDateLabel.AutoSize = true;
            this.endDateLabel.Location = new System.Drawing.Point(12, 96);
            this.endDateLabel.Name = "endDateLabel";
            this.endDateLabel.Size = new System.Drawing.Size(110, 13);
            this.endDateLabel.TabIndex = 6;
            this.endDateLabel.Text = "End date (dd/mm/yyyy)";
            // 
            // endDateTextBox
            // 
            this.endDateTextBox.Location = new System.Drawing.Point(150, 93);
            this.endDateTextBox.Name = "endDateTextBox";
            this.endDateTextBox.Size = new System.Drawing.Size(200, 20);
            this.endDateTextBox.TabIndex = 7;
            // 
            // endDateVariableCheckBox
            // 
            this.endDateVariableCheckBox.AutoSize = true;
            this.endDateVariableCheckBox.Location = new System.Drawing.Point(12, 120);
            this.endDateVariableCheckBox.Name = "endDateVariableCheckBox";
            this.endDateVariableCheckBox.Size = new System.Drawing.Size(140, 17);
            this.endDateVariableCheckBox.TabIndex = 8;
            this.endDateVariableCheckBox.Text = "End date as variable";
            this.endDateVariableCheckBox.UseVisualStyleBackColor = true;
            this.endDateVariableCheckBox.CheckedChanged += new System.EventHandler(this.endDateVariableCheckBox_CheckedChanged);
            // 
            // excludeSubfundsCheckBox
            // 
            this.excludeSubfundsCheckBox.AutoSize = true;
            this.excludeSubfundsCheckBox.Location = new System.Drawing.Point(12, 147);
            this.excludeSubfundsCheckBox.Name = "excludeSubfundsCheckBox";
            this.excludeSubfundsCheckBox.Size = new System.Drawing.Size(140, 17);
            this.excludeSubfundsCheckBox.TabIndex = 9;
            this.excludeSubfundsCheckBox.Text = "Exclude subfunds";
            this.excludeSubfundsCheckBox.UseVisualStyleBackColor = true;
            // 
            // periodLabel
            // 
            this.periodLabel.AutoSize = true;
            this.periodLabel.Location = new System.Drawing.Point(12, 177);
            this.periodLabel.Name = "periodLabel";
            this.periodLabel.Size = new System.Drawing.Size(110, 13);
            this.periodLabel.TabIndex = 10;
            this.periodLabel.Text = "Period";
            // 
            // periodTextBox
            // 
            this.periodTextBox.Location = new System.Drawing.Point(150, 174);
            this.periodTextBox.Name = "periodTextBox";
            this.periodTextBox.Size = new System.Drawing.Size(200, 20);
            this.periodTextBox.TabIndex = 11;
            // 
            // sortLabel
            // 
            this.sortLabel.AutoSize = true;
            this.sortLabel.Location = new System.Drawing.Point(12, 204);
            this.sortLabel.Name = "sortLabel";
            this.sortLabel.Size = new System.Drawing.Size(110, 13);
            this.sortLabel.TabIndex = 12;
            this.sortLabel.Text = "Sort";
            // 
            // sortComboBox
            // 
            this.sortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sortComboBox.FormattingEnabled = true;
            this.sortComboBox.Location = new System.Drawing.Point(150, 201);
            this.sortComboBox.Name = "sortComboBox";
            this.sortComboBox.Size = new System.Drawing.Size(200, 21);
            this.sortComboBox.TabIndex = 13;
            // 
            // groupLabel
            // 
            this.groupLabel.AutoSize = true;
            this.groupLabel.Location = new System.Drawing.Point(12, 231);
            this.groupLabel.Name = "groupLabel";
            this.groupLabel.Size = new System.Drawing.Size(110, 13);
            this.groupLabel.TabIndex = 14;
            this.groupLabel.Text = "Group";
            // 
            // groupComboBox
            // 
            this.groupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupComboBox.FormattingEnabled = true;
            this.groupComboBox.Location = new System.Drawing.Point(150, 228);
            this.groupComboBox.Name = "groupComboBox";
            this.groupComboBox.Size = new System.Drawing.Size(200, 21);
            this.groupComboBox.TabIndex = 15;
            // 
            // formatLabel
            // 
            this.formatLabel.AutoSize = true;
            this.formatLabel.Location = new System.Drawing.Point(12, 258);
            this.formatLabel.Name = "formatLabel";
            this.formatLabel.Size = new System.Drawing.Size(110, 13);
            this.formatLabel.TabIndex = 16;
            this.formatLabel.Text = "Table format";
            // 
            // formatComboBox
            // 
            this.formatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.formatComboBox.FormattingEnabled = true;
            this.formatComboBox.Location = new System.Drawing.Point(150, 255);
            this.formatComboBox.Name = "formatComboBox";
            this.formatComboBox.Size = new System.Drawing.Size(200, 21);
            this.formatComboBox.TabIndex = 17;
            // 
            // reportBasisLabel
            // 
            this.reportBasisLabel.AutoSize = true;
            this.reportBasisLabel.Location = new System.Drawing.Point(12, 285);
            this.reportBasisLabel.Name = "reportBasisLabel";
            this.reportBasisLabel.Size = new System.Drawing.Size(110, 13);
            this.reportBasisLabel.TabIndex = 18;
            this.reportBasisLabel.Text = "Report basis";
            // 
            // reportBasisTextBox
            // 
            this.reportBasisTextBox.Location = new System.Drawing.Point(150, 282);
            this.reportBasisTextBox.Name = "reportBasisTextBox";
            this.reportBasisTextBox.Size = new System.Drawing.Size(200, 20);
            this.reportBasisTextBox.TabIndex = 19;
            // 
            // feesLabel
            // 
            this.feesLabel.AutoSize = true;
            this.feesLabel.Location = new System.Drawing.Point(12, 312);
            this.feesLabel.Name = "feesLabel";
            this.feesLabel.Size = new System.Drawing.Size(110, 13);
            this.feesLabel.TabIndex = 20;
            this.feesLabel.Text = "Fees";
            // 
            // feesTextBox
            // 
            this.feesTextBox.Location = new System.Drawing.Point(150, 309);
            this.feesTextBox.Name = "feesTextBox";
            this.feesTextBox.Size = new System.Drawing.Size(200, 20);
            this.feesTextBox.TabIndex = 21;
            // 
            // taxesLabel
            // 
            this.taxesLabel.AutoSize = true;
            this.taxesLabel.Location = new System.Drawing.Point(12, 339);
            this.taxesLabel.Name = "taxesLabel";
            this.taxesLabel.Size = new System.Drawing.Size(110, 13);
            this.taxesLabel.TabIndex = 22;
            this.taxesLabel.Text = "Taxes";
            // 
            // taxesTextBox
            // 
            this.taxesTextBox.Location = new System.Drawing.Point(150, 336);
            this.taxesTextBox.Name = "taxesTextBox";
            this.taxesTextBox.Size = new System.Drawing.Size(200, 20);
            this.taxesTextBox.TabIndex = 23;
            // 
            // enhancedCashLabel
            // 
            this.enhancedCashLabel.AutoSize = true;
            this.enhancedCashLabel.Location = new System.Drawing.Point(12, 366);
            this.enhancedCashLabel.Name = "enhancedCashLabel";
            this.enhancedCashLabel.Size = new System.Drawing.Size(110, 13);
            this.enhancedCashLabel.TabIndex = 24;
            this.enhancedCashLabel.Text = "Enhanced cash";
            // 
            // enhancedCashTextBox
            // 
            this.enhancedCashTextBox.Location = new System.Drawing.Point(150, 363);
            this.enhancedCashTextBox.Name = "enhancedCashTextBox";
            this.enhancedCashTextBox.Size = new System.Drawing.Size(200, 20);
            this.enhancedCashTextBox.TabIndex = 25;
            // 
            // irrLabel
            // 
            this.irrLabel.AutoSize = true;
            this.irrLabel.Location = new System.Drawing.Point(12, 393);
            this.irrLabel.Name = "irrLabel";
            this.irrLabel.Size = new System.Drawing.Size(110, 13);
            this.irrLabel.TabIndex = 26;
            this.irrLabel.Text = "IRR";
            // 
            // irrTextBox
            // 
            this.irrTextBox.Location = new System.Drawing.Point(150, 390);
            this.irrTextBox.Name = "irrTextBox";
            this.irrTextBox.Size = new System.Drawing.Size(200, 20);
            this.irrTextBox.TabIndex = 27;
            // 
            // assetClassLabel
            // 
            this.assetClassLabel.AutoSize = true;
            this.assetClassLabel.Location = new System.Drawing.Point(12, 420);
            this.assetClassLabel.Name = "assetClassLabel";
            this.assetClassLabel.Size = new System.Drawing.Size(110, 13);
            this.assetClassLabel.TabIndex = 28;
            this.assetClassLabel.Text = "Asset class";
            // 
            // assetClassTextBox
            // 
            this.assetClassTextBox.Location = new System.Drawing.Point(150, 417);
            this.assetClassTextBox.Name = "assetClassTextBox";
            this.assetClassTextBox.Size = new System.Drawing.Size(200, 20);
            this.assetClassTextBox.TabIndex = 29;
            // 
            // okbutton
            // 
            this.okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okbutton.Location = new System.Drawing.Point(186, 452);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(80, 25);
            this.okbutton.TabIndex = 30;
            this.okbutton.Text = "OK";
            this.okbutton.UseVisualStyleBackColor = true;
            // 
            // cancelbutton
            // 
            this.cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelbutton.Location = new System.Drawing.Point(270, 452);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(80, 25);
            this.cancelbutton.TabIndex = 31;
            this.cancelbutton.Text = "Cancel";
            this.cancelbutton.UseVisualStyleBackColor = true;
            // 
            // PortfolioForm
            // 
            this.AcceptButton = this.okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelbutton;
            this.ClientSize = new System.Drawing.Size(362, 489);
            this.Controls.Add(this.cancelbutton);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.assetClassTextBox);
            this.Controls.Add(this.assetClassLabel);
            this.Controls.Add(this.irrTextBox);
            this.Controls.Add(this.irrLabel);
            this.Controls.Add(this.enhancedCashTextBox);
            this.Controls.Add(this.enhancedCashLabel);
            this.Controls.Add(this.taxesTextBox);
            this.Controls.Add(this.taxesLabel);
            this.Controls.Add(this.feesTextBox);
            this.Controls.Add(this.feesLabel);
            this.Controls.Add(this.reportBasisTextBox);
            this.Controls.Add(this.reportBasisLabel);
            this.Controls.Add(this.formatComboBox);
            this.Controls.Add(this.formatLabel);
            this.Controls.Add(this.groupComboBox);
            this.Controls.Add(this.groupLabel);
            this.Controls.Add(this.sortComboBox);
            this.Controls.Add(this.sortLabel);
            this.Controls.Add(this.periodTextBox);
            this.Controls.Add(this.periodLabel);
            this.Controls.Add(this.excludeSubfundsCheckBox);
            this.Controls.Add(this.endDateVariableCheckBox);
            this.Controls.Add(this.endDateTextBox);
            this.Controls.Add(this.endDateLabel);
            this.Controls.Add(this.startDateTextBox);
            this.Controls.Add(this.startDateLabel);
            this.Controls.Add(this.dateComboBox);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.entityComboBox);
            this.Controls.Add(this.entityLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PortfolioForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Portfolio Report";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
