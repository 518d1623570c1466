namespace IxvoDex
{
    partial class XtoolsForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.xtoolTextBox = new System.Windows.Forms.TextBox();
            this.domainTextBox = new System.Windows.Forms.TextBox();
            this.domainLabel = new System.Windows.Forms.Label();
            this.xpathTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.addPathButton = new System.Windows.Forms.Button();
            this.pathComboBox = new System.Windows.Forms.ComboBox();
            this.removePathButton = new System.Windows.Forms.Button();
            this.conditionalValueLabel = new System.Windows.Forms.Label();
            this.conditionalValueTextBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.frequencyComboBox = new System.Windows.Forms.ComboBox();
            this.endComboBox = new System.Windows.Forms.ComboBox();
            this.startComboBox = new System.Windows.Forms.ComboBox();
            this.hideNullsCheckBox = new System.Windows.Forms.CheckBox();
            this.viewAllCheckBox = new System.Windows.Forms.CheckBox();
            this.frequencyCheckBox = new System.Windows.Forms.CheckBox();
            this.endCheckBox = new System.Windows.Forms.CheckBox();
            this.startCheckBox = new System.Windows.Forms.CheckBox();
            this.okbutton = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Xtool";
            // 
            // xtoolTextBox
            // 
            this.xtoolTextBox.Location = new System.Drawing.Point(49, 12);
            this.xtoolTextBox.Name = "xtoolTextBox";
            this.xtoolTextBox.ReadOnly = true;
            this.xtoolTextBox.Size = new System.Drawing.Size(161, 20);
            this.xtoolTextBox.TabIndex = 1;
            // 
            // domainTextBox
            // 
            this.domainTextBox.Location = new System.Drawing.Point(275, 12);
            this.domainTextBox.Name = "domainTextBox";
            this.domainTextBox.ReadOnly = true;
            this.domainTextBox.Size = new System.Drawing.Size(161, 20);
            this.domainTextBox.TabIndex = 3;
            // 
            // domainLabel
            // 
            this.domainLabel.AutoSize = true;
            this.domainLabel.Location = new System.Drawing.Point(225, 15);
            this.domainLabel.Name = "domainLabel";
            this.domainLabel.Size = new System.Drawing.Size(43, 13);
            this.domainLabel.TabIndex = 2;
            this.domainLabel.Text = "Domain";
            // 
            // xpathTextBox
            // 
            this.xpathTextBox.Location = new System.Drawing.Point(49, 38);
            this.xpathTextBox.Name = "xpathTextBox";
            this.xpathTextBox.ReadOnly = true;
            this.xpathTextBox.Size = new System.Drawing.Size(387, 20);
            this.xpathTextBox.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Path";
            // 
            // addPathButton
            // 
            this.addPathButton.Location = new System.Drawing.Point(12, 76);
            this.addPathButton.Name = "addPathButton";
            this.addPathButton.Size = new System.Drawing.Size(131, 22);
            this.addPathButton.TabIndex = 6;
            this.addPathButton.Text = "Add Path Element";
            this.addPathButton.UseVisualStyleBackColor = true;
            this.addPathButton.Click += new System.EventHandler(this.addPathButton_Click);
            // 
            // pathComboBox
            // 
            this.pathComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pathComboBox.FormattingEnabled = true;
            this.pathComboBox.Location = new System.Drawing.Point(149, 76);
            this.pathComboBox.Name = "pathComboBox";
            this.pathComboBox.Size = new System.Drawing.Size(287, 21);
            this.pathComboBox.TabIndex = 7;
            // 
            // removePathButton
            // 
            this.removePathButton.Location = new System.Drawing.Point(12, 104);
            this.removePathButton.Name = "removePathButton";
            this.removePathButton.Size = new System.Drawing.Size(131, 22);
            this.removePathButton.TabIndex = 8;
            this.removePathButton.Text = "Remove Path Element";
            this.removePathButton.UseVisualStyleBackColor = true;
            this.removePathButton.Click += new System.EventHandler(this.removePathButton_Click);
            // 
            // conditionalValueLabel
            // 
            this.conditionalValueLabel.AutoSize = true;
            this.conditionalValueLabel.Location = new System.Drawing.Point(159, 109);
            this.conditionalValueLabel.Name = "conditionalValueLabel";
            this.conditionalValueLabel.Size = new System.Drawing.Size(92, 13);
            this.conditionalValueLabel.TabIndex = 9;
            this.conditionalValueLabel.Text = "Conditional Value:";
            // 
            // conditionalValueTextBox
            // 
            this.conditionalValueTextBox.Location = new System.Drawing.Point(257, 104);
            this.conditionalValueTextBox.Name = "conditionalValueTextBox";
            this.conditionalValueTextBox.Size = new System.Drawing.Size(179, 20);
            this.conditionalValueTextBox.TabIndex = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.frequencyComboBox);
            this.groupBox1.Controls.Add(this.endComboBox);
            this.groupBox1.Controls.Add(this.startComboBox);
            this.groupBox1.Controls.Add(this.hideNullsCheckBox);
            this.groupBox1.Controls.Add(this.viewAllCheckBox);
            this.groupBox1.Controls.Add(this.frequencyCheckBox);
            this.groupBox1.Controls.Add(this.endCheckBox);
            this.groupBox1.Controls.Add(this.startCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 148);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(424, 146);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Addtional Parameters";
            // 
            // frequencyComboBox
            // 
            this.frequencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frequencyComboBox.FormattingEnabled = true;
            this.frequencyComboBox.Location = new System.Drawing.Point(284, 52);
            this.frequencyComboBox.Name = "frequencyComboBox";
            this.frequencyComboBox.Size = new System.Drawing.Size(118, 21);
            this.frequencyComboBox.TabIndex = 5;
            // 
            // endComboBox
            // 
            this.endComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.endComboBox.FormattingEnabled = true;
            this.endComboBox.Location = new System.Drawing.Point(149, 52);
            this.endComboBox.Name = "endComboBox";
            this.endComboBox.Size = new System.Drawing.Size(118, 21);
            this.endComboBox.TabIndex = 3;
            // 
            // startComboBox
            // 
            this.startComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.startComboBox.FormattingEnabled = true;
            this.startComboBox.Location = new System.Drawing.Point(13, 52);
            this.startComboBox.Name = "startComboBox";
            this.startComboBox.Size = new System.Drawing.Size(118, 21);
            this.startComboBox.TabIndex = 1;
            // 
            // hideNullsCheckBox
            // 
            this.hideNullsCheckBox.AutoSize = true;
            this.hideNullsCheckBox.Location = new System.Drawing.Point(88, 103);
            this.hideNullsCheckBox.Name = "hideNullsCheckBox";
            this.hideNullsCheckBox.Size = new System.Drawing.Size(74, 17);
            this.hideNullsCheckBox.TabIndex = 7;
            this.hideNullsCheckBox.Text = "Hide Nulls";
            this.hideNullsCheckBox.UseVisualStyleBackColor = true;
            // 
            // viewAllCheckBox
            // 
            this.viewAllCheckBox.AutoSize = true;
            this.viewAllCheckBox.Location = new System.Drawing.Point(13, 103);
            this.viewAllCheckBox.Name = "viewAllCheckBox";
            this.viewAllCheckBox.Size = new System.Drawing.Size(63, 17);
            this.viewAllCheckBox.TabIndex = 6;
            this.viewAllCheckBox.Text = "View All";
            this.viewAllCheckBox.UseVisualStyleBackColor = true;
            this.viewAllCheckBox.CheckedChanged += new System.EventHandler(this.viewAllCheckBox_CheckedChanged);
            // 
            // frequencyCheckBox
            // 
            this.frequencyCheckBox.AutoSize = true;
            this.frequencyCheckBox.Location = new System.Drawing.Point(284, 29);
            this.frequencyCheckBox.Name = "frequencyCheckBox";
            this.frequencyCheckBox.Size = new System.Drawing.Size(76, 17);
            this.frequencyCheckBox.TabIndex = 4;
            this.frequencyCheckBox.Text = "Frequency";
            this.frequencyCheckBox.UseVisualStyleBackColor = true;
            // 
            // endCheckBox
            // 
            this.endCheckBox.AutoSize = true;
            this.endCheckBox.Location = new System.Drawing.Point(149, 29);
            this.endCheckBox.Name = "endCheckBox";
            this.endCheckBox.Size = new System.Drawing.Size(45, 17);
            this.endCheckBox.TabIndex = 2;
            this.endCheckBox.Text = "End";
            this.endCheckBox.UseVisualStyleBackColor = true;
            // 
            // startCheckBox
            // 
            this.startCheckBox.AutoSize = true;
            this.startCheckBox.Location = new System.Drawing.Point(13, 29);
            this.startCheckBox.Name = "startCheckBox";
            this.startCheckBox.Size = new System.Drawing.Size(48, 17);
            this.startCheckBox.TabIndex = 0;
            this.startCheckBox.Text = "Start";
            this.startCheckBox.UseVisualStyleBackColor = true;
            // 
            // okbutton
            // 
            this.okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okbutton.Location = new System.Drawing.Point(240, 300);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(96, 26);
            this.okbutton.TabIndex = 12;
            this.okbutton.Text = "OK";
            this.okbutton.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(342, 300);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(96, 26);
            this.button2.TabIndex = 13;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // XtoolsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 349);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.conditionalValueTextBox);
            this.Controls.Add(this.conditionalValueLabel);
            this.Controls.Add(this.removePathButton);
            this.Controls.Add(this.pathComboBox);
            this.Controls.Add(this.addPathButton);
            this.Controls.Add(this.xpathTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.domainTextBox);
            this.Controls.Add(this.domainLabel);
            this.Controls.Add(this.xtoolTextBox);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtoolsForm";
            this.Text = "Build Xtools Path";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox xtoolTextBox;
        private System.Windows.Forms.TextBox domainTextBox;
        private System.Windows.Forms.Label domainLabel;
        private System.Windows.Forms.TextBox xpathTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button addPathButton;
        private System.Windows.Forms.ComboBox pathComboBox;
        private System.Windows.Forms.Button removePathButton;
        private System.Windows.Forms.Label conditionalValueLabel;
        private System.Windows.Forms.TextBox conditionalValueTextBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox frequencyComboBox;
        private System.Windows.Forms.ComboBox endComboBox;
        private System.Windows.Forms.ComboBox startComboBox;
        private System.Windows.Forms.CheckBox hideNullsCheckBox;
        private System.Windows.Forms.CheckBox viewAllCheckBox;
        private System.Windows.Forms.CheckBox frequencyCheckBox;
        private System.Windows.Forms.CheckBox endCheckBox;
        private System.Windows.Forms.CheckBox startCheckBox;
        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.Button button2;
    }
}
