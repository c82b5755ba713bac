namespace handBoard7.forms
{
    /// <summary>
    /// The capture source of the Ad board's media area.
    /// </summary>
    public class frmAdCapture : frmCaptureSource
    {
        public frmAdCapture() : base("Ad") { }
    }
}
