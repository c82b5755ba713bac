using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// Picks one of the board designs stored for the current display type: "Default" is the
    /// type's own design in common/vizrt/storage/&lt;type&gt;, the others are its design folders.
    /// The one picked is recorded in SETTINGS/CURRENT, copied into the current design and drawn.
    /// </summary>
    public class frmPreviewDesign : frmPanel
    {
        private const string DEFAULT = "Default";
        private readonly ListBox lbDesigns = new ListBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };

        private static string Storage => "common/vizrt/storage/" + (cG.sDisplayType == "Sp" ? "St" : cG.sDisplayType);

        public frmPreviewDesign()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Text = "Select Design";
            TopMost = true;
            Size = new System.Drawing.Size(240, 200);
            lbDesigns.BackColor = BackColor;
            lbDesigns.ForeColor = ForeColor;
            lbDesigns.Items.Add(DEFAULT);
            if (Directory.Exists(Storage))
                lbDesigns.Items.AddRange(Directory.GetDirectories(Storage).Select(Path.GetFileName).OrderBy(n => n).ToArray<object>());
            string sCurrent = cRun.ReadXML("start.xml", "SETTINGS", "CURRENT", cG.sDisplayType);
            lbDesigns.SelectedItem = lbDesigns.Items.Contains(sCurrent) ? sCurrent : DEFAULT;
            lbDesigns.Click += SelectDesign;
            Controls.Add(lbDesigns);
        }

        private void SelectDesign(object sender, System.EventArgs e)
        {
            string sDesign = lbDesigns.SelectedItem?.ToString();
            if (sDesign == null) return;
            cRun.UpdateXML("start.xml", "SETTINGS", "CURRENT", cG.sDisplayType, sDesign == DEFAULT ? string.Empty : sDesign);
            cRun.CopyCurrent("common/vizrt/current", Storage, false);
            cRun.SetCurrentDesign();
            cRun.RedrawBoard();
        }
    }
}
