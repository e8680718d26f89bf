/*
 * Drives the main window's drawing canvas with simulated taps, keys and strokes, then checks its
 * pixels, its size and position, its zoom factor and private fields of the main form. Each test
 * builds its own App in a using block and calls Begin before touching the canvas. The canvas stays
 * locked until the startup pane is dismissed. Undo, growth, zoom and the resize pane are each
 * checked against concrete pixel positions and sizes, so changes to step sizes or limits show up
 * here as exact numbers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RenreDex;
using Xunit;

namespace RenreDex.Tests
{
    /// <summary>The canvas, run from the main window.</summary>
    public class CanvasTests
    {
        /// <summary>
        /// Colours are held as ARGB integers so they compare equal to pixels read back;
        /// Color.Equals also compares known-colour names, which a pixel from GetPixel never
        /// carries.
        /// </summary>
        static readonly int White = Color.White.ToArgb();
        static readonly int Black = Color.Black.ToArgb();
        static readonly int Red = Color.Red.ToArgb();
        static readonly int Blue = Color.Blue.ToArgb();

        [Fact]
        public void DrawnStrokeShowsAndMarksTheNoteUnsaved()
        {
            using (App app = new App())
            {
                app.Begin();
                // A fresh canvas starts with nothing to save, and the first stroke must set
                // m_bNeedSave; checking before the stroke rules out a flag that was already true.
                Assert.False(app.Get<bool>("m_bNeedSave"));
                app.Stroke(10, 10, 60, 10);
                // The default pen is white on a black background, so the midpoint of the stroke
                // from (10,10) to (60,10), at x 35, must read white.
                Assert.Equal(White, app.Pixel(35, 10));
                Assert.True(app.Get<bool>("m_bNeedSave"));
            }
        }

        [Fact]
        public void UndoRemovesTheLastStrokeAndKeepsTheOthers()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Stroke(10, 10, 60, 10);
                app.Stroke(10, 30, 60, 30);
                // The undo button removes only the later stroke at y 30; the earlier one at y 10
                // must stay.
                app.Tap("picBtnUndo");
                Assert.Equal(White, app.Pixel(35, 10));
                Assert.Equal(Black, app.Pixel(35, 30));
                // F1 is a second way to undo: after the button took the second stroke, the key
                // takes the first, leaving (35,10) black.
                app.Key(Keys.F1);
                Assert.Equal(Black, app.Pixel(35, 10));
            }
        }

        [Fact]
        public void UndoOverALoadedNoteReturnsToThePicture()
        {
            using (App app = new App())
            {
                // The red note must exist before picLoad builds the list of notes.
                App.Note("base", Color.Red);
                app.Begin();
                app.Tap("picLoad");
                app.Do(() => App.Choose((Control)App.Get(app.Form, "m_pnlNotesList"), "base"));
                // Undo after loading goes back to the loaded picture, not to a blank black canvas:
                // the stroke turns (30,10) white and undo must restore red there.
                app.Stroke(10, 10, 50, 10);
                Assert.Equal(White, app.Pixel(30, 10));
                app.Tap("picBtnUndo");
                Assert.Equal(Red, app.Pixel(30, 10));
            }
        }

        [Fact]
        public void ZoomPanelChangesTheZoomFactor()
        {
            using (App app = new App())
            {
                app.Begin();
                // F2 opens the zoom panel without going through the zoom button.
                app.Key(Keys.F2);
                Assert.True(app.Do(() => app.Get<Panel>("pnlZoomFrame").Visible));
                // From 1.0 one zoom-in step is expected to give 1 + 1/9, about 1.1111; the check
                // rounds to 4 decimal places because the float result is not exact.
                app.Tap("picZoomIn");
                Assert.Equal(1f + 1f / 9f, app.Do(() => app.Canvas.ZoomFactor), 4);
                app.Tap("picZoomHalf");
                Assert.Equal(0.5f, app.Do(() => app.Canvas.ZoomFactor));
                // From 0.5 the Double button is expected to reach 1.5, and Regular returns exactly
                // to 1.0.
                app.Tap("picZoomDouble");
                Assert.Equal(1.5f, app.Do(() => app.Canvas.ZoomFactor));
                app.Tap("picZoomRegular");
                Assert.Equal(1.0f, app.Do(() => app.Canvas.ZoomFactor));
                // The zoom button toggles, so pressing it hides the panel that F2 opened.
                app.Tap("picBtnZoom");
                Assert.False(app.Do(() => app.Get<Panel>("pnlZoomFrame").Visible));
            }
        }

        [Fact]
        public void ZoomStaysWithinItsBoundsAndSnapsToOne()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Tap("picBtnZoom");
                app.Tap("picZoomIn");
                // One step in and one step out must land on exactly 1.0, not a float near it.
                app.Tap("picZoomOut");
                Assert.Equal(1.0f, app.Do(() => app.Canvas.ZoomFactor));
                // Twelve steps in overshoot the upper limit on purpose; the factor must stop
                // between 2.7 and 3.0 rather than keep growing.
                for (int i = 0; i < 12; i++)
                    app.Tap("picZoomIn");
                float fltMax = app.Do(() => app.Canvas.ZoomFactor);
                Assert.InRange(fltMax, 2.7f, 3.0f);
                app.Tap("picZoomHalf");
                // From 0.5, twelve steps out overshoot the lower limit, which must hold the factor
                // between 0.2 and 0.23.
                for (int i = 0; i < 12; i++)
                    app.Tap("picZoomOut");
                Assert.InRange(app.Do(() => app.Canvas.ZoomFactor), 0.2f, 0.23f);
            }
        }

        [Fact]
        public void ArrowsMoveTheCanvasAndGrowItPastTheEdges()
        {
            using (App app = new App())
            {
                app.Begin();
                Size area = app.Do(() => app.Area.Size);
                // A press on the right arrow moves the canvas one 50-pixel step left and widens it
                // by the same 50, so its right edge still meets the area's: with a 240-pixel area,
                // Left becomes -50 and Width 290.
                app.Press("picBtnRight", "MouseDown", 1, 1);
                Assert.Equal(-50, app.Do(() => app.Canvas.Left));
                Assert.Equal(area.Width + 50, app.Do(() => app.Canvas.Width));
                // The Left key reverses the step, returning Left to 0.
                app.Key(Keys.Left);
                Assert.Equal(0, app.Do(() => app.Canvas.Left));
                // The vertical arrows work the same way on Top and Height, here reached once by
                // key and once by button.
                app.Key(Keys.Down);
                Assert.Equal(-50, app.Do(() => app.Canvas.Top));
                Assert.Equal(area.Height + 50, app.Do(() => app.Canvas.Height));
                app.Press("picBtnUp", "MouseDown", 1, 1);
                Assert.Equal(0, app.Do(() => app.Canvas.Top));
            }
        }

        [Fact]
        public void GrowthKeepsTheDrawingInTheSavedNote()
        {
            using (App app = new App())
            {
                app.Begin();
                Size area = app.Do(() => app.Area.Size);
                app.Stroke(10, 10, 60, 10);
                // Each growth step gives Mono's window events a chance to show the canvas an
                // earlier size; one repaint then must not wipe the drawing.
                for (int i = 0; i < 4; i++)
                {
                    app.Key(Keys.Right);
                    app.Press("picBtnDown", "MouseDown", 1, 1);
                }
                // Pumping events for a while lets late resizes and repaints settle before the save
                // reads the canvas.
                app.Pump(300);
                // After four right-and-down rounds of 50 pixels each, the saved PNG must be 200
                // pixels larger than the area both ways and still hold the stroke drawn before the
                // growth.
                app.Click(app.OpenSave("grown"), "btnOK_Click");
                using (Bitmap saved = new Bitmap(Path.Combine(App.NotesDir, "grown.PNG")))
                {
                    Assert.Equal(new Size(area.Width + 200, area.Height + 200), saved.Size);
                    Assert.Equal(White, saved.GetPixel(35, 10).ToArgb());
                }
                // The note was just saved, so New asks nothing; it drops the growth, returning the
                // bitmap to the area's size with the stroke gone.
                app.Tap("picNew");
                Assert.Equal(area, app.Do(() => app.Canvas.Bitmap.Size));
                Assert.Equal(Black, app.Pixel(35, 10));
            }
        }

        [Fact]
        public void GrowthStopsAtTheMaximumWidth()
        {
            using (App app = new App())
            {
                app.Begin();
                int iAreaWidth = app.Do(() => app.Area.Width);
                // Twelve steps right ask for far more width than allowed; the default maximum is
                // twice the area width.
                for (int i = 0; i < 12; i++)
                    app.Key(Keys.Right);
                int iWidth = app.Do(() => app.Canvas.Width);
                // The range allows up to 49 pixels past twice the area width, less than one
                // 50-pixel step, so no step beyond the limit may be taken.
                Assert.InRange(iWidth, 2 * iAreaWidth, 2 * iAreaWidth + 49);
                // Stopping growth must not leave a gap: Width plus the negative Left, which is the
                // canvas's right edge, must still reach the area's right edge.
                Assert.True(iWidth + app.Do(() => app.Canvas.Left) >= iAreaWidth);
            }
        }

        [Fact]
        public void DragReleasedPastAnArrowJumpsToThatEdge()
        {
            using (App app = new App())
            {
                app.Begin();
                Size area = app.Do(() => app.Area.Size);
                // Growing once each way and moving back leaves the canvas larger than the area, so
                // there is an edge to jump to.
                app.Key(Keys.Right);
                app.Key(Keys.Left);
                app.Key(Keys.Down);
                app.Key(Keys.Up);
                // A mouse-up 30 pixels to the left of the right arrow jumps straight to the right
                // edge: Left becomes area width minus canvas width, e.g. 240 - 290 = -50.
                app.Press("picBtnRight", "MouseUp", -30, 5);
                Assert.Equal(area.Width - app.Do(() => app.Canvas.Width), app.Do(() => app.Canvas.Left));
                // The down arrow released above itself does the same for the bottom edge.
                app.Press("picBtnDown", "MouseUp", 5, -30);
                Assert.Equal(area.Height - app.Do(() => app.Canvas.Height), app.Do(() => app.Canvas.Top));
                // The left arrow released 60 pixels along x jumps back to Left 0.
                app.Press("picBtnLeft", "MouseUp", 60, 5);
                Assert.Equal(0, app.Do(() => app.Canvas.Left));
            }
        }

        [Fact]
        public void SignatureBitsGiveTheDrawnLines()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Stroke(10, 10, 60, 10);
                app.Stroke(5, 20, 25, 40);
                // SignatureBits is read as Int32 values in order: width, height, number of
                // strokes, then for each stroke its point count followed by x,y pairs.
                BinaryReader reader = new BinaryReader(new MemoryStream(app.Do(() => app.Canvas.SignatureBits)));
                Assert.Equal(app.Do(() => app.Canvas.Width), reader.ReadInt32());
                Assert.Equal(app.Do(() => app.Canvas.Height), reader.ReadInt32());
                Assert.Equal(2, reader.ReadInt32());
                // The first stroke from (10,10) to (60,10) is expected as three points: (11,11),
                // one pixel right and down of the press, then the press point and the end point.
                Assert.Equal(3, reader.ReadInt32());
                Assert.Equal(new[] { 11, 11, 10, 10, 60, 10 }, new[] { reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32() });
                // Only the head of the second stroke is checked: three points, starting at (6,21)
                // for a press at (5,20).
                Assert.Equal(3, reader.ReadInt32());
                Assert.Equal(6, reader.ReadInt32());
                Assert.Equal(21, reader.ReadInt32());
            }
        }

        [Fact]
        public void ResizePaneReducesThePictureAndOkMakesItTheUndoBase()
        {
            // The picture is 120x80 with a red left half and a blue right half, as the checks at x
            // 10 and x 50 after halving show.
            string strPicture = App.Picture(Path.Combine(App.Home, "pictures", "halves.png"), 120, 80, Color.Red, Color.Blue);
            using (App app = new App())
            {
                app.Begin();
                app.Tap("picLoad");
                app.PickFile(strPicture);
                // Browsing with a picked file loads the picture and opens the resize pane held in
                // m_objResizePane.
                app.Do(() => App.Choose((Control)App.Get(app.Form, "m_pnlNotesList"), NotesList.Browse_String));
                ResizePane pane = app.Get<ResizePane>("m_objResizePane");

                // Each radio button divides both sides: by 6, 120x80 gives 20x13 with 13.33
                // truncated; by 2, it gives 60x40.
                app.Do(() => ((RadioButton)App.Get(pane, "rad6")).Checked = true);
                Assert.Equal(new Size(20, 13), app.Do(() => app.Canvas.Bitmap.Size));
                app.Do(() => ((RadioButton)App.Get(pane, "rad2")).Checked = true);
                Assert.Equal(new Size(60, 40), app.Do(() => app.Canvas.Bitmap.Size));
                Assert.Equal(Red, app.Pixel(10, 20));
                Assert.Equal(Blue, app.Pixel(50, 20));

                // OK closes the pane and makes the reduced 60x40 picture the undo base, so a
                // stroke followed by undo must return to that size with red under the stroke, not
                // to the 120x80 original.
                app.Click(pane, "btnOK_Click_1");
                Assert.Null(app.Get<UserControl>("m_pnlPopupUserControl"));
                app.Stroke(5, 10, 40, 10);
                app.Tap("picBtnUndo");
                Assert.Equal(new Size(60, 40), app.Do(() => app.Canvas.Bitmap.Size));
                Assert.Equal(Red, app.Pixel(20, 10));
                Assert.Empty(app.Unexpected);
            }
        }
    }
}
