/*
 * Runs a fixed-size settings dialog for period lengths, period labels, penalty slots, the timeout
 * and the cumulative-time flag, and stores them both in the shared cG fields and in start.xml. The
 * constructor first fills every box from a preset through SetHand, then LoadDefaults overwrites
 * those boxes with whatever start.xml supplies, so saved values win over preset ones. Preset
 * buttons refill the boxes on demand, and Leave handlers turn numeric boxes back into integers.
 * Saving checks the joined period and penalty strings, falls back when they fail, updates cG and
 * writes the BOARD and PERIOD sections back to start.xml.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

namespace handBoard7.forms
{
    public class frmTimeSet : Form
    {
        /// <summary>
        /// Written to BOARD/Mode on save; every preset button handler sets it to 0 and nothing else
        /// in this class assigns it.
        /// </summary>
        private int iMode;
        private Button btnType02;
        private Button btnType01;
        private TextBox tbP01;
        private Label lblP01;
        private Label lblP02;
        private TextBox tbP02;
        private Label lblP03;
        private TextBox tbP03;
        private Label lblP04;
        private TextBox tbP04;
        private Label lblTO01;
        private TextBox tbTO01;
        private Label lblP00;
        private Label lblPen00;
        private Label lblPen01;
        private TextBox tbPen01;
        private TextBox tbPen11;
        private Label label9;
        private Label label10;
        private TextBox tbPen21;
        private Label lblPen02;
        private TextBox tbPen02;
        private Label label12;
        private TextBox tbPen31;
        private Label lblPen03;
        private TextBox tbPen03;
        private Label lblPen04;
        private TextBox tbPen04;
        private Label lblTO00;
        private Label lblB00;
        private Label lblB01;
        private CheckBox cbTO;
        private Button btnOk;
        private Button btnNo;
        private CheckBox cbBehavior;
        private TextBox tbP41;
        private TextBox tbP31;
        private TextBox tbP21;
        private TextBox tbP11;
        private Button btnType03;
        /// <summary>
        /// Designer container released in Dispose; InitializeComponent never fills it, so it stays
        /// null unless components are added elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmTimeSet()
        {
            InitializeComponent();

            btnOk.Text = cRun.ReadXML("common/xml/lang.xml", "LANG", "SaveApply", cG.sLang);
            btnNo.Text = cRun.ReadXML("common/xml/lang.xml", "LANG", "Cancel", cG.sLang);

            // The preset must run before LoadDefaults; in the reverse order the hard-coded preset
            // values would replace the ones just read from start.xml.
            SetHand();
            LoadDefaults();
        }

        /// <summary>
        /// Reads start.xml into both the controls and the cG fields, changing only what the file
        /// supplies and leaving preset values for the rest. Any exception is written to the
        /// console, and whatever was assigned before it stays in place.
        /// </summary>
        private void LoadDefaults()
        {
            try
            {
                if (string.IsNullOrWhiteSpace("start.xml")) return;
                var doc = XDocument.Load("start.xml");
                var root = doc.Root;
                if (root == null) return;

                var boardElem = root.Element("BOARD");
                if (boardElem != null)
                {
                    var penaltyConfigValue = boardElem.Element("PenaltyConfig")?.Value;
                    if (!string.IsNullOrWhiteSpace(penaltyConfigValue))
                    {
                        // Positions alternate between a duration box and a text box: 0 tbPen01, 1
                        // tbPen11, 2 tbPen02, 3 tbPen21, 4 tbPen03, 5 tbPen31, 6 tbPen04. With
                        // "90;A" only the first two boxes change.
                        var penaltyParts = penaltyConfigValue.Split(';');
                        if (penaltyParts.Length > 0) tbPen01.Text = penaltyParts[0].Trim();
                        if (penaltyParts.Length > 1) tbPen11.Text = penaltyParts[1].Trim();
                        if (penaltyParts.Length > 2) tbPen02.Text = penaltyParts[2].Trim();
                        if (penaltyParts.Length > 3) tbPen21.Text = penaltyParts[3].Trim();
                        if (penaltyParts.Length > 4) tbPen03.Text = penaltyParts[4].Trim();
                        if (penaltyParts.Length > 5) tbPen31.Text = penaltyParts[5].Trim();
                        if (penaltyParts.Length > 6) tbPen04.Text = penaltyParts[6].Trim();
                    }

                    var cumulativeTimeValue = boardElem.Element("CumulativeTime")?.Value;
                    // Only "1" or a case-insensitive "true" checks the box; a missing element or
                    // any other text unchecks it.
                    cbBehavior.Checked = (cumulativeTimeValue == "1") || (cumulativeTimeValue?.Equals("true", StringComparison.OrdinalIgnoreCase) ?? false);

                    if (int.TryParse(boardElem.Element("PlayersInPenaltyMax")?.Value, out var playersMaxValue))
                    {
                        cG.iPlayersInPenaltyMax = playersMaxValue;
                        // The box shows the stored maximum plus one, and btnOk_Click subtracts one
                        // again. If PenaltyConfig has fewer than 7 parts and PlayersInPenaltyMax
                        // is 2, tbPen04 becomes "3" and a later save stores 2.
                        if (string.IsNullOrWhiteSpace(tbPen04.Text) || (penaltyConfigValue?.Split(';').Length ?? 0) < 7) tbPen04.Text = (playersMaxValue + 1).ToString();
                    }
                }

                var periodElem = root.Element("PERIOD");
                if (periodElem != null)
                {
                    if (int.TryParse(periodElem.Element("P1")?.Value, out var p1Value))
                    {
                        cG.iP1 = p1Value;
                        tbP01.Text = p1Value.ToString();
                    }
                    if (int.TryParse(periodElem.Element("P2")?.Value, out var p2Value))
                    {
                        cG.iP2 = p2Value;
                        tbP02.Text = p2Value.ToString();
                    }
                    if (int.TryParse(periodElem.Element("P3")?.Value, out var p3Value))
                    {
                        cG.iP3 = p3Value;
                        tbP03.Text = p3Value.ToString();
                    }
                    if (int.TryParse(periodElem.Element("P4")?.Value, out var p4Value))
                    {
                        cG.iP4 = p4Value;
                        tbP04.Text = p4Value.ToString();
                    }

                    // A missing or non-numeric Timeout leaves cG.iTO as it was and only copies it
                    // into the box.
                    if (int.TryParse(periodElem.Element("Timeout")?.Value, out var toValue))
                    {
                        cG.iTO = toValue;
                        tbTO01.Text = toValue.ToString();
                    }
                    else
                    {
                        tbTO01.Text = cG.iTO.ToString();
                    }

                    // bool.TryParse accepts only "True" or "False" in any case, so a stored "1"
                    // falls through to the current cG.bTO.
                    if (bool.TryParse(periodElem.Element("UseTimeout")?.Value, out var useTimeoutValue))
                    {
                        cG.bTO = useTimeoutValue;
                        cbTO.Checked = useTimeoutValue;
                    }
                    else
                    {
                        cbTO.Checked = cG.bTO;
                    }

                    // A missing element keeps the preset label, but an element that is present and
                    // empty clears the box.
                    tbP11.Text = periodElem.Element("P1Text")?.Value ?? tbP11.Text;
                    tbP21.Text = periodElem.Element("P2Text")?.Value ?? tbP21.Text;
                    tbP31.Text = periodElem.Element("P3Text")?.Value ?? tbP31.Text;
                    tbP41.Text = periodElem.Element("P4Text")?.Value ?? tbP41.Text;
                }

                // These two run even when BOARD or PERIOD is absent, so the globals always match
                // the controls after a load that does not throw.
                cG.bTO = cbTO.Checked;
                cG.iCumulativeTime = cbBehavior.Checked ? 1 : 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoadDefaults error: " + ex.Message);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Width and height minus one keep the right and bottom edges of the outline inside the
            // client area.
            e.Graphics.DrawRectangle(Pens.Honeydew, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Forces a repaint so OnPaint redraws the outline at the new size.
            this.Invalidate();
        }

        private void TextBox_SelectAllOnEnter(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                // Queues SelectAll to run once the current Enter processing is done, so the focus
                // change that raised Enter does not immediately replace the selection.
                tb.BeginInvoke((Action)(() => tb.SelectAll()));
            }
        }

        private void TextBox_ToIntOnLeave(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null) return;
            
            // These boxes hold button or period label text and are excluded by control name, so
            // renaming them in the designer would make this handler reset their text to numbers.
            if (tb.Name == "tbPen11" || tb.Name == "tbPen21" || tb.Name == "tbPen31") return;
            if (tb.Name == "tbP11" || tb.Name == "tbP21" || tb.Name == "tbP31" || tb.Name == "tbP41") return;

            // Non-numeric text becomes 0; tbPen04 is then raised to at least 1, so "abc" there
            // becomes "1" while elsewhere it becomes "0".
            if (!int.TryParse(tb.Text, out int result)) result = 0;
            
            if (tb.Name == "tbPen04" && result < 1) result = 1;
            
            tb.Text = result.ToString();
        }

        private void btnType01_Click(object sender, EventArgs e)
        {
            label9.Focus();
            iMode = 0;
            SetHand();
        }

        private void btnType02_Click(object sender, EventArgs e)
        {
            label9.Focus();
            iMode = 0;
            SetU19();
        }

        /// <summary>
        /// Highlights the first preset button and reloads the localized captions from lang.xml
        /// under LANG/key/cG.sLang. If the file is absent, the designer captions stay; if a key or
        /// language is absent, the English fallback is used. A malformed file makes XDocument.Load
        /// throw, and nothing here catches it. With bGet false only the colours and captions
        /// change.
        /// </summary>
        private void SetHand(bool bGet = true)
        {
            btnType01.ForeColor = Color.LimeGreen;
            btnType02.ForeColor = Color.DimGray;
            btnType03.ForeColor = Color.DimGray;

            if (System.IO.File.Exists("common/xml/lang.xml"))
            {
                var doc = XDocument.Load("common/xml/lang.xml");
                lblP00.Text = doc.Element("LANG")?.Element("Periods")?.Element(cG.sLang)?.Value ?? "Periods";
                lblP01.Text = doc.Element("LANG")?.Element("FirstPeriod")?.Element(cG.sLang)?.Value ?? "1st Period";
                lblP02.Text = doc.Element("LANG")?.Element("SecondPeriod")?.Element(cG.sLang)?.Value ?? "2nd Period";
                lblP03.Text = doc.Element("LANG")?.Element("ExtraTime01")?.Element(cG.sLang)?.Value ?? "Extra - 1";
                lblP04.Text = doc.Element("LANG")?.Element("ExtraTime02")?.Element(cG.sLang)?.Value ?? "Extra - 2";
                lblPen00.Text = doc.Element("LANG")?.Element("PlayerPenalties")?.Element(cG.sLang)?.Value ?? "Player Penalties";
                lblPen01.Text = doc.Element("LANG")?.Element("DurationText")?.Element(cG.sLang)?.Value ?? "Duration and Button Text";
                lblPen02.Text = doc.Element("LANG")?.Element("DurationText")?.Element(cG.sLang)?.Value ?? "Duration and Button Text";
                lblPen03.Text = doc.Element("LANG")?.Element("DurationText")?.Element(cG.sLang)?.Value ?? "Duration and Button Text";
                lblPen04.Text = doc.Element("LANG")?.Element("MaxPenaltyPlayer")?.Element(cG.sLang)?.Value ?? "Max Penalty Player";
                lblB00.Text = doc.Element("LANG")?.Element("Behavior")?.Element(cG.sLang)?.Value ?? "Behavior";
                lblB01.Text = doc.Element("LANG")?.Element("CumulativeTime")?.Element(cG.sLang)?.Value ?? "Cumulative Time";
                lblTO00.Text = doc.Element("LANG")?.Element("Timeout")?.Element(cG.sLang)?.Value ?? "Timeout";
                lblTO01.Text = doc.Element("LANG")?.Element("Timeout")?.Element(cG.sLang)?.Value ?? "Timeout";
            }

            if (bGet)
            {
                tbP01.Text = "30";
                tbP02.Text = "30";
                tbP03.Text = "5";
                tbP04.Text = "5";
                tbP11.Text = "P1";
                tbP21.Text = "P2";
                tbP31.Text = "E1";
                tbP41.Text = "E2";
                tbPen01.Text = "120";
                tbPen11.Text = "2";
                tbPen02.Text = "0";
                tbPen21.Text = "0";
                tbPen03.Text = "0";
                tbPen31.Text = "0";
                tbPen04.Text = "4";

                tbTO01.Text = "60";
                cbBehavior.Checked = false;
                cbTO.Checked = true;
            }
        }

        /// <summary>
        /// Same boxes as SetHand with 25-minute halves and "E" as the last period label; the
        /// captions are not reloaded here.
        /// </summary>
        private void SetU19(bool bGet = true)
        {
            btnType01.ForeColor = Color.DimGray;
            btnType02.ForeColor = Color.LimeGreen;
            btnType03.ForeColor = Color.DimGray;

            if (bGet)
            {
                tbP01.Text = "25";
                tbP02.Text = "25";
                tbP03.Text = "5";
                tbP04.Text = "5";
                tbP11.Text = "P1";
                tbP21.Text = "P2";
                tbP31.Text = "E1";
                tbP41.Text = "E";
                tbPen01.Text = "120";
                tbPen11.Text = "2";
                tbPen02.Text = "0";
                tbPen21.Text = "0";
                tbPen03.Text = "0";
                tbPen31.Text = "0";
                tbPen04.Text = "4";

                tbTO01.Text = "60";
                cbBehavior.Checked = false;
                cbTO.Checked = true;
            }
        }

        /// <summary>
        /// Same as SetU19 but with 20-minute halves.
        /// </summary>
        private void SetU16(bool bGet = true)
        {
            btnType01.ForeColor = Color.DimGray;
            btnType02.ForeColor = Color.DimGray;
            btnType03.ForeColor = Color.LimeGreen;

            if (bGet)
            {
                tbP01.Text = "20";
                tbP02.Text = "20";
                tbP03.Text = "5";
                tbP04.Text = "5";
                tbP11.Text = "P1";
                tbP21.Text = "P2";
                tbP31.Text = "E1";
                tbP41.Text = "E";
                tbPen01.Text = "120";
                tbPen11.Text = "2";
                tbPen02.Text = "0";
                tbPen21.Text = "0";
                tbPen03.Text = "0";
                tbPen31.Text = "0";
                tbPen04.Text = "4";

                tbTO01.Text = "60";
                cbBehavior.Checked = false;
                cbTO.Checked = true;
            }
        }

        private void btnType03_Click(object sender, EventArgs e)
        {
            label9.Focus();
            iMode = 0;
            SetU16();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// True only for exactly four parts that all parse as int, so "30;30;5" or "30;30;5;x"
        /// fails. int.TryParse also accepts surrounding spaces and a sign.
        /// </summary>
        private bool IsValidPeriod(string input)
        {
            var parts = input.Split(';');
            if (parts.Length != 4) return false;
            foreach (var part in parts) if (!int.TryParse(part, out _)) return false;
            return true;
        }

        /// <summary>
        /// Parts 0, 2 and 4 must be integers and parts 1, 3 and 5 non-blank. Part 6 may carry '#'
        /// characters, which are removed only in this local array, so "120;2;0;0;0;0;#4" passes and
        /// is saved unchanged.
        /// </summary>
        private bool IsValidPenalty(string input)
        {
            var parts = input.Split(';');
            if (parts.Length != 7) return false;
            if (!int.TryParse(parts[0], out _)) return false;
            if (string.IsNullOrWhiteSpace(parts[1])) return false;
            if (!int.TryParse(parts[2], out _)) return false;
            if (string.IsNullOrWhiteSpace(parts[3])) return false;
            if (!int.TryParse(parts[4], out _)) return false;
            if (string.IsNullOrWhiteSpace(parts[5])) return false;
            parts[6] = parts[6].Replace("#", "");
            if (!int.TryParse(parts[6], out _)) return false;
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Both strings are rebuilt from the boxes in the same slot order LoadDefaults splits
            // them into, so a saved PenaltyConfig reloads into the same boxes.
            string periodInput = string.Join(";", new[] { tbP01.Text.Trim(), tbP02.Text.Trim(), tbP03.Text.Trim(), tbP04.Text.Trim() });
            string penaltyInput = string.Join(";", new[] { tbPen01.Text.Trim(), tbPen11.Text.Trim(), tbPen02.Text.Trim(), tbPen21.Text.Trim(), tbPen03.Text.Trim(), tbPen31.Text.Trim(), tbPen04.Text.Trim() });

            // Update cumulative behavior flags
            cG.bTO = cbTO.Checked;
            cG.iCumulativeTime = cbBehavior.Checked ? 1 : 0;

            // A non-numeric timeout is stored as 0 rather than keeping the earlier value.
            if (int.TryParse(tbTO01.Text.Trim(), out var toSeconds))
            {
                cG.iTO = toSeconds;
            }
            else
            {
                cG.iTO = 0;
            }

            // The leading '#' is trimmed before parsing, so "4" and "#4" both give 3, the reverse
            // of the plus one in LoadDefaults.
            if (int.TryParse(tbPen04.Text.Trim().TrimStart('#'), out var maxPenaltyPlayers))
            {
                cG.iPlayersInPenaltyMax = maxPenaltyPlayers - 1;
            }
            else
            {
                cG.iPlayersInPenaltyMax = 0;
            }

            if (!IsValidPeriod(periodInput))
            {
                // On invalid input the current cG values are re-joined, which keeps the int.Parse
                // calls below from throwing; IsValidPeriod guarantees four parts, so all four are
                // assigned.
                periodInput = cG.iP1 + ";" + cG.iP2 + ";" + cG.iP3 + ";" + cG.iP4;
            }

            string[] periodValues = periodInput.Split(';');
            if (periodValues.Length >= 1) cG.iP1 = int.Parse(periodValues[0]);
            if (periodValues.Length >= 2) cG.iP2 = int.Parse(periodValues[1]);
            if (periodValues.Length >= 3) cG.iP3 = int.Parse(periodValues[2]);
            if (periodValues.Length >= 4) cG.iP4 = int.Parse(periodValues[3]);

            if (!IsValidPenalty(penaltyInput))
            {
                // A penalty string that fails validation is replaced whole by this literal rather
                // than repaired part by part.
                penaltyInput = "120;2;0;0;0;0;#2";
            }
            cG.sPenaltyConfig = penaltyInput;

            // A start.xml gone since the start is made anew with the two sections written here.
            var xmlNavigator = System.IO.File.Exists("start.xml") ? XDocument.Load("start.xml") : new XDocument(new XElement("SETTINGS", new XElement("BOARD"), new XElement("PERIOD")));

            // SetElementValue adds or replaces each child element; if an existing file has no
            // BOARD or PERIOD element, that section is silently skipped.
            var boardElement = xmlNavigator.Root.Element("BOARD");
            if (boardElement != null)
            {
                boardElement.SetElementValue("Mode", iMode.ToString());
                boardElement.SetElementValue("PenaltyConfig", cG.sPenaltyConfig);
                boardElement.SetElementValue("CumulativeTime", cG.iCumulativeTime);
                boardElement.SetElementValue("PlayersInPenaltyMax", cG.iPlayersInPenaltyMax);
            }

            var periodElement = xmlNavigator.Root.Element("PERIOD");
            if (periodElement != null)
            {
                periodElement.SetElementValue("P1", cG.iP1);
                periodElement.SetElementValue("P2", cG.iP2);
                periodElement.SetElementValue("P3", cG.iP3);
                periodElement.SetElementValue("P4", cG.iP4);
                periodElement.SetElementValue("Timeout", cG.iTO);
                periodElement.SetElementValue("UseTimeout", cG.bTO);
                // Period labels are stored as typed, without trimming or validation.
                periodElement.SetElementValue("P1Text", tbP11.Text.ToString());
                periodElement.SetElementValue("P2Text", tbP21.Text.ToString());
                periodElement.SetElementValue("P3Text", tbP31.Text.ToString());
                periodElement.SetElementValue("P4Text", tbP41.Text.ToString());
            }

            // Saving happens before Close, so an exception here leaves the dialog open with cG
            // already updated.
            xmlNavigator.Save("start.xml");
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control. Each text box gets the select-all Enter handler and the
        /// integer Leave handler, which is why the label boxes rely on the name checks in
        /// TextBox_ToIntOnLeave. The Text values set here are replaced by SetHand during
        /// construction.
        /// </summary>
        private void InitializeComponent()
        {
            btnType02 = new Button();
            btnType01 = new Button();
            tbP01 = new TextBox();
            lblP01 = new Label();
            lblP02 = new Label();
            tbP02 = new TextBox();
            lblP03 = new Label();
            tbP03 = new TextBox();
            lblP04 = new Label();
            tbP04 = new TextBox();
            lblTO01 = new Label();
            tbTO01 = new TextBox();
            lblP00 = new Label();
            lblPen00 = new Label();
            lblPen01 = new Label();
            tbPen01 = new TextBox();
            tbPen11 = new TextBox();
            label9 = new Label();
            label10 = new Label();
            tbPen21 = new TextBox();
            lblPen02 = new Label();
            tbPen02 = new TextBox();
            label12 = new Label();
            tbPen31 = new TextBox();
            lblPen03 = new Label();
            tbPen03 = new TextBox();
            lblPen04 = new Label();
            tbPen04 = new TextBox();
            lblTO00 = new Label();
            lblB00 = new Label();
            lblB01 = new Label();
            cbTO = new CheckBox();
            btnOk = new Button();
            btnNo = new Button();
            cbBehavior = new CheckBox();
            tbP41 = new TextBox();
            tbP31 = new TextBox();
            tbP21 = new TextBox();
            tbP11 = new TextBox();
            btnType03 = new Button();
            SuspendLayout();
            
            // btnType02
            btnType02.Cursor = Cursors.Hand;
            btnType02.FlatStyle = FlatStyle.Flat;
            btnType02.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnType02.ForeColor = Color.DimGray;
            btnType02.Location = new Point(108, 6);
            btnType02.Name = "btnType02";
            btnType02.Size = new Size(96, 24);
            btnType02.TabIndex = 48;
            btnType02.Text = "U19";
            btnType02.UseVisualStyleBackColor = true;
            btnType02.Click += new EventHandler(btnType02_Click);
            
            // btnType01
            btnType01.Cursor = Cursors.Hand;
            btnType01.FlatStyle = FlatStyle.Flat;
            btnType01.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnType01.ForeColor = Color.LawnGreen;
            btnType01.Location = new Point(6, 6);
            btnType01.Name = "btnType01";
            btnType01.Size = new Size(96, 24);
            btnType01.TabIndex = 47;
            btnType01.Text = "Handball";
            btnType01.UseVisualStyleBackColor = true;
            btnType01.Click += new EventHandler(btnType01_Click);

            // tbP01
            tbP01.Location = new Point(215, 60);
            tbP01.Name = "tbP01";
            tbP01.Size = new Size(51, 25);
            tbP01.TabIndex = 0;
            tbP01.Text = "20";
            tbP01.TextAlign = HorizontalAlignment.Center;
            tbP01.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbP01.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // lblP01
            lblP01.BackColor = Color.FromArgb(55, 55, 55);
            lblP01.Location = new Point(6, 60);
            lblP01.Name = "lblP01";
            lblP01.Padding = new Padding(6, 0, 0, 2);
            lblP01.Size = new Size(203, 25);
            lblP01.TabIndex = 138;
            lblP01.Text = "FIRST HALF";
            lblP01.TextAlign = ContentAlignment.MiddleLeft;
            
            // lblP02
            lblP02.BackColor = Color.FromArgb(55, 55, 55);
            lblP02.Location = new Point(6, 90);
            lblP02.Name = "lblP02";
            lblP02.Padding = new Padding(6, 0, 0, 2);
            lblP02.Size = new Size(203, 25);
            lblP02.TabIndex = 140;
            lblP02.Text = "SECOND HALF";
            lblP02.TextAlign = ContentAlignment.MiddleLeft;
            
            // tbP02
            tbP02.Location = new Point(215, 90);
            tbP02.Name = "tbP02";
            tbP02.Size = new Size(51, 25);
            tbP02.TabIndex = 139;
            tbP02.Text = "20";
            tbP02.TextAlign = HorizontalAlignment.Center;
            tbP02.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbP02.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // lblP03
            lblP03.BackColor = Color.FromArgb(55, 55, 55);
            lblP03.Location = new Point(6, 120);
            lblP03.Name = "lblP03";
            lblP03.Padding = new Padding(6, 0, 0, 2);
            lblP03.Size = new Size(203, 25);
            lblP03.TabIndex = 142;
            lblP03.Text = "EXTRA TIME - 1";
            lblP03.TextAlign = ContentAlignment.MiddleLeft;
            
            // tbP03
            tbP03.Location = new Point(215, 120);
            tbP03.Name = "tbP03";
            tbP03.Size = new Size(51, 25);
            tbP03.TabIndex = 141;
            tbP03.Text = "5";
            tbP03.TextAlign = HorizontalAlignment.Center;
            tbP03.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbP03.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // lblP04
            lblP04.BackColor = Color.FromArgb(55, 55, 55);
            lblP04.Location = new Point(6, 150);
            lblP04.Name = "lblP04";
            lblP04.Padding = new Padding(6, 0, 0, 2);
            lblP04.Size = new Size(203, 25);
            lblP04.TabIndex = 144;
            lblP04.Text = "EXTRA TIME - 2";
            lblP04.TextAlign = ContentAlignment.MiddleLeft;
            
            // tbP04
            tbP04.Location = new Point(215, 150);
            tbP04.Name = "tbP04";
            tbP04.Size = new Size(51, 25);
            tbP04.TabIndex = 143;
            tbP04.Text = "5";
            tbP04.TextAlign = HorizontalAlignment.Center;
            tbP04.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbP04.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // lblTO01
            lblTO01.BackColor = Color.FromArgb(55, 55, 55);
            lblTO01.Location = new Point(6, 404);
            lblTO01.Name = "lblTO01";
            lblTO01.Padding = new Padding(6, 0, 0, 2);
            lblTO01.Size = new Size(203, 25);
            lblTO01.TabIndex = 146;
            lblTO01.Text = "TIMEOUT";
            lblTO01.TextAlign = ContentAlignment.MiddleLeft;
            
            // tbTO01
            tbTO01.Location = new Point(272, 404);
            tbTO01.Name = "tbTO01";
            tbTO01.Size = new Size(51, 25);
            tbTO01.TabIndex = 145;
            tbTO01.Text = "60";
            tbTO01.TextAlign = HorizontalAlignment.Center;
            tbTO01.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbTO01.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // lblP00
            lblP00.AutoSize = true;
            lblP00.ForeColor = Color.Silver;
            lblP00.Location = new Point(3, 36);
            lblP00.Name = "lblP00";
            lblP00.Size = new Size(52, 17);
            lblP00.TabIndex = 147;
            lblP00.Text = "Periods";
            
            // lblPen00
            lblPen00.AutoSize = true;
            lblPen00.ForeColor = Color.Silver;
            lblPen00.Location = new Point(3, 181);
            lblPen00.Name = "lblPen00";
            lblPen00.Size = new Size(94, 17);
            lblPen00.TabIndex = 148;
            lblPen00.Text = "Player Penaltys";
            
            // lblPen01
            lblPen01.BackColor = Color.FromArgb(55, 55, 55);
            lblPen01.Location = new Point(31, 205);
            lblPen01.Name = "lblPen01";
            lblPen01.Padding = new Padding(6, 0, 0, 2);
            lblPen01.Size = new Size(178, 25);
            lblPen01.TabIndex = 150;
            lblPen01.Text = "Duration && Text";
            lblPen01.TextAlign = ContentAlignment.MiddleLeft;
            
            // tbPen01
            tbPen01.Location = new Point(215, 205);
            tbPen01.Name = "tbPen01";
            tbPen01.Size = new Size(51, 25);
            tbPen01.TabIndex = 149;
            tbPen01.Text = "120";
            tbPen01.TextAlign = HorizontalAlignment.Center;
            tbPen01.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbPen01.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // tbPen11
            tbPen11.Location = new Point(272, 205);
            tbPen11.Name = "tbPen11";
            tbPen11.Size = new Size(51, 25);
            tbPen11.TabIndex = 151;
            tbPen11.Text = "2";
            tbPen11.TextAlign = HorizontalAlignment.Center;
            tbPen11.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbPen11.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // label9
            label9.BackColor = Color.FromArgb(64, 0, 0);
            label9.Location = new Point(6, 205);
            label9.Name = "label9";
            label9.Padding = new Padding(0, 0, 0, 2);
            label9.Size = new Size(25, 25);
            label9.TabIndex = 152;
            label9.Text = "1";
            label9.TextAlign = ContentAlignment.MiddleCenter;
            
            // label10
            label10.BackColor = Color.FromArgb(64, 0, 0);
            label10.Location = new Point(6, 235);
            label10.Name = "label10";
            label10.Padding = new Padding(0, 0, 0, 2);
            label10.Size = new Size(25, 25);
            label10.TabIndex = 156;
            label10.Text = "2";
            label10.TextAlign = ContentAlignment.MiddleCenter;
            
            // tbPen21
            tbPen21.Location = new Point(272, 235);
            tbPen21.Name = "tbPen21";
            tbPen21.Size = new Size(51, 25);
            tbPen21.TabIndex = 155;
            tbPen21.Text = "2";
            tbPen21.TextAlign = HorizontalAlignment.Center;
            tbPen21.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbPen21.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // lblPen02
            lblPen02.BackColor = Color.FromArgb(55, 55, 55);
            lblPen02.Location = new Point(31, 235);
            lblPen02.Name = "lblPen02";
            lblPen02.Padding = new Padding(6, 0, 0, 2);
            lblPen02.Size = new Size(178, 25);
            lblPen02.TabIndex = 154;
            lblPen02.Text = "Duration && Text";
            lblPen02.TextAlign = ContentAlignment.MiddleLeft;
            
            // tbPen02
            tbPen02.Location = new Point(215, 235);
            tbPen02.Name = "tbPen02";
            tbPen02.Size = new Size(51, 25);
            tbPen02.TabIndex = 153;
            tbPen02.Text = "120";
            tbPen02.TextAlign = HorizontalAlignment.Center;
            tbPen02.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbPen02.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // label12
            label12.BackColor = Color.FromArgb(64, 0, 0);
            label12.Location = new Point(6, 265);
            label12.Name = "label12";
            label12.Padding = new Padding(0, 0, 0, 2);
            label12.Size = new Size(25, 25);
            label12.TabIndex = 160;
            label12.Text = "3";
            label12.TextAlign = ContentAlignment.MiddleCenter;
            
            // tbPen31
            tbPen31.Location = new Point(272, 265);
            tbPen31.Name = "tbPen31";
            tbPen31.Size = new Size(51, 25);
            tbPen31.TabIndex = 159;
            tbPen31.Text = "2";
            tbPen31.TextAlign = HorizontalAlignment.Center;
            tbPen31.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbPen31.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // lblPen03
            lblPen03.BackColor = Color.FromArgb(55, 55, 55);
            lblPen03.Location = new Point(31, 265);
            lblPen03.Name = "lblPen03";
            lblPen03.Padding = new Padding(6, 0, 0, 2);
            lblPen03.Size = new Size(178, 25);
            lblPen03.TabIndex = 158;
            lblPen03.Text = "Duration && Text";
            lblPen03.TextAlign = ContentAlignment.MiddleLeft;
            
            // tbPen03
            tbPen03.Location = new Point(215, 265);
            tbPen03.Name = "tbPen03";
            tbPen03.Size = new Size(51, 25);
            tbPen03.TabIndex = 157;
            tbPen03.Text = "120";
            tbPen03.TextAlign = HorizontalAlignment.Center;
            tbPen03.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbPen03.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // lblPen04
            lblPen04.BackColor = Color.FromArgb(55, 55, 55);
            lblPen04.Location = new Point(6, 295);
            lblPen04.Name = "lblPen04";
            lblPen04.Padding = new Padding(6, 0, 0, 2);
            lblPen04.Size = new Size(203, 25);
            lblPen04.TabIndex = 162;
            lblPen04.Text = "Max Penalized Players";
            lblPen04.TextAlign = ContentAlignment.MiddleLeft;
            
            // tbPen04
            tbPen04.Location = new Point(215, 295);
            tbPen04.Name = "tbPen04";
            tbPen04.Size = new Size(51, 25);
            tbPen04.TabIndex = 161;
            tbPen04.Text = "2";
            tbPen04.TextAlign = HorizontalAlignment.Center;
            tbPen04.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbPen04.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // lblTO00
            lblTO00.AutoSize = true;
            lblTO00.ForeColor = Color.Silver;
            lblTO00.Location = new Point(3, 380);
            lblTO00.Name = "lblTO00";
            lblTO00.Size = new Size(61, 17);
            lblTO00.TabIndex = 163;
            lblTO00.Text = "Timeouts";
            
            // lblB00
            lblB00.AutoSize = true;
            lblB00.ForeColor = Color.Silver;
            lblB00.Location = new Point(3, 326);
            lblB00.Name = "lblB00";
            lblB00.Size = new Size(61, 17);
            lblB00.TabIndex = 165;
            lblB00.Text = "Timeouts";
            
            // lblB01
            lblB01.BackColor = Color.FromArgb(55, 55, 55);
            lblB01.Location = new Point(6, 349);
            lblB01.Name = "lblB01";
            lblB01.Padding = new Padding(6, 0, 0, 2);
            lblB01.Size = new Size(203, 25);
            lblB01.TabIndex = 164;
            lblB01.Text = "TIMEOUT";
            lblB01.TextAlign = ContentAlignment.MiddleLeft;
            
            // cbTO
            cbTO.AutoSize = true;
            cbTO.Checked = true;
            cbTO.CheckState = CheckState.Checked;
            cbTO.Location = new Point(233, 409);
            cbTO.Name = "cbTO";
            cbTO.Size = new Size(15, 14);
            cbTO.TabIndex = 166;
            cbTO.UseVisualStyleBackColor = true;
            
            // btnOk
            btnOk.BackColor = Color.Olive;
            btnOk.Cursor = Cursors.Hand;
            btnOk.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnOk.FlatAppearance.BorderSize = 0;
            btnOk.FlatStyle = FlatStyle.Flat;
            btnOk.Font = new Font("Segoe UI Semibold", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnOk.ForeColor = Color.White;
            btnOk.Location = new Point(123, 456);
            btnOk.Margin = new Padding(4, 4, 4, 4);
            btnOk.Name = "btnOk";
            btnOk.Padding = new Padding(0, 0, 0, 3);
            btnOk.Size = new Size(200, 32);
            btnOk.TabIndex = 168;
            btnOk.Text = "Save";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += new EventHandler(btnOk_Click);
            
            // btnNo
            btnNo.BackColor = Color.Crimson;
            btnNo.Cursor = Cursors.Hand;
            btnNo.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnNo.FlatAppearance.BorderSize = 0;
            btnNo.FlatStyle = FlatStyle.Flat;
            btnNo.Font = new Font("Segoe UI Semibold", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnNo.ForeColor = Color.White;
            btnNo.Location = new Point(7, 456);
            btnNo.Margin = new Padding(4, 4, 4, 4);
            btnNo.Name = "btnNo";
            btnNo.Padding = new Padding(0, 0, 0, 3);
            btnNo.Size = new Size(111, 32);
            btnNo.TabIndex = 167;
            btnNo.Text = "Cancel";
            btnNo.UseVisualStyleBackColor = false;
            btnNo.Click += new EventHandler(btnNo_Click);
            
            // cbBehavior
            cbBehavior.AutoSize = true;
            cbBehavior.Checked = true;
            cbBehavior.CheckState = CheckState.Checked;
            cbBehavior.Location = new Point(233, 354);
            cbBehavior.Name = "cbBehavior";
            cbBehavior.Size = new Size(15, 14);
            cbBehavior.TabIndex = 169;
            cbBehavior.UseVisualStyleBackColor = true;
            
            // tbP41
            tbP41.Location = new Point(272, 150);
            tbP41.Name = "tbP41";
            tbP41.Size = new Size(51, 25);
            tbP41.TabIndex = 173;
            tbP41.Text = "E2";
            tbP41.TextAlign = HorizontalAlignment.Center;
            tbP41.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbP41.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // tbP31
            tbP31.Location = new Point(272, 120);
            tbP31.Name = "tbP31";
            tbP31.Size = new Size(51, 25);
            tbP31.TabIndex = 172;
            tbP31.Text = "E1";
            tbP31.TextAlign = HorizontalAlignment.Center;
            tbP31.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbP31.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // tbP21
            tbP21.Location = new Point(272, 90);
            tbP21.Name = "tbP21";
            tbP21.Size = new Size(51, 25);
            tbP21.TabIndex = 171;
            tbP21.Text = "P2";
            tbP21.TextAlign = HorizontalAlignment.Center;
            tbP21.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbP21.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // tbP11
            tbP11.Location = new Point(272, 60);
            tbP11.Name = "tbP11";
            tbP11.Size = new Size(51, 25);
            tbP11.TabIndex = 170;
            tbP11.Text = "P1";
            tbP11.TextAlign = HorizontalAlignment.Center;
            tbP11.Enter += new EventHandler(TextBox_SelectAllOnEnter);
            tbP11.Leave += new EventHandler(TextBox_ToIntOnLeave);
            
            // btnType03
            btnType03.Cursor = Cursors.Hand;
            btnType03.FlatStyle = FlatStyle.Flat;
            btnType03.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnType03.ForeColor = Color.DimGray;
            btnType03.Location = new Point(210, 6);
            btnType03.Name = "btnType03";
            btnType03.Size = new Size(96, 24);
            btnType03.TabIndex = 174;
            btnType03.Text = "U16";
            btnType03.UseVisualStyleBackColor = true;
            btnType03.Click += new EventHandler(btnType03_Click);
            
            // frmTimeSet
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(37, 37, 37);
            ClientSize = new Size(330, 496);
            Controls.Add(btnType03);
            Controls.Add(tbP41);
            Controls.Add(tbP31);
            Controls.Add(tbP21);
            Controls.Add(tbP11);
            Controls.Add(cbBehavior);
            Controls.Add(btnOk);
            Controls.Add(btnNo);
            Controls.Add(cbTO);
            Controls.Add(lblB00);
            Controls.Add(lblB01);
            Controls.Add(lblTO00);
            Controls.Add(lblPen04);
            Controls.Add(tbPen04);
            Controls.Add(label12);
            Controls.Add(tbPen31);
            Controls.Add(lblPen03);
            Controls.Add(tbPen03);
            Controls.Add(label10);
            Controls.Add(tbPen21);
            Controls.Add(lblPen02);
            Controls.Add(tbPen02);
            Controls.Add(label9);
            Controls.Add(tbPen11);
            Controls.Add(lblPen01);
            Controls.Add(tbPen01);
            Controls.Add(lblPen00);
            Controls.Add(lblP00);
            Controls.Add(lblTO01);
            Controls.Add(tbTO01);
            Controls.Add(lblP04);
            Controls.Add(tbP04);
            Controls.Add(lblP03);
            Controls.Add(tbP03);
            Controls.Add(lblP02);
            Controls.Add(tbP02);
            Controls.Add(lblP01);
            Controls.Add(tbP01);
            Controls.Add(btnType02);
            Controls.Add(btnType01);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            ForeColor = Color.WhiteSmoke;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            Margin = new Padding(4, 4, 4, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmTimeSet";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Period & Penalty Settings";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
