/*
 * Drives the running app through the App test helper to check pinned reminder notes end to end.
 * Pin queues files through the form's RemindersManager, Shown finds the one SpooNote form that is
 * open, and Menu clicks a named item on that note and pumps messages so its effects land before
 * the next assert. Most tests also read the list back through a fresh SettingsManager, so what was
 * saved is checked alongside what appears on screen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RenreDex;
using Xunit;

namespace RenreDex.Tests
{
    /// <summary>Pinned notes, kept in the settings, and shown again after a resume.</summary>
    public class ReminderTests
    {
        /// <summary>
        /// Adds the files one at a time on the UI thread in the order given, which is the order the
        /// reminders are later shown in, and returns the manager so a test can call ShowReminders
        /// itself.
        /// </summary>
        static RemindersManager Pin(App app, params string[] astrFiles)
        {
            RemindersManager reminders = app.Get<RemindersManager>("m_objRemindersManager");
            foreach (string strFile in astrFiles)
                app.Do(() => reminders.AddReminderNote(strFile));
            return reminders;
        }

        static SpooNote Shown(App app)
        {
            // SingleOrDefault gives null when no note is open and throws if two are, so every use
            // also asserts that notes appear one at a time.
            return app.OpenForms<SpooNote>().SingleOrDefault();
        }

        static void Menu(App app, SpooNote note, string strItem)
        {
            app.Do(() => ((MenuItem)App.Get(note, strItem)).PerformClick());
            // Pumping lets the work queued by the click run before the caller asserts.
            app.Pump();
        }

        [Fact]
        public void PinNoteSavesItAndKeepsTheReminderAcrossARestart()
        {
            string strFile = Path.Combine(App.NotesDir, "pin.PNG");
            using (App app = new App())
            {
                app.Begin();
                app.Stroke(10, 10, 60, 10);
                app.Click(app.OpenSave("pin"), "btnPinReminder_Click");
                Assert.True(File.Exists(strFile));
            }

            // Read after the first app is disposed, so this proves the pin was written to the
            // settings file rather than only held in memory.
            Assert.Equal(new[] { strFile }, new SettingsManager().RemindersNotes);
            Assert.Contains("PortNumber=10200", File.ReadAllLines(Path.Combine(SettingsManager.GetAppFolder(), "RenreDex.settings")));
            using (App app = new App(false))
            {
                // Pinning a file that is already on the list must leave it at one entry, not two.
                RemindersManager reminders = Pin(app, strFile);
                Assert.Equal(new[] { strFile }, new SettingsManager().RemindersNotes);
                app.Do(() => reminders.ShowReminders());
                Assert.Equal(strFile, Shown(app).FileName);
            }
        }

        [Fact]
        public void AfterAResumeThePinnedNotesSlideUpInTurn()
        {
            using (App app = new App())
            {
                string strFirst = App.Note("first", Color.Red);
                string strSecond = App.Note("second", Color.Blue);
                app.Begin();
                Pin(app, strFirst, strSecond);
                // Pinning alone shows nothing; notes appear only on a resume or a direct
                // ShowReminders call.
                Assert.Null(Shown(app));
                App.Resume();
                Assert.True(app.WaitFor(() => Shown(app) != null));
                Assert.Equal(strFirst, Shown(app).FileName);
                // The second note follows only after the first has stayed up, so the wait runs
                // NORMAL_SLEEP plus 5000 ms of slack.
                Assert.True(app.WaitFor(() => Shown(app) != null && Shown(app).FileName == strSecond, SpooNote.NORMAL_SLEEP + 5000));
            }
        }

        [Fact]
        public void EachResumeRaisesTheEventOnce()
        {
            using (App app = new App())
            {
                int iResumes = 0;
                app.Get<PowerManager>("powerManager1").PowerStateResume += (s, e) => Interlocked.Increment(ref iResumes);
                App.Resume();
                // The resumes are 500 ms apart and must count as two events, not be merged into
                // one.
                Thread.Sleep(500);
                App.Resume();
                Thread.Sleep(1500);
                Assert.Equal(2, iResumes);
                Assert.True(app.Get<bool>("m_bShowReminders"));
            }
        }

        [Fact]
        public void SnoozeGoesOnToTheNextAndSnoozeAllStopsTheRun()
        {
            using (App app = new App())
            {
                string[] astrFiles = { App.Note("a", Color.Red), App.Note("b", Color.Green), App.Note("c", Color.Blue) };
                RemindersManager reminders = Pin(app, astrFiles);
                app.Do(() => reminders.ShowReminders());
                // Snooze closes the first note and shows the next, astrFiles[1].
                Menu(app, Shown(app), "mnuSnooze");
                Assert.Equal(astrFiles[1], Shown(app).FileName);
                Menu(app, Shown(app), "mnuSnoozeAll");
                // Gives the closing note time to go before checking that nothing is shown.
                Thread.Sleep(500);
                Assert.Null(Shown(app));
                // Neither kind of snooze removes a reminder, so all three files stay saved in
                // order.
                Assert.Equal(astrFiles, new SettingsManager().RemindersNotes);
            }
        }

        [Fact]
        public void OpenNoteLoadsItOntoTheMainCanvas()
        {
            using (App app = new App())
            {
                string strFile = App.Note("open", Color.Red);
                app.Begin();
                RemindersManager reminders = Pin(app, strFile);
                app.Do(() => reminders.ShowReminders());
                Menu(app, Shown(app), "mnuOpen");
                Assert.Null(Shown(app));
                // A point inside the canvas takes the note's red, showing the image was loaded
                // there.
                Assert.Equal(Color.Red.ToArgb(), app.Pixel(30, 20));
                Assert.Equal(strFile, app.Get<string>("m_strCurrentNoteName"));
            }
        }

        [Fact]
        public void CancelReminderRemovesItAndDeleteNoteRemovesTheFileToo()
        {
            using (App app = new App())
            {
                string strKept = App.Note("kept", Color.Red);
                string strGone = App.Note("gone", Color.Blue);
                RemindersManager reminders = Pin(app, strKept, strGone);
                app.Do(() => reminders.ShowReminders());
                // Cancel drops the reminder from the settings but leaves its file on disk, and the
                // run moves on to the next note.
                Menu(app, Shown(app), "mnuCancelReminder");
                Assert.Equal(new[] { strGone }, new SettingsManager().RemindersNotes);
                Assert.True(File.Exists(strKept));

                Assert.Equal(strGone, Shown(app).FileName);
                Menu(app, Shown(app), "mnuDelete");
                Assert.Empty(new SettingsManager().RemindersNotes);
                Assert.False(File.Exists(strGone));
                Assert.Null(Shown(app));
                // With the list now empty, a further run shows no note.
                app.Do(() => reminders.ShowReminders());
                Assert.Null(Shown(app));
            }
        }

        [Fact]
        public void AReminderWhoseFileIsGoneIsSkippedAndTheProgramGoesOn()
        {
            using (App app = new App())
            {
                string strFile = App.Note("lost", Color.Red);
                string strKept = App.Note("kept", Color.Blue);
                app.Begin();
                RemindersManager reminders = Pin(app, strFile, strKept);
                // The file goes after it was pinned, so the settings still list a path that can no
                // longer be loaded.
                File.Delete(strFile);
                app.Do(() => reminders.ShowReminders());
                Assert.Equal(strKept, Shown(app).FileName);
                Menu(app, Shown(app), "mnuSnooze");
                // Snoozing the only note that could be loaded ends the run.
                Assert.False(app.Do(() => reminders.InMiddleOfReminders));
                // The canvas must still take input after the skipped file, and Unexpected must
                // stay empty.
                app.Stroke(10, 10, 60, 10);
                Assert.Equal(Color.White.ToArgb(), app.Pixel(35, 10));
                Assert.Empty(app.Unexpected);
            }
        }
    }
}
