namespace handBoard7.forms
{
    /// <summary>
    /// A screen capture on the chroma-key board.
    /// </summary>
    public class frm_CKCapture : frmPanel
    {
        public void Stop()
        {
        }
    }
}
