/*
 * Checks the program's calls into the device shell and system: the tray icon, a reminder window's
 * region, memory figures, picked pictures and camera shots, mail left in the outbox, screen
 * rotation and the help page. Shell calls are observed in the text App.Capture returns for an
 * action, and the assertions search that text for call names and arguments. Mail is checked by
 * reading the single .eml file found in App.Outbox. Each test starts its own App. The help test
 * also changes PATH and restores it in finally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.Status;
using OpenNETCF.Windows.Graphics;
using RenreDex;
using Xunit;
using Message = Microsoft.WindowsCE.Forms.Message;
using ScreenOrientation = Microsoft.WindowsCE.Forms.ScreenOrientation;

namespace RenreDex.Tests
{
    /// <summary>What runs through the device's stand-ins and coredll.</summary>
    public class DeviceTests
    {
        [Fact]
        public void TrayIconIsAddedAtStartAndATapShowsTheHiddenWindow()
        {
            // app is assigned inside the lambda so the tray add made while the App is constructed
            // falls within the captured text; using(app) then disposes it as usual.
            App app = null;
            string strOut = App.Capture(() => app = new App(), "My tooltip");
            using (app)
            {
                Assert.Contains("Shell_NotifyIcon: add", strOut);
                Assert.Contains("tip=\"My tooltip\"", strOut);

                app.Begin();
                // Minimising hides the form, and only a tap on the tray icon may bring it back.
                app.Tap("picBtnMinimize");
                Assert.False(app.Do(() => app.Form.Visible));

                app.Do(() =>
                {
                    SpTrayIconManager tray = (SpTrayIconManager)App.Get(app.Form, "m_objTrayManager");
                    // A message sent to the tray's window with an id other than the one in its msg
                    // field must be ignored, so the form stays hidden.
                    Message other = Message.Create(tray.TrayIconClickMsg.Hwnd, 0x0201, IntPtr.Zero, IntPtr.Zero);
                    MessageWindow.SendMessage(ref other);
                });
                Assert.False(app.Do(() => app.Form.Visible));

                app.Do(() =>
                {
                    SpTrayIconManager tray = (SpTrayIconManager)App.Get(app.Form, "m_objTrayManager");
                    // The msg field is boxed as a uint, so it is unboxed as uint before the
                    // conversion to int; unboxing straight to int would throw
                    // InvalidCastException.
                    Message tap = Message.Create(tray.TrayIconClickMsg.Hwnd, (int)(uint)App.Get(tray, "msg"), IntPtr.Zero, IntPtr.Zero);
                    MessageWindow.SendMessage(ref tap);
                });
                Assert.True(app.Do(() => app.Form.Visible));
            }
        }

        [Fact]
        public void ClosingTheWindowRemovesTheTrayIcon()
        {
            using (App app = new App())
            {
                // Closing the form must produce a delete call for the tray icon.
                string strOut = App.Capture(() => app.Do(() => app.Form.Close()), "delete");
                Assert.Contains("Shell_NotifyIcon: delete", strOut);
                Assert.Empty(app.Unexpected);
            }
        }

        [Fact]
        public void ReminderNoteGetsTheRegionOfItsFrame()
        {
            using (App app = new App())
            {
                string strNote = App.Note("region", Color.Red);
                RemindersManager reminders = app.Get<RemindersManager>("m_objRemindersManager");
                // Adding a reminder and showing it must open exactly one reminder window; Single
                // fails on zero or several.
                app.Do(() => reminders.AddReminderNote(strNote));
                app.Do(() => reminders.ShowReminders());

                SpooNote note = app.OpenForms<SpooNote>().Single();
                Rectangle rcFrame = app.Do(() => ((Control)App.Get(note, "pnlFrame")).Bounds);
                IntPtr hRgn = app.Do(() => ((Shape)App.Get(note, "shape")).Region);
                // The region taken from the window's shape must contain points one pixel inside
                // the frame's top-left and bottom-right corners and exclude a point just right of
                // the frame.
                Assert.True(Utils.PtInRegion(hRgn, rcFrame.Left + 1, rcFrame.Top + 1));
                Assert.True(Utils.PtInRegion(hRgn, rcFrame.Right - 1, rcFrame.Bottom - 1));
                Assert.False(Utils.PtInRegion(hRgn, rcFrame.Right + 1, rcFrame.Top + 1));
                Assert.Empty(app.Unexpected);
            }
        }

        [Fact]
        public void ShowMemoryShowsThisMachinesFigures()
        {
            string strLine = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
            // MemTotal is given in kB, so it is multiplied by 1024 to get bytes.
            ulong ulTotal = ulong.Parse(strLine.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) * 1024;
            using (App app = new App())
            {
                app.Answer("Total Physical", DialogResult.OK);
                app.Do(() => app.Canvas.ShowMemory());
                // The expected figure is clamped to uint.MaxValue: 16777216 kB gives 17179869184
                // bytes, so the text must read 4294967295, followed by a newline.
                Assert.Contains("Total Physical: " + Math.Min(ulTotal, uint.MaxValue) + "\n", app.Messages.Last());
            }
        }

        [Fact]
        public void BrowseLoadsThePickedPictureAndOpensTheResizePane()
        {
            // The picture is all red, so the check at its centre does not depend on how it is laid
            // out.
            string strPicture = App.Picture(Path.Combine(App.Home, "pictures", "browse.png"), 120, 90, Color.Red, Color.Red);
            using (App app = new App())
            {
                app.Begin();
                app.Tap("picLoad");
                NotesList list = app.Get<NotesList>("m_pnlNotesList");
                app.PickFile(strPicture);
                app.Do(() => App.Choose(list, NotesList.Browse_String));

                Assert.IsType<ResizePane>(app.Get<UserControl>("m_pnlPopupUserControl"));
                // Before any size is chosen, the canvas takes the picture at its full size.
                Assert.Equal(new Size(120, 90), app.Do(() => app.Canvas.Bitmap.Size));
                Assert.Equal(Color.Red.ToArgb(), app.Pixel(60, 45));
            }
        }

        [Fact]
        public void CameraShotIsLoadedAndOpensTheResizePane()
        {
            string strShot = App.Picture(Path.Combine(App.Home, "pictures", "shot.png"), 100, 70, Color.Blue, Color.Blue);
            using (App app = new App())
            {
                app.Begin();
                // The shot is picked before the tap, so picCamera has a picture to load before it
                // opens the resize pane.
                app.PickFile(strShot);
                app.Tap("picCamera");
                Assert.Empty(app.Unexpected);

                Assert.IsType<ResizePane>(app.Get<UserControl>("m_pnlPopupUserControl"));
                Assert.Equal(Color.Blue.ToArgb(), app.Pixel(50, 35));
                Assert.Empty(app.Unexpected);
            }
        }

        [Fact]
        public void SaveAndSendLeavesAMailWithTheNoteAttached()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Stroke(10, 10, 60, 10);
                NoteSave save = app.OpenSave("sent");
                // Send saves the note and leaves one mail in the outbox; Single throws if the
                // outbox holds none or several.
                App.Capture(() => app.Click(save, "btnSend_Click"), ".eml");

                string strNote = Path.Combine(App.NotesDir, "sent.PNG");
                Assert.True(File.Exists(strNote));
                string strMail = File.ReadAllText(Directory.GetFiles(App.Outbox, "*.eml").Single());
                // The mail names the saved PNG by its full path on an Attachment line ending in a
                // newline.
                Assert.Contains("Attachment: " + strNote + "\n", strMail);
                Assert.Contains("Subject: A special SpooNote just for you", strMail);
            }
        }

        [Fact]
        public void FeedbackLinkLeavesAMailToTheFeedbackAddress()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Tap("picOptions");
                OptionsPane options = app.Get<OptionsPane>("m_pnlOptionsPane");
                // The second link label on the options pane starts a feedback mail, and the
                // captured text must mention the new file's path.
                string strOut = App.Capture(() => app.Click(options, "linkLabel2_Click"), ".eml");

                string strFile = Directory.GetFiles(App.Outbox, "*.eml").Single();
                Assert.Contains(strFile, strOut);
                string strMail = File.ReadAllText(strFile);
                // The mail carries fixed To and Subject header lines, each ending in a newline.
                Assert.Contains("To: feedback@notes-vendor.example\n", strMail);
                Assert.Contains("Subject: ObroNia feedback\n", strMail);
            }
        }

        [Fact]
        public void RotateButtonFlipsTheOrientation()
        {
            using (App app = new App())
            {
                app.Begin();
                // The orientation is set to Angle0 first so the toggle starts from a known state;
                // each tap swaps between Angle0 and Angle90.
                SystemSettings.ScreenOrientation = ScreenOrientation.Angle0;
                app.Tap("picBtnRotateScreen");
                Assert.Equal(ScreenOrientation.Angle90, SystemSettings.ScreenOrientation);
                app.Tap("picBtnRotateScreen");
                Assert.Equal(ScreenOrientation.Angle0, SystemSettings.ScreenOrientation);
            }
        }

        [Fact]
        public void HelpOpensTheHelpPageInTheBrowser()
        {
            string strPath = Environment.GetEnvironmentVariable("PATH");
            // App.StubsBin goes first on PATH so the browser command run by the help button is
            // found there; the captured text then shows the page path it was given and the page's
            // contents.
            Environment.SetEnvironmentVariable("PATH", App.StubsBin + ":" + strPath);
            try
            {
                using (App app = new App())
                {
                    app.Begin();
                    string strOut = App.Capture(() => app.Tap("picHelp"), "</html>");
                    Assert.Contains("iexplore: " + Path.Combine(SettingsManager.GetAppFolder(), "ObroNia.htm"), strOut);
                    Assert.Contains("<h2>ObroNia Help</h2>", strOut);
                }
            }
            finally
            {
                // PATH is shared by the whole process, so it is restored in finally even when an
                // assertion fails; otherwise later tests would inherit the changed search path.
                Environment.SetEnvironmentVariable("PATH", strPath);
            }
        }
    }
}
