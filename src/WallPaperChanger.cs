/*
 * Downloads the image at the given address, decodes it and writes it as a BMP file in the temp
 * folder. It then sets the desktop style in the current user's registry and asks the system to
 * apply that file as the wallpaper.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace BingDesktopChanger
{
    /// <summary>
    /// Sets an image as the desktop wallpaper, through a BMP copy in the temp folder.
    /// </summary>
    static class WallPaperChanger
    {
        private const int SPI_SETDESKWALLPAPER = 20;
        private const int SPIF_UPDATEINIFILE = 0x01;
        private const int SPIF_SENDWININICHANGE = 0x02;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);

        /// <summary>
        /// The values are those of the desktop's WallpaperStyle.
        /// </summary>
        public enum Style
        {
            Stretched = 2
        }

        public static void Set(Uri uri, Style style)
        {
            string wallpaperPath = Path.Combine(Path.GetTempPath(), "wallpaper.bmp");
            using (WebClient client = new WebClient())
            using (Stream imageStream = client.OpenRead(uri))
            using (Image image = Image.FromStream(imageStream))
            {
                image.Save(wallpaperPath, ImageFormat.Bmp);
            }

            // Written before the system call, so the wallpaper is applied with the new style and
            // with tiling off.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop"))
            {
                key.SetValue("WallpaperStyle", ((int)style).ToString());
                key.SetValue("TileWallpaper", "0");
            }

            // UPDATEINIFILE stores the change in the user profile, and SENDWININICHANGE tells
            // running programs about it.
            SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, wallpaperPath, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
        }
    }
}
