namespace IxvoDex
{
    partial class AddressForm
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
            this.addressTypeLabel = new System.Windows.Forms.Label();
            this.addressTypeComboBox = new System.Windows.Forms.ComboBox();
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // addressTypeLabel
            // 
            this.addressTypeLabel.AutoSize = true;
            this.addressTypeLabel.Location = new System.Drawing.Point(12, 15);
            this.addressTypeLabel.Name = "addressTypeLabel";
            this.addressTypeLabel.Size = new System.Drawing.Size(71, 13);
            this.addressTypeLabel.TabIndex = 0;
            this.addressTypeLabel.Text = "Address type";
            // 
            // addressTypeComboBox
            // 
            this.addressTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.addressTypeComboBox.FormattingEnabled = true;
            this.addressTypeComboBox.Location = new System.Drawing.Point(90, 12);
            this.addressTypeComboBox.Name = "addressTypeComboBox";
            this.addressTypeComboBox.Size = new System.Drawing.Size(141, 21);
            this.addressTypeComboBox.TabIndex = 1;
            // 
            // okbutton
            // 
            this.okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okbutton.Location = new System.Drawing.Point(59, 48);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(83, 27);
            this.okbutton.TabIndex = 2;
            this.okbutton.Text = "OK";
            this.okbutton.UseVisualStyleBackColor = true;
            // 
            // cancelbutton
            // 
            this.cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelbutton.Location = new System.Drawing.Point(148, 48);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(83, 27);
            this.cancelbutton.TabIndex = 3;
            this.cancelbutton.Text = "Cancel";
            this.cancelbutton.UseVisualStyleBackColor = true;
            // 
            // AddressForm
            // 
            this.AcceptButton = this.okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelbutton;
            this.ClientSize = new System.Drawing.Size(245, 89);
            this.Controls.Add(this.addressTypeLabel);
            this.Controls.Add(this.addressTypeComboBox);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.cancelbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Address Type";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label addressTypeLabel;
        private System.Windows.Forms.ComboBox addressTypeComboBox;
        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.Button cancelbutton;
    }
}
