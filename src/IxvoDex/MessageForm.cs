using System;
using System.Windows.Forms;

namespace IxvoDex
{
    /// <summary>
    /// A "please wait" box. The same instance is shown with ShowDialog and closed many times;
    /// closing a modal dialog only hides it, so the instance stays usable.
    /// </summary>
    public partial class MessageForm : Form
    {
        // A ShowDialog call is still on the stack, its dialog starting, up or closing.
        private bool _showing;
        // Close came while that dialog was starting; it ends the dialog once it is shown.
        private bool _closePending;
        // ShowDialog was asked for while the last dialog was closing; that call shows it again.
        private bool _showAgain;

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
        /// Returns when Close is called. Asked for while the last dialog is still closing, it
        /// returns at once and that dialog's call shows the box again when its loop has ended.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            if (_showing)
            {
                _showAgain = true;
                return DialogResult.None;
            }
            _showing = true;
            try
            {
                DialogResult result;
                do
                {
                    _showAgain = false;
                    _closePending = false;
                    result = base.ShowDialog();
                }
                while (_showAgain);
                return result;
            }
            finally
            {
                _showing = false;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (_closePending)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Safe to call from any thread.
        /// </summary>
        public new void Close()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Close));
                return;
            }
            _showAgain = false;
            if (IsHandleCreated)
            {
                base.Close();
            }
            else
            {
                // Form.Close disposes a form that has no handle yet, which would leave a starting
                // dialog's modal loop running.
                _closePending = _showing;
            }
        }
    }
}
