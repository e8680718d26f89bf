/*
 * Checks how notes reach and leave the notes folder: Save into App.NotesDir under a typed name,
 * Save As to a picked path, the Load list with its Browse and Cancel entries, New with its save
 * prompt, and the separate note list form. Replies to message boxes are set up with app.Answer
 * before the action that raises them, and app.Messages is checked for the texts shown. Tests that
 * need a known folder call App.ResetData and create notes before constructing App with false.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RenreDex;
using Xunit;

namespace RenreDex.Tests
{
    /// <summary>Save, Save As, Load and New, with the one notes folder.</summary>
    public class NotesTests
    {
        static readonly int White = Color.White.ToArgb();
        static readonly int Black = Color.Black.ToArgb();

        [Fact]
        public void SaveWritesTheCanvasAsANamedPngInTheNotesFolder()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Stroke(10, 10, 60, 10);
                app.Click(app.OpenSave("shop"), "btnOK_Click");

                // The name typed into the save pane becomes the file name, with an upper-case .PNG
                // extension.
                string strFile = Path.Combine(App.NotesDir, "shop.PNG");
                using (Bitmap saved = new Bitmap(strFile))
                {
                    Assert.Equal(White, saved.GetPixel(35, 10).ToArgb());
                    // Pixels away from the stroke keep the black background.
                    Assert.Equal(Black, saved.GetPixel(35, 30).ToArgb());
                }
                Assert.Null(app.Get<NoteSave>("m_pnlNoteSave"));
                // A successful save closes the pane and clears the unsaved flag.
                Assert.False(app.Get<bool>("m_bNeedSave"));
            }
        }

        [Fact]
        public void SaveRefusesAnEmptyNameAndKeepsAReplacedFileOnNo()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Stroke(10, 10, 60, 10);
                // A name of only spaces counts as empty: the save shows a prompt and creates
                // nothing, not even the notes folder.
                NoteSave save = app.OpenSave("  ");
                app.Answer("Please enter note name.", DialogResult.OK);
                app.Click(save, "btnOK_Click");
                Assert.Contains("Please enter note name.", app.Messages);
                Assert.False(Directory.Exists(App.NotesDir));

                string strOld = App.Note("shop", Color.Green);
                byte[] abOld = File.ReadAllBytes(strOld);
                app.Do(() => ((TextBox)App.Get(save, "txtNoteName")).Text = "shop");
                // Answering No to the replace prompt keeps the old file's bytes and leaves the
                // same save pane open for another name.
                app.Answer("Replace existing file?", DialogResult.No);
                app.Click(save, "btnOK_Click");
                Assert.Equal(abOld, File.ReadAllBytes(strOld));
                Assert.Same(save, app.Get<NoteSave>("m_pnlNoteSave"));

                app.Click(save, "btnCancel_Click");
                Assert.Null(app.Get<NoteSave>("m_pnlNoteSave"));
                Assert.Equal(abOld, File.ReadAllBytes(strOld));
                Assert.Empty(app.Unexpected);
            }
        }

        [Fact]
        public void SaveAsWritesThePictureWhereTheUserChose()
        {
            string strTarget = Path.Combine(App.Home, "elsewhere.png");
            // A file left from an earlier run is removed first so only this save can make the
            // check pass; File.Delete does nothing when the file is absent.
            File.Delete(strTarget);
            using (App app = new App())
            {
                app.Begin();
                app.Stroke(10, 10, 60, 10);
                NoteSave save = app.OpenSave("");
                app.PickFile(strTarget);
                // Browse saves to the path the picker returns and records that full path as the
                // current note name.
                app.Click(save, "btnBrowse_Click");

                using (Bitmap saved = new Bitmap(strTarget))
                    Assert.Equal(White, saved.GetPixel(35, 10).ToArgb());
                Assert.Equal(strTarget, app.Get<string>("m_strCurrentNoteName"));
                Assert.Empty(app.Unexpected);
            }
        }

        [Fact]
        public void LoadListsTheSavedNotesAndLoadsTheChosenOne()
        {
            App.ResetData();
            App.Note("red", Color.Red);
            App.Note("blue", Color.Blue);
            // A file without an extension sits in the folder too, and it must not appear in the
            // list.
            File.WriteAllText(Path.Combine(App.NotesDir, "noext"), "");
            using (App app = new App(false))
            {
                app.Begin();
                app.Tap("picLoad");
                NotesList list = app.Get<NotesList>("m_pnlNotesList");
                // List order is not fixed, so the texts are sorted ordinally; '<' sorts before
                // letters, which puts the two fixed entries first.
                Assert.Equal(new[] { "<Browse...>", "<Cancel>", "blue", "red" }, app.Do(() => App.ListTexts(list)).OrderBy(t => t, StringComparer.Ordinal));

                app.Do(() => App.Choose(list, "blue"));
                Assert.Equal(Color.Blue.ToArgb(), app.Pixel(30, 20));
                // Choosing a note loads it and removes the list from the drawing area.
                Assert.DoesNotContain(list, app.Do(() => app.Area.Controls.Cast<Control>().ToList()));
            }
        }

        [Fact]
        public void LoadOnAFirstRunOffersCancelAndBrowseAndCancelCloses()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Stroke(10, 10, 60, 10);
                // The unsaved stroke makes Load ask to save first, and the No answer lets the list
                // open.
                app.Answer("Save changes?", DialogResult.No);
                app.Tap("picLoad");
                NotesList list = app.Get<NotesList>("m_pnlNotesList");
                // With no notes yet, the list holds only Cancel and Browse, in that order.
                Assert.Equal(new[] { "<Cancel>", "<Browse...>" }, app.Do(() => App.ListTexts(list)));

                app.Do(() => App.Choose(list, "<Cancel>"));
                Assert.DoesNotContain(list, app.Do(() => app.Area.Controls.Cast<Control>().ToList()));
                // Cancel closes the list, turns the navigation buttons back on and leaves the
                // canvas untouched.
                Assert.False(app.Get<bool>("m_bDisableNavigationButtons"));
                Assert.Equal(White, app.Pixel(35, 10));
            }
        }

        [Fact]
        public void NewAsksToSaveUnsavedStrokes()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Stroke(10, 10, 60, 10);

                // Cancel at the prompt abandons New, so the stroke stays.
                app.Answer("Save changes?", DialogResult.Cancel);
                app.Tap("picNew");
                Assert.Equal(White, app.Pixel(35, 10));

                app.Answer("Save changes?", DialogResult.Yes);
                // Yes opens the save pane, and the canvas is not cleared while it is open.
                app.Tap("picNew");
                Assert.NotNull(app.Get<NoteSave>("m_pnlNoteSave"));
                Assert.Equal(White, app.Pixel(35, 10));
                app.Click(app.Get<NoteSave>("m_pnlNoteSave"), "btnCancel_Click");

                // The cancelled save leaves the stroke unsaved
                app.Answer("Save changes?", DialogResult.No);
                app.Tap("picNew");
                Assert.Equal(Black, app.Pixel(35, 10));
                // No clears the canvas to black and drops every recorded line.
                Assert.Empty(app.Do(() => app.Canvas.Lines));

                // With nothing unsaved, New asks nothing, so the count stays at three prompts, one
                // for each earlier New.
                app.Tap("picNew");
                Assert.Equal(3, app.Messages.Count);
                Assert.Empty(app.Unexpected);
            }
        }

        [Fact]
        public void NoteListFormListsTheSameFolder()
        {
            App.ResetData();
            App.Note("one", Color.Red);
            // Unlike the Load list, this form is expected to list a file without an extension as
            // well.
            File.WriteAllText(Path.Combine(App.NotesDir, "two"), "");
            using (App app = new App(false))
            {
                string[] astrNames = app.Do(() =>
                {
                    using (frmList frm = new frmList())
                        return App.ListTexts(frm).OrderBy(t => t, StringComparer.Ordinal).ToArray();
                });
                Assert.Equal(new[] { "one", "two" }, astrNames);
            }
        }
    }
}
