namespace handBoard7.forms
{
    /// <summary>
    /// The camera source of the Ad board's media area.
    /// </summary>
    public class frmAdCamera : frmCameraSource
    {
        public frmAdCamera() : base("Ad") { }
    }
}
