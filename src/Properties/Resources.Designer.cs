using System.Drawing;
using System.Globalization;
using System.Resources;

namespace handBoard7.Properties
{
    /// <summary>
    /// The program's images (Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("handBoard7.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap BottomRightOfTwoRowsTwoColumns_16x => (Bitmap)ResourceManager.GetObject("BottomRightOfTwoRowsTwoColumns_16x", Culture);
        internal static Bitmap CPU_16x => (Bitmap)ResourceManager.GetObject("CPU_16x", Culture);
        internal static Bitmap ChatGPT16W => (Bitmap)ResourceManager.GetObject("ChatGPT16W", Culture);
        internal static Bitmap EN => (Bitmap)ResourceManager.GetObject("EN", Culture);
        internal static Bitmap ExpandDown_16x => (Bitmap)ResourceManager.GetObject("ExpandDown_16x", Culture);
        internal static Bitmap I_close => (Bitmap)ResourceManager.GetObject("I_close", Culture);
        internal static Bitmap I_max => (Bitmap)ResourceManager.GetObject("I_max", Culture);
        internal static Bitmap I_max_horizantal => (Bitmap)ResourceManager.GetObject("I_max_horizantal", Culture);
        internal static Bitmap I_max_vert => (Bitmap)ResourceManager.GetObject("I_max_vert", Culture);
        internal static Bitmap I_min => (Bitmap)ResourceManager.GetObject("I_min", Culture);
        internal static Bitmap Lock_16x => (Bitmap)ResourceManager.GetObject("Lock_16x", Culture);
        internal static Bitmap Media_16x => (Bitmap)ResourceManager.GetObject("Media_16x", Culture);
        internal static Bitmap O_close => (Bitmap)ResourceManager.GetObject("O_close", Culture);
        internal static Bitmap O_max => (Bitmap)ResourceManager.GetObject("O_max", Culture);
        internal static Bitmap O_min => (Bitmap)ResourceManager.GetObject("O_min", Culture);
        internal static Bitmap PauseLG => (Bitmap)ResourceManager.GetObject("PauseLG", Culture);
        internal static Bitmap PauseMD => (Bitmap)ResourceManager.GetObject("PauseMD", Culture);
        internal static Bitmap PhotoCollection_16x => (Bitmap)ResourceManager.GetObject("PhotoCollection_16x", Culture);
        internal static Bitmap Play15 => (Bitmap)ResourceManager.GetObject("Play15", Culture);
        internal static Bitmap PlayLG => (Bitmap)ResourceManager.GetObject("PlayLG", Culture);
        internal static Bitmap PlayMD => (Bitmap)ResourceManager.GetObject("PlayMD", Culture);
        internal static Bitmap PlayMDGray => (Bitmap)ResourceManager.GetObject("PlayMDGray", Culture);
        internal static Bitmap SearchFolderClosed => (Bitmap)ResourceManager.GetObject("SearchFolderClosed", Culture);
        internal static Bitmap Settings_16x => (Bitmap)ResourceManager.GetObject("Settings_16x", Culture);
        internal static Bitmap StatusNo_12_12 => (Bitmap)ResourceManager.GetObject("StatusNo_12_12", Culture);
        internal static Bitmap Stop15 => (Bitmap)ResourceManager.GetObject("Stop15", Culture);
        internal static Bitmap StopLG => (Bitmap)ResourceManager.GetObject("StopLG", Culture);
        internal static Bitmap StopMD => (Bitmap)ResourceManager.GetObject("StopMD", Culture);
        internal static Bitmap StopMDGray => (Bitmap)ResourceManager.GetObject("StopMDGray", Culture);
        internal static Bitmap ToggleOfficeKeyboardScheme_16x => (Bitmap)ResourceManager.GetObject("ToggleOfficeKeyboardScheme_16x", Culture);
        internal static Bitmap USB_16x => (Bitmap)ResourceManager.GetObject("USB_16x", Culture);
        internal static Bitmap Volume_16x => (Bitmap)ResourceManager.GetObject("Volume_16x", Culture);
        internal static Bitmap down_gray => (Bitmap)ResourceManager.GetObject("down_gray", Culture);
        internal static Bitmap opacity => (Bitmap)ResourceManager.GetObject("opacity", Culture);
        internal static Bitmap penNO16 => (Bitmap)ResourceManager.GetObject("penNO16", Culture);
        internal static Bitmap penOK16 => (Bitmap)ResourceManager.GetObject("penOK16", Culture);
        internal static Bitmap remote => (Bitmap)ResourceManager.GetObject("remote", Culture);
        internal static Bitmap up_gray => (Bitmap)ResourceManager.GetObject("up_gray", Culture);
    }
}
