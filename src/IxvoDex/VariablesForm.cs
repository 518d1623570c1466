using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxvoDex
{
    public partial class VariablesForm : Form
    {
        private readonly Dictionary<string, TextBox> _textBoxes = new Dictionary<string, TextBox>();

        public VariablesForm(Dictionary<string, string> variables)
        {
            InitializeComponent();

            // One row (name label and value text box) per variable, built here because the count
            // varies.
            int y = 3;
            foreach (var variable in variables)
            {
                var label = new Label();
                label.Location = new Point(3, y + 3);
                label.AutoSize = true;
                label.Text = variable.Key;

                var textBox = new TextBox();
                textBox.Location = new Point(160, y);
                textBox.Size = new Size(190, 20);
                textBox.Text = variable.Value;

                variablesPanel.Controls.Add(label);
                variablesPanel.Controls.Add(textBox);
                _textBoxes.Add(variable.Key, textBox);
                y += 26;
            }
        }

        /// <summary>
        /// Returns each variable name with the text now in its box, in the original order.
        /// </summary>
        public Dictionary<string, string> GetVariables()
        {
            var result = new Dictionary<string, string>();
            foreach (var entry in _textBoxes)
            {
                result.Add(entry.Key, entry.Value.Text);
            }
            return result;
        }
    }
}
