namespace handBoard7.forms
{
    /// <summary>
    /// Picks one of the stored board designs.
    /// </summary>
    public class frmPreviewDesign : frmPanel
    {
        public frmPreviewDesign()
        {
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Text = "Select Design";
            TopMost = true;
            Size = new System.Drawing.Size(320, 240);
        }
    }
}
