/*
 * Loads every .ttf and .otf in common/fonts into one static PrivateFontCollection; UninstallFonts
 * disposes it and puts an empty one in its place, so InstallFonts can run again.
 */
using System;
using System.Drawing.Text;
using System.IO;

namespace handBoard7
{
    /// <summary>
    /// The program's own fonts (common/fonts/*.ttf, *.otf), loaded for this process at start and
    /// released at close.
    /// </summary>
    public static class cFonts
    {
        private static PrivateFontCollection Fonts = new PrivateFontCollection();

        public static void InstallFonts()
        {
            try
            {
                if (!Directory.Exists("common/fonts")) return;
                foreach (string f in Directory.GetFiles("common/fonts"))
                {
                    string ext = Path.GetExtension(f).ToLowerInvariant();
                    // Lower-casing first lets ".TTF" match too.
                    if (ext == ".ttf" || ext == ".otf") Fonts.AddFontFile(f);
                }
            }
            catch (Exception ex)
            {
                // A failure ends the loop; fonts added before it stay loaded.
                Console.WriteLine("InstallFonts: " + ex.Message);
            }
        }

        public static void UninstallFonts()
        {
            Fonts.Dispose();
            Fonts = new PrivateFontCollection();
        }
    }
}
