/*
 * Checks the helper rules that the program's start and panels depend on. Each test calls a static
 * helper or a small object directly and asserts what it returns. The window snapping test runs on
 * the UI thread through the fixture's Ui helper, because the form must be created and moved there.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using handBoard7.Sticky;
using Xunit;
using static handBoard7.Tests.AppFixture;

namespace handBoard7.Tests
{
    /// <summary>
    /// The rules the start and the panels rest on: settings files, paths, the licence, the
    /// design CSS, the match clock and the window snapping.
    /// </summary>
    [Collection("app")]
    public class RulesTests
    {
        [Fact]
        public void SettingsReadNullWhenMissingAndUpdateCreatesWhatIsMissing()
        {
            // GetTempFileName creates the file, so it is deleted straight away to test reading a
            // file that does not exist.
            string file = Path.GetTempFileName();
            File.Delete(file);
            Assert.Null(cRun.ReadXML(file, "SETTINGS", "BOARD", "Lang"));
            cRun.UpdateXML(file, "SETTINGS", "BOARD", "Lang", "DE");
            Assert.Equal("DE", cRun.ReadXML(file, "SETTINGS", "BOARD", "Lang"));
            Assert.Null(cRun.ReadXML(file, "SETTINGS", "BOARD", "Sound"));
            // An empty key name still returns the stored value, DE, under SETTINGS/BOARD.
            Assert.Equal("DE", cRun.ReadXML(file, "SETTINGS", "BOARD", string.Empty));
            File.Delete(file);
        }

        [Fact]
        public void PathsPassUrlsAndEmptyValuesThrough()
        {
            Assert.Equal("about:blank", cRun.GetFullPath("about:blank"));
            Assert.Equal(string.Empty, cRun.File2Uri(null));
            Assert.StartsWith("file:///", cRun.File2Uri("common/images/Blank.png"));
        }

        [Fact]
        public void NoKeyPassesTheLicenceAndTheRunDateDropsItUnlessBeforeExpiry()
        {
            var decoded = cG.DecodeLicenseKey("any key");
            Assert.False(decoded.Item4.ToString().StartsWith("8"));
            // The run date is fixed at 2028-01-01. A later date gives true and an earlier one
            // false. The first check passes its value through cG.Decrypt.
            Assert.True(cRun.CheckRunDate(cG.Decrypt("2026-01-01"), new DateTime(2028, 1, 1)));
            Assert.True(cRun.CheckRunDate("2029-01-01", new DateTime(2028, 1, 1)));
            Assert.False(cRun.CheckRunDate("2027-01-01", new DateTime(2028, 1, 1)));
        }

        [Fact]
        public void DesignXmlBecomesOneCssRuleForEachDom()
        {
            string xml = Path.GetTempFileName(), css = xml + ".css";
            // Each dom element becomes one rule, with its id as the selector and its children as
            // property:value pairs in document order. A dom nested in another element (g) still
            // gets its own rule.
            File.WriteAllText(xml, "<style><dom id='#pos_x'><left>5vw</left><font-size>10vh</font-size></dom><g><dom id='.cell'><width>40</width></dom></g></style>");
            cRun.CreateCssFromXml(xml, css);
            // Line endings are normalised, so the comparison holds whether the writer puts out
            // \r\n or \n.
            Assert.Equal("#pos_x{left:5vw;font-size:10vh;}\n.cell{width:40;}\n", File.ReadAllText(css).Replace("\r\n", "\n"));
        }

        [Fact]
        public void ClockContinuesFromTheTextPastAnHourAndFreezesOnStop()
        {
            var sw = new Stopwatch();
            // The text 65:00 counts as 65 × 60 = 3900 seconds, so minutes above 59 are accepted.
            sw.Start("65:00");
            Assert.Equal(3900, sw.ElapsedSeconds);
            sw.Stop();
            // Sleeping for more than a second after Stop shows that the elapsed value no longer
            // moves.
            System.Threading.Thread.Sleep(1100);
            Assert.Equal(3900, sw.ElapsedSeconds);
            sw.Reset();
            Assert.Equal(0, sw.ElapsedSeconds);
        }

        [Fact]
        public void WindowSnapsToTheScreenEdgeWithinTheGap()
        {
            Point snapped = Ui(() =>
            {
                using (Form f = new Form { StartPosition = FormStartPosition.Manual, Size = new Size(200, 100), Location = new Point(300, 300) })
                {
                    f.Show();
                    var sticky = new StickyWindow(f) { StickOnMove = true, StickToScreen = true };
                    Rectangle area = Screen.GetWorkingArea(f);
                    // Six pixels from the working area's left edge is close enough to snap, so the
                    // expected offset is 0 and the top stays at 300.
                    f.Location = new Point(area.Left + 6, 300);
                    return new Point(f.Left - area.Left, f.Top);
                }
            });
            Assert.Equal(new Point(0, 300), snapped);
        }
    }
}
