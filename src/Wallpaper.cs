/*
 * Downloads an image into the per-user local application data folder, named after the file-name
 * part of the ID, and reuses that file if it already exists. It then writes the desktop style
 * values to the current user's registry and asks Windows to apply the file as wallpaper. Any
 * exception is logged through Program.LogException and not rethrown.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Pixabay_Wallpaper
{
    public class Wallpaper
    {
        const int SPI_SETDESKWALLPAPER = 20;
        const int SPIF_UPDATEINIFILE = 0x01;
        /// <summary>
        /// Combined as 0x01 | 0x02 = 3, these flags save the change to the user profile and
        /// broadcast it to other windows.
        /// </summary>
        const int SPIF_SENDWININICHANGE = 0x02;

        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo", CharSet = CharSet.Auto)]
        private static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);

        public static void Set(string ID, string URI, Style style)
        {
            try
            {
                // Download file to local Application Data folder
                string filePath = Path.Combine(Application.LocalUserAppDataPath, Path.GetFileName(ID));
                // A cached file skips the download, so the same ID never downloads twice.
                if (!File.Exists(filePath))
                {
                    using (WebClient client = new WebClient())
                        client.DownloadFile(URI, filePath);
                }

                // Set the wallpaper
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true))
                {
                    // The style is written as its numeric code in decimal text, so Fill is written
                    // as "10".
                    key.SetValue(@"WallpaperStyle", ((int)style).ToString());
                    // Tiling is set to "0" so that the chosen style applies instead of a tiled
                    // image.
                    key.SetValue(@"TileWallpaper", @"0");
                }
                SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, filePath, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
            }
            catch (Exception e)
            {
                Program.LogException(e);
            }

        }

        /// <summary>
        /// These numbers are the codes that are written to the WallpaperStyle registry value.
        /// </summary>
        public enum Style : int
        {
            Centered,
            Stretched = 2,
            Fit=6,
            Fill=10
        }
    }
}
