/*
 * Modal-style progress window updated from code running on the UI thread: InitProgress sets the
 * range and ReportProgress sets the message and position, then pumps pending messages so the
 * window repaints.
 */
namespace IxvoDex
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class ProgressForm : Form
    {
        public ProgressForm()
        {
            InitializeComponent();
        }

        public void InitProgress(int max)
        {
            this.progressBar1.Maximum = max;
            this.progressBar1.Minimum = 0;
            this.progressBar1.Value = 0;
        }

        public void ReportProgress(string info, int position)
        {
            var state = new Dictionary<string, object>();
            state.Add("info", info);
            state.Add("position", position);
            this.InternalReportProgress(state);
        }

        /// <summary>
        /// Application.DoEvents processes queued messages so the label and bar redraw while the
        /// caller keeps the UI thread busy; position must lie within the range set by InitProgress.
        /// </summary>
        private void InternalReportProgress(object state)
        {
            var d = (Dictionary<string, object>)state;
            this.label_info.Text = (string)d["info"];
            this.progressBar1.Value = (int)d["position"];
            Application.DoEvents();
        }
    }
}
