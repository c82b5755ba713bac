namespace handBoard7.forms
{
    /// <summary>
    /// The camera source of the chroma-key board.
    /// </summary>
    public class frm_CKCamera : frmCameraSource
    {
        public frm_CKCamera() : base("CK") { }
    }
}
