using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace handBoard7.forms
{
    partial class frmCPanel
    {
        private System.Windows.Forms.DataGridView dgvPH;
        private System.Windows.Forms.DataGridView dgvPG;
        private DataGridViewTextBoxColumn colTimeG;
        private DataGridViewTextBoxColumn colNumG;
        private DataGridViewTextBoxColumn colNumH;
        private DataGridViewTextBoxColumn colTimeH;
        private Button btnVolIO;
        private Button btnHorn;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pCenterForm;
        private System.Windows.Forms.PictureBox picDownHome;
        private System.Windows.Forms.PictureBox picUpHome;
        private System.Windows.Forms.PictureBox picDownGuest;
        private System.Windows.Forms.PictureBox picUpGuest;
        private System.Windows.Forms.Button btnDDLOpenHome;
        private System.Windows.Forms.Button btnDDLGuestHome;
        private System.Windows.Forms.Button btnPeriod03;
        private System.Windows.Forms.Button btnPeriod02;
        private System.Windows.Forms.Panel pHideTO;
        private System.Windows.Forms.TextBox tbGuestPenalty;
        private System.Windows.Forms.TextBox tbHomePenalty;
        private System.Windows.Forms.Panel pPenalty;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnGuestNO;
        private System.Windows.Forms.Button btnHomeNO;
        private System.Windows.Forms.Button btnGuestOK;
        private System.Windows.Forms.Button btnHomeOK;
        private System.Windows.Forms.TextBox tbPeriod;
        private System.Windows.Forms.PictureBox picTOStartG;
        private System.Windows.Forms.PictureBox picTOStartH;
        private System.Windows.Forms.TextBox tbTO;
        private System.Windows.Forms.Label lblTOG_01;
        private System.Windows.Forms.Label lblTOH_01;
        private System.Windows.Forms.Label lblTOG_02;
        private System.Windows.Forms.Label lblTOH_02;
        private System.Windows.Forms.Label lblTOG_03;
        private System.Windows.Forms.Label lblTOH_03;
        private System.Windows.Forms.Label lblTitle03;
        private System.Windows.Forms.Label lblTitle01;
        private System.Windows.Forms.Label lblTitle02;
        private System.Windows.Forms.Button btnGuestPenalty_00;
        private System.Windows.Forms.Button btnHomePenalty_00;
        private System.Windows.Forms.Button btnGuestPenalty_02;
        private System.Windows.Forms.Button btnGuestPenalty_01;
        private System.Windows.Forms.DataGridViewImageColumn colCancelG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPenaltyG;
        private System.Windows.Forms.Button btnHomePenalty_02;
        private System.Windows.Forms.Button btnHomePenalty_01;
        private System.Windows.Forms.DataGridViewImageColumn colCancelH;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartH;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPenaltyH;
        private System.Windows.Forms.PictureBox picDownGuestFault;
        private System.Windows.Forms.PictureBox picUpGuestFault;
        internal System.Windows.Forms.TextBox tbFaultGuest;
        private System.Windows.Forms.PictureBox picDownHomeFault;
        private System.Windows.Forms.PictureBox picUpHomeFault;
        internal System.Windows.Forms.TextBox tbFaultHome;
        private System.Windows.Forms.Button btnNDICamera;
        private System.Windows.Forms.Button btnIcon06;
        private System.Windows.Forms.Button btnStorage;
        private System.Windows.Forms.Button btnEraseLB;
        private System.Windows.Forms.Button btnEraseLG;
        private System.Windows.Forms.Button btnEraseLH;
        private System.Windows.Forms.Button btnIconDel02;
        private System.Windows.Forms.Button btnIconDel01;
        private System.Windows.Forms.Button btnIcon05;
        private System.Windows.Forms.Button btnIcon04;
        private System.Windows.Forms.Button btnIcon02;
        private System.Windows.Forms.Button btnIcon01;
        private System.Windows.Forms.Button btnPeriod05;
        private System.Windows.Forms.Button btnPeriod04;
        private System.Windows.Forms.Button btnPeriod01;
        private System.Windows.Forms.PictureBox picStart;
        private System.Windows.Forms.PictureBox picStop;
        internal System.Windows.Forms.TextBox tbChronometer;
        private System.Windows.Forms.Button btnType04;
        private System.Windows.Forms.Button btnType03;
        private System.Windows.Forms.Button btnType02;
        private System.Windows.Forms.Button btnType01;
        private System.Windows.Forms.Panel pContainerGuest;
        private System.Windows.Forms.Button btnErase_tbExtra02;
        private System.Windows.Forms.Button btnErase_tbNameGuest;
        internal System.Windows.Forms.TextBox tbExtra02;
        internal System.Windows.Forms.TextBox tbfaulGuest;
        internal System.Windows.Forms.TextBox tbNameGuest;
        private System.Windows.Forms.Panel pContainerHome;
        private System.Windows.Forms.Button btnErase_tbExtra01;
        private System.Windows.Forms.Button btnErase_tbNameHome;
        internal System.Windows.Forms.TextBox tbExtra01;
        internal System.Windows.Forms.TextBox tbfaulHome;
        internal System.Windows.Forms.TextBox tbNameHome;
        private System.Windows.Forms.PictureBox picLogoBoard;
        private System.Windows.Forms.PictureBox picLogoGuest;
        private System.Windows.Forms.PictureBox picLogoHome;
        internal System.Windows.Forms.TextBox tbScoreGuest;
        private System.Windows.Forms.ComboBox cmbGuestPenalty;
        internal System.Windows.Forms.TextBox tbScoreHome;
        private System.Windows.Forms.ComboBox cmbHomePenalty;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Timer timeTimeout;
        private System.Windows.Forms.Timer timerFlick;
        private System.Windows.Forms.Button btnTopMost;

// ---------------------------------------------------------------
        //
        // the Sound ON/OFF button
        //
        private bool TryParseMmSsToSeconds(string input, out int seconds)
        {
            seconds = 0;
            if (string.IsNullOrWhiteSpace(input))
                return false;

            // Accept m:ss or mm:ss
            string text = input.Trim();

            if (TimeSpan.TryParseExact(
                    text,
                    new[] { @"m\:ss", @"mm\:ss" }, // invariant culture
                    CultureInfo.InvariantCulture,
                    TimeSpanStyles.None,
                    out var ts))
            {
                if (ts < TimeSpan.Zero) return false; // no negative mm:ss
                seconds = (int)ts.TotalSeconds;       // convert to total seconds
                return true;
            }
            return false;
        }

        private void btnVolIO_Click(object sender, EventArgs e)
        {
            SetFocus();
            // Toggle ON / OFF state
            cG.iSound = (cG.iSound == 1) ? 0 : 1;

            // Save new state
            cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "Sound", cG.iSound.ToString());
            if (cG.iSound == 1)
            {
                btnVolIO.ForeColor = Color.Green;
                btnVolIO.BackColor = Color.FromArgb(0, 64, 0);
                btnHorn.Visible = true;    
            }
            else
            {
                btnVolIO.ForeColor = Color.Red;
                btnVolIO.BackColor = Color.FromArgb(64, 0, 0);
                btnHorn.Visible = false;
            }
        }

        private void btnHorn_Click(object sender, EventArgs e)
        {
            PlaySound(2, false);
        }

// ---------------------------------------------------------------
        //
        // PENALTY
        //
        // Method to generate HTML rows (no header row)
        public string GetPenaltyHomeHTML()
        {
            var sb = new System.Text.StringBuilder();

            foreach (DataGridViewRow row in dgvPH.Rows)
            {
                if (row.IsNewRow) continue;

                string playerNum = row.Cells["colNumH"]?.Value?.ToString()?.Trim() ?? "";
                string penaltyTime = row.Cells["colTimeH"]?.Value?.ToString()?.Trim() ?? "";

                // Skip entirely empty rows
                if (string.IsNullOrEmpty(playerNum) && string.IsNullOrEmpty(penaltyTime))
                    continue;

                sb.AppendLine("  <div class='penaltyRowHome'>");
                sb.AppendLine("    <span class='playerNum'>" + System.Net.WebUtility.HtmlEncode(playerNum) + "</span>");
                sb.AppendLine("    <span class='penaltyTime'>" + System.Net.WebUtility.HtmlEncode(penaltyTime) + "</span>");
                sb.AppendLine("  </div>");
            }

            return sb.ToString();
        }

        public string GetPenaltyGuestHTML()
        {
            var sb = new System.Text.StringBuilder();

            foreach (DataGridViewRow row in dgvPG.Rows)
            {
                if (row.IsNewRow) continue;

                string playerNum = row.Cells["colNumG"]?.Value?.ToString()?.Trim() ?? "";
                string penaltyTime = row.Cells["colTimeG"]?.Value?.ToString()?.Trim() ?? "";

                // Skip entirely empty rows
                if (string.IsNullOrEmpty(playerNum) && string.IsNullOrEmpty(penaltyTime))
                    continue;

                // Each row as a flex box
                sb.AppendLine("  <div class='penaltyRowGuest'>");
                sb.AppendLine("    <span class='playerNum'>" + System.Net.WebUtility.HtmlEncode(playerNum) + "</span>");
                sb.AppendLine("    <span class='penaltyTime'>" + System.Net.WebUtility.HtmlEncode(penaltyTime) + "</span>");
                sb.AppendLine("  </div>");
            }

            return sb.ToString();
        }

        // ---------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
