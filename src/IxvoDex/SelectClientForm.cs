/*
 * Lets the user search clients by text and pick one: Search fills the drop-down from
 * ZenrorioClient.SearchClients, OK is enabled only while an item is selected, and the caller then
 * reads the item's key and label.
 */
using System;
using System.Windows.Forms;
using ZENRORIO;

namespace IxvoDex
{
    public partial class SelectClientForm : Form
    {
        public SelectClientForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The id of the selected client.
        /// </summary>
        public int SelectedClient
        {
            // This throws when nothing is selected or the key is not an integer, so read it only
            // after the dialog returns OK.
            get { return int.Parse(((ComboBoxItem)clientComboBox.SelectedItem).Key); }
        }

        /// <summary>
        /// The name of the selected client.
        /// </summary>
        public string SelectedClientName
        {
            get { return ((ComboBoxItem)clientComboBox.SelectedItem).Value; }
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            try
            {
                var clients = ZenrorioClient.SearchClients(searchTextBox.Text);
                FormUtils.UpdateCombobox(clientComboBox, clients, null);
            }
            catch (ZenrorioAPIException ex)
            {
                MessageBox.Show(ex.APIMessage);
            }
            catch (Exception ex)
            {
                ThisAddIn.Logger.Error("Client search failed", ex);
                MessageBox.Show("Client search failed");
            }
            // This runs whether or not the search failed, so OK follows whatever the list holds
            // afterwards.
            checkOKButton();
        }

        private void clientComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkOKButton();
        }

        private void checkOKButton()
        {
            okbutton.Enabled = clientComboBox.SelectedItem != null;
        }
    }
}
