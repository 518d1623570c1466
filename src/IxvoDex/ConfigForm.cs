/*
 * Edits the site URL, user name and password, which application settings store encrypted. Load
 * decrypts them into the text boxes; OK encrypts and saves them, then asks the site to check the
 * credentials.
 */
using System;
using System.Windows.Forms;

namespace IxvoDex
{
    public partial class ConfigForm : Form
    {
        public ConfigForm()
        {
            InitializeComponent();
        }

        private void ConfigForm_Load(object sender, EventArgs e)
        {
            // Each setting is stored as StringCipher.Encrypt output, so it is decrypted before
            // display.
            urlTextBox.Text = StringCipher.Decrypt(Properties.Settings.Default.XPLANURL);
            usernameTextBox.Text = StringCipher.Decrypt(Properties.Settings.Default.Username);
            passwordTextBox.Text = StringCipher.Decrypt(Properties.Settings.Default.Password);
        }

        /// <summary>
        /// Saves the settings, then closes with OK only if the site accepts the credentials;
        /// otherwise the form stays open so the user can correct them.
        /// </summary>
        private void okbutton_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.XPLANURL = StringCipher.Encrypt(urlTextBox.Text);
            Properties.Settings.Default.Username = StringCipher.Encrypt(usernameTextBox.Text);
            Properties.Settings.Default.Password = StringCipher.Encrypt(passwordTextBox.Text);
            Properties.Settings.Default.Save();
            // The plain password is set before the check runs and stays set even if the check
            // fails.
            ThisAddIn.Password = passwordTextBox.Text;

            try
            {
                if (ZenrorioClient.CheckCredentials())
                {
                    // The OK button carries no DialogResult of its own, so this is the only path
                    // that closes the form with OK.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (ZenrorioAPIException ex)
            {
                MessageBox.Show(ex.APIMessage);
            }
            catch (Exception ex)
            {
                ThisAddIn.Logger.Error("Error checking credentials", ex);
                MessageBox.Show("Unable to reach the site");
            }
        }
    }
}
