namespace IxvoDex
{
    partial class StringForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox elseCheckBox;
        private System.Windows.Forms.Button cancelbutton;
        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.TextBox notContainsTextBox;
        private System.Windows.Forms.CheckBox notContainsCheckBox;
        private System.Windows.Forms.TextBox containsTextBox;
        private System.Windows.Forms.CheckBox containsCheckBox;
        private System.Windows.Forms.TextBox endsTextBox;
        private System.Windows.Forms.CheckBox endsCheckBox;
        private System.Windows.Forms.TextBox beginsTextBox;
        private System.Windows.Forms.CheckBox beginsCheckBox;
        private System.Windows.Forms.TextBox notEqualTextBox;
        private System.Windows.Forms.CheckBox notEqualCheckBox;
        private System.Windows.Forms.TextBox equalTextBox;
        private System.Windows.Forms.CheckBox equalCheckBox;
    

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
            this.elseCheckBox = new System.Windows.Forms.CheckBox();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.okbutton = new System.Windows.Forms.Button();
            this.notContainsTextBox = new System.Windows.Forms.TextBox();
            this.notContainsCheckBox = new System.Windows.Forms.CheckBox();
            this.containsTextBox = new System.Windows.Forms.TextBox();
            this.containsCheckBox = new System.Windows.Forms.CheckBox();
            this.endsTextBox = new System.Windows.Forms.TextBox();
            this.endsCheckBox = new System.Windows.Forms.CheckBox();
            this.beginsTextBox = new System.Windows.Forms.TextBox();
            this.beginsCheckBox = new System.Windows.Forms.CheckBox();
            this.notEqualTextBox = new System.Windows.Forms.TextBox();
            this.notEqualCheckBox = new System.Windows.Forms.CheckBox();
            this.equalTextBox = new System.Windows.Forms.TextBox();
            this.equalCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // elseCheckBox
            // 
            this.elseCheckBox.AutoSize = true;
            this.elseCheckBox.Location = new System.Drawing.Point(12, 172);
            this.elseCheckBox.Name = "elseCheckBox";
            this.elseCheckBox.Size = new System.Drawing.Size(109, 17);
            this.elseCheckBox.TabIndex = 28;
            this.elseCheckBox.Text = "Include else case";
            this.elseCheckBox.UseVisualStyleBackColor = true;
            // 
            // cancelbutton
            // 
            this.cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelbutton.Location = new System.Drawing.Point(149, 211);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(83, 27);
            this.cancelbutton.TabIndex = 30;
            this.cancelbutton.Text = "Cancel";
            this.cancelbutton.UseVisualStyleBackColor = true;
            // 
            // okbutton
            // 
            this.okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okbutton.Enabled = false;
            this.okbutton.Location = new System.Drawing.Point(60, 211);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(83, 27);
            this.okbutton.TabIndex = 29;
            this.okbutton.Text = "OK";
            this.okbutton.UseVisualStyleBackColor = true;
            // 
            // notContainsTextBox
            // 
            this.notContainsTextBox.Enabled = false;
            this.notContainsTextBox.Location = new System.Drawing.Point(167, 140);
            this.notContainsTextBox.Name = "notContainsTextBox";
            this.notContainsTextBox.Size = new System.Drawing.Size(92, 20);
            this.notContainsTextBox.TabIndex = 27;
            // 
            // notContainsCheckBox
            // 
            this.notContainsCheckBox.AutoSize = true;
            this.notContainsCheckBox.Location = new System.Drawing.Point(12, 142);
            this.notContainsCheckBox.Name = "notContainsCheckBox";
            this.notContainsCheckBox.Size = new System.Drawing.Size(109, 17);
            this.notContainsCheckBox.TabIndex = 26;
            this.notContainsCheckBox.Text = "Doesn\'t contain...";
            this.notContainsCheckBox.UseVisualStyleBackColor = true;
            this.notContainsCheckBox.CheckedChanged += new System.EventHandler(this.notContainsCheckBox_CheckedChanged);
            // 
            // containsTextBox
            // 
            this.containsTextBox.Enabled = false;
            this.containsTextBox.Location = new System.Drawing.Point(167, 114);
            this.containsTextBox.Name = "containsTextBox";
            this.containsTextBox.Size = new System.Drawing.Size(92, 20);
            this.containsTextBox.TabIndex = 25;
            // 
            // containsCheckBox
            // 
            this.containsCheckBox.AutoSize = true;
            this.containsCheckBox.Location = new System.Drawing.Point(12, 116);
            this.containsCheckBox.Name = "containsCheckBox";
            this.containsCheckBox.Size = new System.Drawing.Size(76, 17);
            this.containsCheckBox.TabIndex = 24;
            this.containsCheckBox.Text = "Contains...";
            this.containsCheckBox.UseVisualStyleBackColor = true;
            this.containsCheckBox.CheckedChanged += new System.EventHandler(this.containsCheckBox_CheckedChanged);
            // 
            // endsTextBox
            // 
            this.endsTextBox.Enabled = false;
            this.endsTextBox.Location = new System.Drawing.Point(167, 88);
            this.endsTextBox.Name = "endsTextBox";
            this.endsTextBox.Size = new System.Drawing.Size(92, 20);
            this.endsTextBox.TabIndex = 23;
            // 
            // endsCheckBox
            // 
            this.endsCheckBox.AutoSize = true;
            this.endsCheckBox.Location = new System.Drawing.Point(12, 90);
            this.endsCheckBox.Name = "endsCheckBox";
            this.endsCheckBox.Size = new System.Drawing.Size(81, 17);
            this.endsCheckBox.TabIndex = 22;
            this.endsCheckBox.Text = "Ends with...";
            this.endsCheckBox.UseVisualStyleBackColor = true;
            this.endsCheckBox.CheckedChanged += new System.EventHandler(this.endsCheckBox_CheckedChanged);
            // 
            // beginsTextBox
            // 
            this.beginsTextBox.Enabled = false;
            this.beginsTextBox.Location = new System.Drawing.Point(167, 62);
            this.beginsTextBox.Name = "beginsTextBox";
            this.beginsTextBox.Size = new System.Drawing.Size(92, 20);
            this.beginsTextBox.TabIndex = 21;
            // 
            // beginsCheckBox
            // 
            this.beginsCheckBox.AutoSize = true;
            this.beginsCheckBox.Location = new System.Drawing.Point(12, 64);
            this.beginsCheckBox.Name = "beginsCheckBox";
            this.beginsCheckBox.Size = new System.Drawing.Size(89, 17);
            this.beginsCheckBox.TabIndex = 20;
            this.beginsCheckBox.Text = "Begins with...";
            this.beginsCheckBox.UseVisualStyleBackColor = true;
            this.beginsCheckBox.CheckedChanged += new System.EventHandler(this.beginCheckBox_CheckedChanged);
            // 
            // notEqualTextBox
            // 
            this.notEqualTextBox.Enabled = false;
            this.notEqualTextBox.Location = new System.Drawing.Point(167, 36);
            this.notEqualTextBox.Name = "notEqualTextBox";
            this.notEqualTextBox.Size = new System.Drawing.Size(92, 20);
            this.notEqualTextBox.TabIndex = 19;
            // 
            // notEqualCheckBox
            // 
            this.notEqualCheckBox.AutoSize = true;
            this.notEqualCheckBox.Location = new System.Drawing.Point(12, 38);
            this.notEqualCheckBox.Name = "notEqualCheckBox";
            this.notEqualCheckBox.Size = new System.Drawing.Size(102, 17);
            this.notEqualCheckBox.TabIndex = 18;
            this.notEqualCheckBox.Text = "Is not equal to...";
            this.notEqualCheckBox.UseVisualStyleBackColor = true;
            this.notEqualCheckBox.CheckedChanged += new System.EventHandler(this.notEqualCheckBox_CheckedChanged);
            // 
            // equalTextBox
            // 
            this.equalTextBox.Enabled = false;
            this.equalTextBox.Location = new System.Drawing.Point(167, 10);
            this.equalTextBox.Name = "equalTextBox";
            this.equalTextBox.Size = new System.Drawing.Size(92, 20);
            this.equalTextBox.TabIndex = 17;
            // 
            // equalCheckBox
            // 
            this.equalCheckBox.AutoSize = true;
            this.equalCheckBox.Location = new System.Drawing.Point(12, 12);
            this.equalCheckBox.Name = "equalCheckBox";
            this.equalCheckBox.Size = new System.Drawing.Size(84, 17);
            this.equalCheckBox.TabIndex = 16;
            this.equalCheckBox.Text = "Is equal to...";
            this.equalCheckBox.UseVisualStyleBackColor = true;
            this.equalCheckBox.CheckedChanged += new System.EventHandler(this.equalCheckBox_CheckedChanged);
            // 
            // StringForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(283, 262);
            this.Controls.Add(this.elseCheckBox);
            this.Controls.Add(this.cancelbutton);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.notContainsTextBox);
            this.Controls.Add(this.notContainsCheckBox);
            this.Controls.Add(this.containsTextBox);
            this.Controls.Add(this.containsCheckBox);
            this.Controls.Add(this.endsTextBox);
            this.Controls.Add(this.endsCheckBox);
            this.Controls.Add(this.beginsTextBox);
            this.Controls.Add(this.beginsCheckBox);
            this.Controls.Add(this.notEqualTextBox);
            this.Controls.Add(this.notEqualCheckBox);
            this.Controls.Add(this.equalTextBox);
            this.Controls.Add(this.equalCheckBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StringForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose String";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
