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
