namespace IxvoDex
{
    /// <summary>
    /// Shows the progress of a long document pass: StartProgress, then ReportProgress with
    /// positions up to the maximum, then EndProgress.
    /// </summary>
    interface IProgressReporter
    {
        void StartProgress(int maxProgress);
        void ReportProgress(string info, int position);
        void EndProgress();
    }
}
