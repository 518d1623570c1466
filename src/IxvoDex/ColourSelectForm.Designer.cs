namespace IxvoDex
{
    partial class ColourSelectForm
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
            this.normalHighlightCheckBox = new System.Windows.Forms.CheckBox();
            this.yellowCheckBox = new System.Windows.Forms.CheckBox();
            this.brightGreenCheckBox = new System.Windows.Forms.CheckBox();
            this.turquoiseCheckBox = new System.Windows.Forms.CheckBox();
            this.pinkCheckBox = new System.Windows.Forms.CheckBox();
            this.blueCheckBox = new System.Windows.Forms.CheckBox();
            this.redCheckBox = new System.Windows.Forms.CheckBox();
            this.darkBlueCheckBox = new System.Windows.Forms.CheckBox();
            this.tealCheckBox = new System.Windows.Forms.CheckBox();
            this.greenCheckBox = new System.Windows.Forms.CheckBox();
            this.violetCheckBox = new System.Windows.Forms.CheckBox();
            this.darkRedCheckBox = new System.Windows.Forms.CheckBox();
            this.darkYellowCheckBox = new System.Windows.Forms.CheckBox();
            this.gray25CheckBox = new System.Windows.Forms.CheckBox();
            this.gray50CheckBox = new System.Windows.Forms.CheckBox();
            this.blackCheckBox = new System.Windows.Forms.CheckBox();
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // normalHighlightCheckBox
            // 
            this.normalHighlightCheckBox.AutoSize = true;
            this.normalHighlightCheckBox.Location = new System.Drawing.Point(12, 12);
            this.normalHighlightCheckBox.Name = "normalHighlightCheckBox";
            this.normalHighlightCheckBox.Size = new System.Drawing.Size(200, 17);
            this.normalHighlightCheckBox.TabIndex = 0;
            this.normalHighlightCheckBox.Text = "Normal highlight (all colours)";
            this.normalHighlightCheckBox.UseVisualStyleBackColor = true;
            // 
            // yellowCheckBox
            // 
            this.yellowCheckBox.AutoSize = true;
            this.yellowCheckBox.Location = new System.Drawing.Point(12, 35);
            this.yellowCheckBox.Name = "yellowCheckBox";
            this.yellowCheckBox.Size = new System.Drawing.Size(56, 17);
            this.yellowCheckBox.TabIndex = 1;
            this.yellowCheckBox.Text = "Yellow";
            this.yellowCheckBox.UseVisualStyleBackColor = true;
            // 
            // brightGreenCheckBox
            // 
            this.brightGreenCheckBox.AutoSize = true;
            this.brightGreenCheckBox.Location = new System.Drawing.Point(12, 58);
            this.brightGreenCheckBox.Name = "brightGreenCheckBox";
            this.brightGreenCheckBox.Size = new System.Drawing.Size(92, 17);
            this.brightGreenCheckBox.TabIndex = 2;
            this.brightGreenCheckBox.Text = "Bright green";
            this.brightGreenCheckBox.UseVisualStyleBackColor = true;
            // 
            // turquoiseCheckBox
            // 
            this.turquoiseCheckBox.AutoSize = true;
            this.turquoiseCheckBox.Location = new System.Drawing.Point(12, 81);
            this.turquoiseCheckBox.Name = "turquoiseCheckBox";
            this.turquoiseCheckBox.Size = new System.Drawing.Size(74, 17);
            this.turquoiseCheckBox.TabIndex = 3;
            this.turquoiseCheckBox.Text = "Turquoise";
            this.turquoiseCheckBox.UseVisualStyleBackColor = true;
            // 
            // pinkCheckBox
            // 
            this.pinkCheckBox.AutoSize = true;
            this.pinkCheckBox.Location = new System.Drawing.Point(12, 104);
            this.pinkCheckBox.Name = "pinkCheckBox";
            this.pinkCheckBox.Size = new System.Drawing.Size(44, 17);
            this.pinkCheckBox.TabIndex = 4;
            this.pinkCheckBox.Text = "Pink";
            this.pinkCheckBox.UseVisualStyleBackColor = true;
            // 
            // blueCheckBox
            // 
            this.blueCheckBox.AutoSize = true;
            this.blueCheckBox.Location = new System.Drawing.Point(12, 127);
            this.blueCheckBox.Name = "blueCheckBox";
            this.blueCheckBox.Size = new System.Drawing.Size(44, 17);
            this.blueCheckBox.TabIndex = 5;
            this.blueCheckBox.Text = "Blue";
            this.blueCheckBox.UseVisualStyleBackColor = true;
            // 
            // redCheckBox
            // 
            this.redCheckBox.AutoSize = true;
            this.redCheckBox.Location = new System.Drawing.Point(12, 150);
            this.redCheckBox.Name = "redCheckBox";
            this.redCheckBox.Size = new System.Drawing.Size(40, 17);
            this.redCheckBox.TabIndex = 6;
            this.redCheckBox.Text = "Red";
            this.redCheckBox.UseVisualStyleBackColor = true;
            // 
            // darkBlueCheckBox
            // 
            this.darkBlueCheckBox.AutoSize = true;
            this.darkBlueCheckBox.Location = new System.Drawing.Point(12, 173);
            this.darkBlueCheckBox.Name = "darkBlueCheckBox";
            this.darkBlueCheckBox.Size = new System.Drawing.Size(74, 17);
            this.darkBlueCheckBox.TabIndex = 7;
            this.darkBlueCheckBox.Text = "Dark blue";
            this.darkBlueCheckBox.UseVisualStyleBackColor = true;
            // 
            // tealCheckBox
            // 
            this.tealCheckBox.AutoSize = true;
            this.tealCheckBox.Location = new System.Drawing.Point(212, 12);
            this.tealCheckBox.Name = "tealCheckBox";
            this.tealCheckBox.Size = new System.Drawing.Size(44, 17);
            this.tealCheckBox.TabIndex = 8;
            this.tealCheckBox.Text = "Teal";
            this.tealCheckBox.UseVisualStyleBackColor = true;
            // 
            // greenCheckBox
            // 
            this.greenCheckBox.AutoSize = true;
            this.greenCheckBox.Location = new System.Drawing.Point(212, 35);
            this.greenCheckBox.Name = "greenCheckBox";
            this.greenCheckBox.Size = new System.Drawing.Size(50, 17);
            this.greenCheckBox.TabIndex = 9;
            this.greenCheckBox.Text = "Green";
            this.greenCheckBox.UseVisualStyleBackColor = true;
            // 
            // violetCheckBox
            // 
            this.violetCheckBox.AutoSize = true;
            this.violetCheckBox.Location = new System.Drawing.Point(212, 58);
            this.violetCheckBox.Name = "violetCheckBox";
            this.violetCheckBox.Size = new System.Drawing.Size(56, 17);
            this.violetCheckBox.TabIndex = 10;
            this.violetCheckBox.Text = "Violet";
            this.violetCheckBox.UseVisualStyleBackColor = true;
            // 
            // darkRedCheckBox
            // 
            this.darkRedCheckBox.AutoSize = true;
            this.darkRedCheckBox.Location = new System.Drawing.Point(212, 81);
            this.darkRedCheckBox.Name = "darkRedCheckBox";
            this.darkRedCheckBox.Size = new System.Drawing.Size(68, 17);
            this.darkRedCheckBox.TabIndex = 11;
            this.darkRedCheckBox.Text = "Dark red";
            this.darkRedCheckBox.UseVisualStyleBackColor = true;
            // 
            // darkYellowCheckBox
            // 
            this.darkYellowCheckBox.AutoSize = true;
            this.darkYellowCheckBox.Location = new System.Drawing.Point(212, 104);
            this.darkYellowCheckBox.Name = "darkYellowCheckBox";
            this.darkYellowCheckBox.Size = new System.Drawing.Size(86, 17);
            this.darkYellowCheckBox.TabIndex = 12;
            this.darkYellowCheckBox.Text = "Dark yellow";
            this.darkYellowCheckBox.UseVisualStyleBackColor = true;
            // 
            // gray25CheckBox
            // 
            this.gray25CheckBox.AutoSize = true;
            this.gray25CheckBox.Location = new System.Drawing.Point(212, 127);
            this.gray25CheckBox.Name = "gray25CheckBox";
            this.gray25CheckBox.Size = new System.Drawing.Size(68, 17);
            this.gray25CheckBox.TabIndex = 13;
            this.gray25CheckBox.Text = "Gray 25%";
            this.gray25CheckBox.UseVisualStyleBackColor = true;
            // 
            // gray50CheckBox
            // 
            this.gray50CheckBox.AutoSize = true;
            this.gray50CheckBox.Location = new System.Drawing.Point(212, 150);
            this.gray50CheckBox.Name = "gray50CheckBox";
            this.gray50CheckBox.Size = new System.Drawing.Size(68, 17);
            this.gray50CheckBox.TabIndex = 14;
            this.gray50CheckBox.Text = "Gray 50%";
            this.gray50CheckBox.UseVisualStyleBackColor = true;
            // 
            // blackCheckBox
            // 
            this.blackCheckBox.AutoSize = true;
            this.blackCheckBox.Location = new System.Drawing.Point(212, 173);
            this.blackCheckBox.Name = "blackCheckBox";
            this.blackCheckBox.Size = new System.Drawing.Size(50, 17);
            this.blackCheckBox.TabIndex = 15;
            this.blackCheckBox.Text = "Black";
            this.blackCheckBox.UseVisualStyleBackColor = true;
            // 
            // okbutton
            // 
            this.okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okbutton.Location = new System.Drawing.Point(228, 206);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(83, 27);
            this.okbutton.TabIndex = 16;
            this.okbutton.Text = "OK";
            this.okbutton.UseVisualStyleBackColor = true;
            // 
            // cancelbutton
            // 
            this.cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelbutton.Location = new System.Drawing.Point(317, 206);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(83, 27);
            this.cancelbutton.TabIndex = 17;
            this.cancelbutton.Text = "Cancel";
            this.cancelbutton.UseVisualStyleBackColor = true;
            // 
            // ColourSelectForm
            // 
            this.AcceptButton = this.okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelbutton;
            this.ClientSize = new System.Drawing.Size(412, 247);
            this.Controls.Add(this.normalHighlightCheckBox);
            this.Controls.Add(this.yellowCheckBox);
            this.Controls.Add(this.brightGreenCheckBox);
            this.Controls.Add(this.turquoiseCheckBox);
            this.Controls.Add(this.pinkCheckBox);
            this.Controls.Add(this.blueCheckBox);
            this.Controls.Add(this.redCheckBox);
            this.Controls.Add(this.darkBlueCheckBox);
            this.Controls.Add(this.tealCheckBox);
            this.Controls.Add(this.greenCheckBox);
            this.Controls.Add(this.violetCheckBox);
            this.Controls.Add(this.darkRedCheckBox);
            this.Controls.Add(this.darkYellowCheckBox);
            this.Controls.Add(this.gray25CheckBox);
            this.Controls.Add(this.gray50CheckBox);
            this.Controls.Add(this.blackCheckBox);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.cancelbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColourSelectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Highlight Colours";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox normalHighlightCheckBox;
        private System.Windows.Forms.CheckBox yellowCheckBox;
        private System.Windows.Forms.CheckBox brightGreenCheckBox;
        private System.Windows.Forms.CheckBox turquoiseCheckBox;
        private System.Windows.Forms.CheckBox pinkCheckBox;
        private System.Windows.Forms.CheckBox blueCheckBox;
        private System.Windows.Forms.CheckBox redCheckBox;
        private System.Windows.Forms.CheckBox darkBlueCheckBox;
        private System.Windows.Forms.CheckBox tealCheckBox;
        private System.Windows.Forms.CheckBox greenCheckBox;
        private System.Windows.Forms.CheckBox violetCheckBox;
        private System.Windows.Forms.CheckBox darkRedCheckBox;
        private System.Windows.Forms.CheckBox darkYellowCheckBox;
        private System.Windows.Forms.CheckBox gray25CheckBox;
        private System.Windows.Forms.CheckBox gray50CheckBox;
        private System.Windows.Forms.CheckBox blackCheckBox;
        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.Button cancelbutton;
    }
}
