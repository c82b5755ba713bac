namespace handBoard7.forms
{
    /// <summary>
    /// The capture source of the chroma-key board.
    /// </summary>
    public class frm_CKCapture : frmCaptureSource
    {
        public frm_CKCapture() : base("CK") { }
    }
}
