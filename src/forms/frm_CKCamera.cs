namespace handBoard7.forms
{
    /// <summary>
    /// A camera or network stream on the chroma-key board.
    /// </summary>
    public class frm_CKCamera : frmPanel
    {
        public void Stop()
        {
        }
    }
}
