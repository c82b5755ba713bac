namespace handBoard7.forms
{
    /// <summary>
    /// The settings panel: game mode, language, remote control.
    /// </summary>
    public class frmCSettings : frmPanel
    {
        public void OpenLanguage(string sType)
        {
        }

        public void OpenRemote()
        {
        }
    }
}
