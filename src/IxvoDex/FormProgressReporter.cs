/*
 * Wraps a ProgressForm behind IProgressReporter. StartProgress sets the maximum and shows the
 * form, ReportProgress passes text and position through, and EndProgress closes it. GetReporter
 * creates a new form-backed reporter on each call.
 */
using Microsoft.Office.Interop.Word;

namespace IxvoDex
{
    class FormProgressReporter : IProgressReporter
    {
        private ProgressForm form;
        public FormProgressReporter()
        {
            form = new ProgressForm();
        }

        public void StartProgress(int maxProgress)
        {
            form.InitProgress(maxProgress);
            form.Show();
        }

        public void ReportProgress(string info, int position)
        {
            form.ReportProgress(info, position);
        }

        public void EndProgress()
        {
            form.Close();
        }

        public static IProgressReporter GetReporter()
        {
            return new FormProgressReporter();
        }
    }
}
