using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// What the match event editors share: the team, a player from its list (or typed as
    /// "number name"), the minute, a title, and Hide and Back. An event goes to the CK board's
    /// overlay when the display type is CK, otherwise to the HTML board, and is recorded in the
    /// timeline.
    /// </summary>
    public class frmEventEditor : frmPanel
    {
        protected readonly RadioButton rbHome = new RadioButton { Text = "Home", AutoSize = true, Checked = true };
        protected readonly RadioButton rbGuest = new RadioButton { Text = "Guest", AutoSize = true };
        protected readonly ComboBox cmbPlayer = NewPlayerBox();
        protected readonly TextBox tbMinute = new TextBox { Width = 60 };
        protected readonly TextBox tbTitle = new TextBox { Width = 260 };
        protected readonly FlowLayoutPanel pKinds = new FlowLayoutPanel { AutoSize = true, WrapContents = true, MaximumSize = new Size(420, 0) };
        private readonly TableLayoutPanel pFields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };

        protected string Side => rbHome.Checked ? "Home" : "Guest";
        protected static bool CK => cG.sDisplayType == "CK";
        protected static string Blank => Path.GetFullPath("common/images/Blank.png");

        public frmEventEditor()
        {
            var pButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(4) };
            pButtons.Controls.Add(NewButton("Hide", (s, e) => HideEvent()));
            pButtons.Controls.Add(NewButton("Back", (s, e) => Hide()));
            Controls.Add(pFields);
            Controls.Add(pButtons);
            var pSide = new FlowLayoutPanel { AutoSize = true };
            pSide.Controls.AddRange(new Control[] { rbHome, rbGuest });
            rbHome.CheckedChanged += (s, e) => FillPlayers();
            AddRow("Title", tbTitle);
            AddRow("Team", pSide);
            AddRow("Player", cmbPlayer);
            AddRow("Minute", tbMinute);
            AddRow("Show", pKinds);
        }

        protected static ComboBox NewPlayerBox() => new ComboBox { Width = 220 };

        protected void AddRow(string sLabel, Control control)
        {
            pFields.Controls.Add(new Label { Text = sLabel, AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            pFields.Controls.Add(control);
        }


        protected void AddKind(string sText, EventHandler click)
        {
            pKinds.Controls.Add(NewButton(sText, click));
        }

        /// <summary>
        /// Shows the editor with the team's players and the clock's minute.
        /// </summary>
        protected void Open(string sTitle)
        {
            tbTitle.Text = sTitle;
            tbMinute.Text = cG.f_MAIN.GetEventMinute();
            FillPlayers();
            ShowForm();
        }

        protected virtual void FillPlayers()
        {
            Fill(cmbPlayer);
        }

        protected void Fill(ComboBox cmb)
        {
            cmb.Items.Clear();
            foreach (string type in new[] { "P", "S" })
                foreach (var p in cRun.GetPlayerList("common/data/players" + Side + ".xml", type)) cmb.Items.Add(p["Number"] + " " + p["Name"]);
        }

        /// <summary>
        /// Number, name and picture of the player chosen or typed ("7 Name", "Name" or "7").
        /// </summary>
        protected (string Number, string Name, string Image) Player(ComboBox cmb)
        {
            string text = cmb.Text.Trim();
            string[] parts = text.Split(new[] { ' ' }, 2);
            bool numbered = parts[0].Length > 0 && parts[0].All(char.IsDigit);
            string number = numbered ? parts[0] : string.Empty;
            string name = numbered ? (parts.Length > 1 ? parts[1] : string.Empty) : text;
            string image = new[] { "P", "S" }.SelectMany(t => cRun.GetPlayerList("common/data/players" + Side + ".xml", t))
                .FirstOrDefault(p => p["Number"] == number && File.Exists(p["PathForEvents"]))?["PathForEvents"];
            return (number, name, image ?? Blank);
        }

        protected string TeamLogo => File.Exists(cG.f_MAIN.GetTeamLogo(Side)) ? cG.f_MAIN.GetTeamLogo(Side) : Blank;

        protected static string Sponsor
        {
            get
            {
                string s = cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoSponsor");
                return File.Exists(s) ? s : Blank;
            }
        }

        protected static string Image(string sCode) => Path.GetFullPath(cRun.ConvertpicE0X2Img(sCode));

        /// <summary>
        /// Records the event for its side in the timeline.
        /// </summary>
        protected void Record(string sText, string sCode)
        {
            if (rbHome.Checked) cG.f_MAIN.AddSummary(sText, tbMinute.Text, string.Empty, string.Empty, sCode, string.Empty);
            else cG.f_MAIN.AddSummary(string.Empty, string.Empty, tbMinute.Text, sText, sCode, string.Empty);
        }

        /// <summary>
        /// Takes the overlay off the board again.
        /// </summary>
        protected void HideEvent()
        {
            if (CK) cG.f_MAIN.ExecuteJS_CK(null, "loadHTML('dynamicHTML01','blank');", null);
            else cG.f_MAIN.MainDisplayShow();
        }
    }
}
