/*
 * Runs a tray-only Windows Forms app that downloads a list of Pixabay pictures from a web endpoint
 * and sets them as the desktop wallpaper. Main builds the tray icon and menu, then starts two
 * timers on the message loop: one polls until a picture list is loaded or has expired, the other
 * changes the wallpaper on the user's interval. Menu items, the icon double-click and the
 * auto-change timer all go through ChangeWallpaper, which asks the shared PicturesList for a
 * picture and hands it to Wallpaper.Set. Settings live in an XML element loaded from the user's
 * local app data folder, and caught exceptions are posted asynchronously to a logging endpoint.
 */
using Pixabay_Wallpaper.Properties;

using System;
using System.Linq;
using System.IO;
using System.Net;
using System.Xml.Linq;
using System.Drawing;
using System.Collections.Specialized;
using System.Web.Script.Serialization;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Pixabay_Wallpaper
{
    static class Program
    {
        /// <summary>
        /// Shared state for every handler below. Main ends in Application.Run and both timers are
        /// Windows Forms timers that tick on the UI thread, so the handlers run one at a time and
        /// never concurrently.
        /// </summary>
        static Settings          _settings;
        static SettingsForm      _settingsForm = null;
        static NotifyIcon        _systrayIcon;
        static System.Windows.Forms.Timer _tmrChangeWallpaper;
        static System.Windows.Forms.Timer _tmrGetPictures;
        /// <summary>
        /// Null until the first successful fetch, and set back to null by miSettings_Click to force
        /// a reload on the next fetch tick.
        /// </summary>
        static PicturesList      _pictures = null;

        /// <summary>
        /// Both the fetch and the logger append a script name directly to this value, so an
        /// override through the environment variable has to end with a slash.
        /// </summary>
        public static readonly string BaseURL = Environment.GetEnvironmentVariable("PIXABAY_WALLPAPER_URL") ?? @"http://meltenor.ro/projects/Pixabay Wallpaper/";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                //App should avoid startup if another instance is running...
                int CurrentSessionID = Process.GetCurrentProcess().SessionId;
                string CurrentProcessName = Process.GetCurrentProcess().ProcessName;
                // The current process is part of the count, so more than one match means another
                // copy is already running in this same user session; copies in other sessions are
                // not counted.
                if (Process.GetProcesses().Count(p => p.SessionId == CurrentSessionID && p.ProcessName == CurrentProcessName) > 1)
                {
                    MessageBox.Show("Application allready running");
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Load settings
                _settings = new Settings();

                // Create the tray menu.
                ToolStripMenuItem miNextUnseenWallpaper = new ToolStripMenuItem("Change Wallpaper");
                            // Bold marks the default action, which the icon double-click also
                            // triggers through the same handler.
                            miNextUnseenWallpaper.Font  = new System.Drawing.Font(miNextUnseenWallpaper.Font, System.Drawing.FontStyle.Bold);
                            miNextUnseenWallpaper.Click += new EventHandler(miNextUnseenWallpaper_Click);

                ToolStripMenuItem miNextWallpaper      = new ToolStripMenuItem("Next Wallpaper");
                            miNextWallpaper.Click     += new EventHandler(miNextWallpaper_Click);

                ToolStripMenuItem miPrevWallpaper      = new ToolStripMenuItem("Previous Wallpaper");
                            miPrevWallpaper.Click     += new EventHandler(miPrevWallpaper_Click);

                ToolStripMenuItem miViewOnWeb          = new ToolStripMenuItem("View Wallpaper on web");
                            miViewOnWeb.Click         += new EventHandler(miViewOnWeb_Click);

                ToolStripMenuItem miSettings           = new ToolStripMenuItem("Settings");
                            miSettings.Click          += new EventHandler(miSettings_Click);

                ToolStripMenuItem miExit               = new ToolStripMenuItem("Exit");
                            miExit.Click              += new EventHandler(miExit_Click);


                // Items are listed in a different order than they were created: Previous comes
                // before Next in the menu.
                var systrayMenu = new ContextMenuStrip();
                    systrayMenu.Items.AddRange(new ToolStripItem[]
                                               {
                                                   miNextUnseenWallpaper,
                                                   miPrevWallpaper,
                                                   miNextWallpaper,
                                                   new ToolStripSeparator(),
                                                   miViewOnWeb,
                                                   new ToolStripSeparator(),
                                                   miSettings,
                                                   new ToolStripSeparator(),
                                                   miExit
                                               });
                    systrayMenu.Name = "cmsMenu";
                
                _systrayIcon = new NotifyIcon();
               _systrayIcon.Text               = "Pixabay Wallpaper";
               _systrayIcon.ContextMenuStrip   = systrayMenu;
               _systrayIcon.Visible            = true;
               _systrayIcon.Icon               = Resources.SystrayIcon;
               _systrayIcon.DoubleClick        += new EventHandler(miNextUnseenWallpaper_Click);
               // Balloons are shown for several reasons, but the handler only acts on the
               // empty-list warning.
               _systrayIcon.BalloonTipClicked  += new EventHandler(_systrayIcon_BalloonTipClicked);

               // Set the wallpaper according to settings

               _tmrChangeWallpaper            = new System.Windows.Forms.Timer();
               _tmrChangeWallpaper.Tick      += new EventHandler(tmrChangeWallpaper_Tick);
               // Minutes are converted to milliseconds, e.g. the default 30 gives 30 * 60 * 1000 =
               // 1,800,000; the timer stays off when AutoChange is false.
               _tmrChangeWallpaper.Interval   = _settings.AutoChangeMinutes * 60 * 1000;
               _tmrChangeWallpaper.Enabled    = _settings.AutoChange;

                _tmrGetPictures               = new System.Windows.Forms.Timer();
                _tmrGetPictures.Tick         += new EventHandler(tmrGetPictures_Tick);
                // The first fetch happens one second after the message loop starts, so the tray
                // icon is already visible while the list downloads.
                _tmrGetPictures.Interval      = 1000;
                _tmrGetPictures.Enabled       = true;

                // Runs the message loop with no main form; it returns only after Application.Exit
                // in miExit_Click.
                Application.Run();
            }
            catch (Exception ex)
            {
                // An exception here ends Main and therefore the process, after the log upload has
                // been started.
                LogException(ex);
            }
        }

        /// <summary>
        /// Checks on each tick whether the picture list needs loading. The timer is stopped during
        /// the blocking download and restarted in finally, so the next wait starts after the work
        /// ends and picks up any interval change made below.
        /// </summary>
        static void tmrGetPictures_Tick(object sender, EventArgs e)
        {
            try
            {
                _tmrGetPictures.Stop();

                // With a valid, unexpired list the tick does nothing except restart the timer, so
                // this is a one-second expiry poll.
                if (_pictures == null || DateTime.Now > _pictures.ExpireDate)
                {
                    _systrayIcon.Text = "Refreshing pictures list. Please wait...";
                    
                    // refresh pictures; when that fails the current list stays
                    PicturesList pictures = Pixabay.GetPictures(_settings.Category, _settings.Tags);

                    // reset in case of failure last time; after a failure wait twice as long, up to 30 minutes
                    _tmrGetPictures.Interval = pictures != null ? 1000 : Math.Min(_tmrGetPictures.Interval * 2, 30 * 60 * 1000);
                    if (pictures != null)
                    {
                        // The new list replaces the old one wholesale, so CurrentPicture and
                        // LastSeen start over as null and the NextUnseen call below picks the
                        // first picture.
                        _pictures = pictures;
                        if (_pictures.Pictures.Count == 0)
                            _systrayIcon.Text = "No wallpaper matches your settings search criteria.";
                        else
                            _systrayIcon.Text = "Double click to change the wallpaper.";

                        // Determine next picture when started or after refreshing (when current expires)
                        ChangeWallpaper(ChangeType.NextUnseen);
                    }
                }
            }
            catch (Exception ex)
            {
                // Same doubling and 30-minute cap as the failure path above, for exceptions thrown
                // elsewhere in the tick.
                _tmrGetPictures.Interval *= 2;
                if (_tmrGetPictures.Interval > 30 * 60 * 1000) // don't go over 30 minutes
                    _tmrGetPictures.Interval = 30 * 60 * 1000;
                LogException(ex);
            }
            finally
            {
                // Runs on success, failure and exception alike, so polling for expiry never stops.
                _tmrGetPictures.Start();
            }
        }

        static void tmrChangeWallpaper_Tick(object sender, EventArgs e)
        {
            ChangeWallpaper(ChangeType.NextUnseen);
        }
        static void miNextUnseenWallpaper_Click(object sender, EventArgs e)
        {
            ChangeWallpaper(ChangeType.NextUnseen);
        }
        static void miNextWallpaper_Click(object sender, EventArgs e)
        {
            ChangeWallpaper(ChangeType.Next);
        }
        static void miPrevWallpaper_Click(object sender, EventArgs e)
        {
            ChangeWallpaper(ChangeType.Previous);
        }

        enum ChangeType
        {
            NextUnseen,
            Next,
            Previous
        }
        /// <summary>
        /// Refuses when no list is loaded or the list is empty, otherwise picks a picture according
        /// to Change, updates the tray text and balloon, sets the wallpaper and restarts the
        /// auto-change countdown.
        /// </summary>
        static void ChangeWallpaper(ChangeType Change)
        {
            try
            {
                // Nothing is queued here; once the list arrives, tmrGetPictures_Tick calls
                // ChangeWallpaper itself.
                if (_pictures == null)
                {
                    if (_settings.ShowNotification)
                        _systrayIcon.ShowBalloonTip(5 * 1000, "Refreshing pictures list", "Please wait...", ToolTipIcon.Info);

                    return;
                }
                else if (_pictures.Pictures.Count == 0)
                {
                    // The balloon text invites a click, which _systrayIcon_BalloonTipClicked turns
                    // into opening the settings while the list is still empty.
                    if (_settings.ShowNotification)
                        _systrayIcon.ShowBalloonTip(5 * 1000, "Please revise the settings", "There is no wallpaper matching your search criteria.\r\nClick here to revise the settings.",
                                                    ToolTipIcon.Warning);
                    return;
                }


                Picture pic = null;
                switch (Change)
                {
                    case ChangeType.NextUnseen:
                        pic = _pictures.GetNextUnseenWallpaper();
                        break;

                    case ChangeType.Next:
                        pic = _pictures.GetNextWallpaper();
                        break;

                    case ChangeType.Previous:
                        pic = _pictures.GetPrevWallpaper();
                        break;
                }

                // The user name is cut to 22 characters so the tooltip stays within the
                // 63-character tray limit: 13 for the prefix, 22 for the name and 28 for the line
                // break and second line.
                _systrayIcon.Text = "Wallpaper by " + new string(pic.User.Take(22).ToArray()) + "\r\nDouble click to change it.";
                if (_settings.ShowNotification)
                {
                    _systrayIcon.ShowBalloonTip(5 * 1000, "Wallpaper by " + pic.User, "Pixabay Wallpaper", ToolTipIcon.Info);
                }

                // Uses the orientation as read from settings at this moment.
                Wallpaper.Set(pic.ID, pic.URL, _settings.Orientation);

                // restart autochange timer
                _tmrChangeWallpaper.Stop();
                // Stopping and re-enabling resets the countdown, so the next automatic change
                // comes a full interval after any change, manual or automatic.
                _tmrChangeWallpaper.Interval   = _settings.AutoChangeMinutes * 60 * 1000;
                _tmrChangeWallpaper.Enabled    = _settings.AutoChange;
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        static void miViewOnWeb_Click(object sender, EventArgs e)
        {
            try
            {
                if (_pictures == null)
                {
                    if (_settings.ShowNotification)
                        _systrayIcon.ShowBalloonTip(5 * 1000, "Refreshing pictures list", "Please wait...", ToolTipIcon.Info);
                    return;
                }
                // The list exists but no picture has been chosen from it yet, so there is no ID to
                // open.
                if (_pictures.CurrentPicture == null)
                {
                    if (_settings.ShowNotification)
                        _systrayIcon.ShowBalloonTip(5 * 1000, "Pixabay Wallpaper", "Please change the wallpaper and retry to view on web",
                                                    ToolTipIcon.Warning);
                    return;
                }

                // Process.Start with an address opens it through the shell, normally in the
                // default browser, on the picture's page built from its ID.
                Process.Start(@"https://pixabay.com/goto/" + _pictures.CurrentPicture.ID + "/");
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        /// <summary>
        /// Only the empty-list warning should lead to the settings, so the handler checks that same
        /// state instead of which balloon was clicked.
        /// </summary>
        static void _systrayIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            try
            {
                if (_pictures != null && _pictures.Pictures.Count == 0)
                {
                    miSettings_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        /// <summary>
        /// ShowDialog is modal, so _settingsForm is non-null only while the dialog is open; a
        /// second click from the tray menu during that time brings the open dialog forward instead
        /// of creating another.
        /// </summary>
        static void miSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (_settingsForm != null)
                    _settingsForm.Activate();
                else
                {
                    _settingsForm = new SettingsForm(_settings);
                    if (_settingsForm.ShowDialog() == DialogResult.OK)
                    {
                        // Changed search criteria clear the list, and the fetch timer reloads it
                        // on its next tick rather than here; a changed orientation alone reapplies
                        // the current picture with the new style.
                        if (_settingsForm.SearchCriteriaModified)
                        {
                            // Force refreshing pictures list
                            _pictures = null;
                            if (_settings.ShowNotification)
                                _systrayIcon.ShowBalloonTip(5 * 1000, "Refreshing pictures list", "Please wait...", ToolTipIcon.Info);
                        }
                        else if (_settingsForm.OrientationModified && _pictures != null && _pictures.CurrentPicture != null)
                            Wallpaper.Set(_pictures.CurrentPicture.ID, _pictures.CurrentPicture.URL, _settings.Orientation);

                        // restart autochange timer
                        _tmrChangeWallpaper.Stop();
                        _tmrChangeWallpaper.Interval   = _settings.AutoChangeMinutes * 60 * 1000;
                        _tmrChangeWallpaper.Enabled    = _settings.AutoChange;
                    }
                    // The form is disposed and cleared whatever the dialog result, so the next
                    // click builds a fresh form from the current settings.
                    _settingsForm.Dispose();
                    _settingsForm = null;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        static void miExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Hiding the icon first keeps it from lingering in the tray after the process
                // ends.
                _systrayIcon.Visible = false;
                Application.Exit();
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        /// <summary>
        /// Posts the OS version and the full exception text as form fields without waiting for the
        /// reply; the WebClient disposes itself in its completion handler. Callers invoke this from
        /// their own catch blocks, so any error while logging is swallowed here.
        /// </summary>
        public static void LogException(Exception ex)
        {
            try
            {
                var values  = new NameValueCollection();
                            values.Add("os", System.Environment.OSVersion.VersionString);
                            values.Add("ex", ex.ToString());

                WebClient Logger = new WebClient();
                Logger.UploadValuesCompleted += (object sender, UploadValuesCompletedEventArgs e) => Logger.Dispose();
                Logger.UploadValuesAsync( new Uri(BaseURL + "exception.php"), "POST", values);
            }
            catch { }
        }
    }

    /// <summary>
    /// Expire and Pictures come from the deserialized response; the other properties are set
    /// locally. CurrentPicture is the picture on screen, and LastSeen marks how far the NextUnseen
    /// walk through the list has got.
    /// </summary>
    public class PicturesList
    {
        public int Expire { get; set; } // seconds to next fresh
        public List<Picture> Pictures { get; set; }

        // local properties
        public  DateTime ExpireDate { get; set; } // when the list expires
        public  String Status { get; set; }

        public Picture CurrentPicture { get; set; }
        public Picture LastSeen { get; set; }

        /// <summary>
        /// Steps forward from LastSeen and wraps, e.g. with 3 pictures and LastSeen at index 2 it
        /// picks (2 + 1) % 3 = 0. It also moves CurrentPicture there, so Next and Previous continue
        /// from the new picture; a LastSeen no longer in the list gives IndexOf -1 and restarts at
        /// index 0.
        /// </summary>
        public Picture GetNextUnseenWallpaper()
        {
            try
            {
                if (Pictures.Count == 0)
                    return null;

                if (LastSeen == null)
                {
                    LastSeen = Pictures[0];
                }
                else
                {
                    LastSeen = Pictures[(Pictures.IndexOf(LastSeen) + 1) % Pictures.Count];
                }

                CurrentPicture = LastSeen;
                return LastSeen;
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Steps forward from CurrentPicture and wraps. LastSeen moves only when the new index is
        /// greater than its own, e.g. LastSeen at 2 and current moving 1 to 2 leaves it alone, 2 to
        /// 3 moves it, and wrapping to 0 never moves it back.
        /// </summary>
        public Picture GetNextWallpaper()
        {
            try
            {
                if (Pictures.Count == 0)
                    return null;

                if (CurrentPicture == null)
                {
                    CurrentPicture  = Pictures[0];
                    LastSeen        = Pictures[0];
                }
                else
                {
                    CurrentPicture = Pictures[(Pictures.IndexOf(CurrentPicture) + 1) % Pictures.Count];

                    if (Pictures.IndexOf(CurrentPicture) > Pictures.IndexOf(LastSeen))
                        LastSeen = CurrentPicture;
                }

                return CurrentPicture;
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// At the first picture the last one is rotated to the front so index - 1 stays valid, e.g.
        /// [A, B, C] with A current becomes [C, A, B] and C is returned. This changes the list
        /// order that Next and NextUnseen later step through by index; with a single picture the
        /// current one is returned unchanged.
        /// </summary>
        public Picture GetPrevWallpaper()
        {
            try
            {
                if (Pictures.Count == 0)
                    return null;

                if (CurrentPicture == null)
                {
                    CurrentPicture  = Pictures[0];
                    LastSeen        = Pictures[0];
                }
                else if (Pictures.Count > 1)
                {
                    // GetPrev: move the last picture at the begining, but only if current is the first picture
                    if (CurrentPicture == Pictures[0])
                    {
                        Picture last = Pictures[Pictures.Count - 1];
                        Pictures.Remove(last);
                        Pictures.Insert(0, last);
                    }

                    // get prev picture from current
                    CurrentPicture = Pictures[Pictures.IndexOf(CurrentPicture) - 1];
                }

                return CurrentPicture;
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                return null;
            }
        }
    }

    /// <summary>
    /// Filled from the JSON response; ID builds the web link and is passed with URL to
    /// Wallpaper.Set.
    /// </summary>
    public class Picture
    {
        public string ID  { get; set; }
        public string URL { get; set; }
        public string User { get; set; }
    }

    public class Pixabay
    {
        /// <summary>
        /// Downloads the list for the given category and tags, with Tags escaped through
        /// Uri.EscapeDataString, and deserializes it into a PicturesList. ExpireDate is now plus
        /// Expire seconds, e.g. 3600 gives one hour from now. Any failure is logged and returns
        /// null, which tmrGetPictures_Tick treats as a failed fetch and backs off.
        /// </summary>
        public static PicturesList GetPictures(String Category, String Tags)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    Uri     uri = new Uri(Program.BaseURL + "wallpaper.php?cat=" + Category + "&tags=" + Uri.EscapeDataString(Tags));
                    string  res = client.DownloadString(uri);

                    PicturesList pics = new JavaScriptSerializer().Deserialize<PicturesList>(res);
                    pics.ExpireDate = DateTime.Now.AddSeconds(pics.Expire);
                    pics.Pictures.RemoveAll(p => p.URL.EndsWith(".jpg") == false); // don't want .png or .gif

                    return pics;
                }
            }
            catch (Exception ex)
            {
                Program.LogException(ex);
                return null;
            }
        }
    }

    // Facilitate loading/saving from XML files
    public class Settings : XElement
    {
        /// <summary>
        /// Parses the element text as an enum name on every read, so a missing element or unknown
        /// name throws.
        /// </summary>
        public Wallpaper.Style Orientation
        {
            get
            {
                return (Wallpaper.Style)Enum.Parse(typeof(Wallpaper.Style), Element("Orientation").Value);
            }
        }

        public bool AutoChange
        {
            get
            {
                return bool.Parse(Element("AutoChange").Value);
            }
        }
        /// <summary>
        /// The interval is stored as a Minutes attribute on the AutoChange element rather than as
        /// its own element.
        /// </summary>
        public int AutoChangeMinutes
        {
            get
            {
                return int.Parse(Element("AutoChange").Attribute("Minutes").Value);
            }
        }

        public bool ShowNotification
        {
            get
            {
                return bool.Parse(Element("Notify").Value);
            }
        }

        public string Category
        {
            get
            {
                return Element("Category").Value;
            }
        }

        public string Tags
        {
            get
            {
                return Element("Tags").Value;
            }
        }


        /// <summary>
        /// Loads the saved file if present, otherwise builds defaults: Fit orientation, auto change
        /// every 30 minutes, notifications on, empty category and tags. The getters re-read these
        /// elements every time, so edits to them show up on the next read without reloading.
        /// </summary>
        public Settings() : base("Settings")
        {
            // load settings if file exists
            string File = System.IO.Path.Combine(Application.LocalUserAppDataPath, "settings.xml");
            if (System.IO.File.Exists(File))
            {
                XElement xmlFile = XElement.Load(File);
                // Only the child elements are copied; the root element of the file becomes this
                // Settings element.
                this.Add(xmlFile.Elements());
                return;
            }

            this.Add(new XElement("Orientation", Wallpaper.Style.Fit));

            this.Add(new XElement("AutoChange", true));
            this.Element("AutoChange").SetAttributeValue("Minutes", 30);

            this.Add(new XElement("Notify", true));
            this.Add(new XElement("Category", ""));
            this.Add(new XElement("Tags",     ""));
        }

        /// <summary>
        /// Writes to the same path the constructor reads from, so saved values are loaded on the
        /// next start.
        /// </summary>
        public void Save()
        {
            base.Save(System.IO.Path.Combine(Application.LocalUserAppDataPath, "settings.xml"));
        }
    }
}
