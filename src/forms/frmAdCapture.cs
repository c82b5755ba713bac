namespace handBoard7.forms
{
    /// <summary>
    /// A screen capture on the Ad board's media area.
    /// </summary>
    public class frmAdCapture : frmPanel
    {
        public void Stop()
        {
        }
    }
}
