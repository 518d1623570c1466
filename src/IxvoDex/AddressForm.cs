/*
 * A modal picker that fills a drop-down with the given address types and returns the key of the
 * chosen one.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ZENRORIO;

namespace IxvoDex
{
    public partial class AddressForm : Form
    {
        public AddressForm(List<string> addressTypes)
        {
            InitializeComponent();
            FormUtils.UpdateCombobox(addressTypeComboBox, addressTypes, "Preferred");
        }

        /// <summary>
        /// The label of the chosen address type.
        /// </summary>
        public string GetAddressType()
        {
            // Expects a selected ComboBoxItem, as the constructor fills the list.
            return ((ComboBoxItem)addressTypeComboBox.SelectedItem).Key;
        }
    }
}
