/*
 * Fills a WinForms ComboBox from key/value pairs and wraps each pair in ComboBoxItem, so the list
 * shows the value while the caller reads the key back from the selected item. The item whose key
 * matches the default is selected, or else the first item. The list overload turns each string
 * into an identical key and value, then reuses the dictionary path.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZENRORIO
{
    class ComboBoxItem
    {
        public string Key { get; set; }
        public string Value { get; set; }

        public ComboBoxItem(KeyValuePair<string, string> kvp)
        {
            Key = kvp.Key;
            Value = kvp.Value;
        }
        /// <summary>
        /// The ComboBox shows items through ToString, so Value is the visible text.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

    static class FormUtils
    {
        public static void UpdateCombobox(ComboBox control, Dictionary<string, string> options, string default_value)
        {
            ComboBoxItem item;
            ComboBoxItem selectedItem = null;

            control.Items.Clear();
            control.BeginUpdate();
            try
            {
                //Populate the ComboBox items
                foreach (KeyValuePair<string, string> kvp in options)
                {
                    item = new ComboBoxItem(kvp);
                    control.Items.Add(item);

                    //We may have a default value, lets store that while we are updating the combobox
                    if (item.Key == default_value)
                    {
                        selectedItem = item;
                    }

                }
            }
            finally
            {
                control.EndUpdate();
            }

            //Set the currently selected option
            if (selectedItem != null)
            {
                control.SelectedItem = selectedItem;
            }
            else
            {
                // With no options the cleared list has nothing to select.
                if (control.Items.Count > 0)
                { control.SelectedIndex = 0; }
            }
        }

        public static void UpdateCombobox(ComboBox control, List<string> options, string default_value)
        {
            // ToDictionary throws ArgumentException if the list holds the same string twice.
            var choices = options.ToDictionary(x => x, x => x);
            UpdateCombobox(control, choices, default_value);
        }
    }
}
