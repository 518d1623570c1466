using System.Windows.Forms;

namespace IxvoDex
{
    /// <summary>
    /// A "please wait" box. The same instance is shown with ShowDialog and closed many times;
    /// closing a modal dialog only hides it, so the instance stays usable.
    /// </summary>
    public partial class MessageForm : Form
    {
        public MessageForm(string text)
        {
            InitializeComponent();
            messageLabel.Text = text;
        }

        /// <summary>
        /// Safe to call from any thread.
        /// </summary>
        public void SetMessage(string text)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => messageLabel.Text = text));
            }
            else
            {
                messageLabel.Text = text;
            }
        }

        /// <summary>
        /// Safe to call from any thread.
        /// </summary>
        public new void Close()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(base.Close));
            }
            else
            {
                base.Close();
            }
        }
    }
}
