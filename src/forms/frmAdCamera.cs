namespace handBoard7.forms
{
    /// <summary>
    /// A camera or network stream on the Ad board's media area.
    /// </summary>
    public class frmAdCamera : frmPanel
    {
        public void Stop()
        {
        }
    }
}
