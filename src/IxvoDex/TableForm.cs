using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ZENRORIO;

namespace IxvoDex
{
    /// <summary>
    /// Lets the user pick the columns (in order) and table format of a record-list table tag.
    /// </summary>
    public partial class TableForm : Form
    {
        private readonly string _entity;
        private readonly JArray _row;

        public TableForm(string entity, object row, List<Object> tableFormats)
        {
            InitializeComponent();

            _entity = entity;
            _row = row as JArray;

            // List box items hold the field code as Key and show the label.
            foreach (JArray field in _row[3] as JArray)
            {
                availableListBox.Items.Add(new ComboBoxItem(
                    new KeyValuePair<string, string>(field[0].Value<string>(), field[2].ToString())));
            }

            formatComboBox.Items.Add("");
            foreach (var format in tableFormats ?? new List<Object>())
            {
                formatComboBox.Items.Add(format.ToString());
            }
            formatComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds "&lt;:=" + entity + list + ".table('code1,code2'[, table_format='f']):&gt; ".
        /// </summary>
        public string GetOutput()
        {
            var codes = chosenListBox.Items.Cast<ComboBoxItem>()
                .Select(item => FormHelper.GetPythonString(item.Key));
            string result = "<:=" + _entity + _row[0].Value<string>() + ".table('" + string.Join(",", codes) + "'";

            string format = formatComboBox.SelectedItem as string;
            if (!string.IsNullOrEmpty(format))
            {
                result += ", table_format='" + FormHelper.GetPythonString(format) + "'";
            }

            return result + "):> ";
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            moveBetween(availableListBox, chosenListBox);
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            moveBetween(chosenListBox, availableListBox);
        }

        private void moveUpButton_Click(object sender, EventArgs e)
        {
            move(chosenListBox, true);
        }

        private void moveDownButton_Click(object sender, EventArgs e)
        {
            move(chosenListBox, false);
        }

        // moves the selected item to the end of the other list box; OK needs a chosen column
        private void moveBetween(ListBox from, ListBox to)
        {
            object item = from.SelectedItem;

            if (item == null)
            {
                return;
            }

            from.Items.Remove(item);
            to.Items.Add(item);
            okbutton.Enabled = chosenListBox.Items.Count > 0;
        }

        // move the selected item in a listbox up or down and sets
        // the new position as selected
        private void move(ListBox lbox, bool up)
        {
            int index = lbox.SelectedIndex;

            if (index == -1)
            {
                return;
            }

            object item = lbox.Items[index];
            lbox.Items.RemoveAt(index);

            if (up)
            {
                lbox.Items.Insert(Math.Max(0, index - 1), item);
            }
            else
            {
                lbox.Items.Insert(Math.Min(lbox.Items.Count, index + 1), item);
            }

            lbox.SelectedItem = item;
        }
    }
}
