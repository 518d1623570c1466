/*
 * Restores every application setting to its default, then saves so the reset lasts beyond this
 * run.
 */
namespace IxvoDex
{
    public class clearprops
    {
        public void CheckAndResetSettings()
        {
            Properties.Settings.Default.Reset();
            Properties.Settings.Default.Save(); 
        }
    }
}
