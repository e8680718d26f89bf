/*
 * Exercises the main window's panes and buttons: the startup pane, options with its tabs, OK,
 * Cancel and exit, note and pen colours, pen width, auto-expand, the call helper, the expand arrow
 * and keyboard navigation of the options panel. A pane counts as open while the form's
 * m_pnlPopupUserControl field holds it and as closed once that field is null. Fields and controls
 * are read by name through App.Get wrapped in app.Do. Settings edited in a pane take effect only
 * through its OK handler, which the tests call by name.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsMobile.Status;
using RenreDex;
using Xunit;

namespace RenreDex.Tests
{
    /// <summary>The main window's panes, buttons and keys.</summary>
    public class PaneTests
    {
        static readonly int White = Color.White.ToArgb();

        /// <summary>
        /// Reads the named field of owner inside app.Do and casts it to T; the cast throws if the
        /// field holds another type.
        /// </summary>
        static T Control<T>(App app, object owner, string strName)
        {
            return app.Do(() => (T)App.Get(owner, strName));
        }

        /// <summary>
        /// The options button first shows the options panel, and the options picture on it then
        /// opens the pane kept in m_pnlOptionsPane.
        /// </summary>
        static OptionsPane OpenOptions(App app)
        {
            app.Tap("picBtnOptions");
            app.Tap("picOptions");
            return app.Get<OptionsPane>("m_pnlOptionsPane");
        }

        [Fact]
        public void StartupPaneClosesOnATapAndTheCanvasTakesStrokes()
        {
            using (App app = new App())
            {
                // Until the startup pane is tapped, the canvas is locked and the pane invites a
                // tap to begin.
                Assert.True(app.Do(() => app.Canvas.Locked));
                Assert.True(Control<Label>(app, app.Get<StartupPane>("m_pnlStartupPane"), "lblTapBegin").Visible);
                app.Begin();
                Assert.Null(app.Get<UserControl>("m_pnlPopupUserControl"));
                // Begin must take the pane off the drawing area entirely, not just hide it.
                Assert.Equal(0, app.Do(() => app.Area.Controls.OfType<StartupPane>().Count()));
                app.Stroke(10, 10, 60, 10);
                Assert.Equal(White, app.Pixel(35, 10));
            }
        }

        [Fact]
        public void AboutShowsThePaneWithoutTapToBegin()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Tap("picBtnOptions");
                app.Tap("picAbout");
                StartupPane pane = app.Get<StartupPane>("m_pnlStartupPane");
                Assert.Same(pane, app.Get<UserControl>("m_pnlPopupUserControl"));
                // Opened from About, the same startup pane shows without its tap-to-begin label,
                // and a tap closes it again.
                Assert.False(Control<Label>(app, pane, "lblTapBegin").Visible);
                app.Begin();
                Assert.Null(app.Get<UserControl>("m_pnlPopupUserControl"));
            }
        }

        [Fact]
        public void OptionsShowTheSettingsAndOkAppliesThem()
        {
            using (App app = new App())
            {
                app.Begin();
                int iAreaWidth = app.Do(() => app.Area.Width);
                OptionsPane options = OpenOptions(app);
                Assert.True(app.Do(() => options.EnableHelper));
                // The default width value is 2, which gives a canvas maximum of twice the area
                // width, as OptionsCancelChangesNothing checks.
                Assert.Equal(2, app.Do(() => options.MaxWidth.SizeValue));
                Assert.Equal(6, app.Do(() => options.MaxHeight.SizeValue));

                TabControl tabs = Control<TabControl>(app, options, "wndTabControl");
                string[] astrTabs = { "picNote", "picAbout", "picExit", "picGeneral" };
                // Each tab picture selects its tab on mouse-down; after all four in turn, the
                // last, picGeneral, leaves index 0, while picAbout selects index 2.
                foreach (string strPicture in astrTabs)
                    app.Do(() => App.Mouse(Control<Control>(app, options, strPicture), "MouseDown", 5, 5));
                Assert.Equal(0, app.Do(() => tabs.SelectedIndex));
                app.Do(() => App.Mouse(Control<Control>(app, options, "picAbout"), "MouseDown", 5, 5));
                Assert.Equal(2, app.Do(() => tabs.SelectedIndex));

                // A width value of 1 limits the canvas to one area width, so after OK, MaxWidth
                // must equal the area width and the helper flag must be off.
                app.Do(() => { options.MaxWidth = new SpoonSize(1); options.EnableHelper = false; });
                app.Click(options, "btnOK_Click_1");
                Assert.Null(app.Get<UserControl>("m_pnlPopupUserControl"));
                Assert.Equal(iAreaWidth, app.Do(() => app.Canvas.MaxWidth));
                Assert.False(app.Get<bool>("m_bEnableSpoonHelper"));
                // At that limit the right arrow can no longer grow or move the canvas: Left stays
                // 0 and the bitmap stays one area wide.
                app.Key(Keys.Right);
                Assert.Equal(0, app.Do(() => app.Canvas.Left));
                Assert.Equal(iAreaWidth, app.Do(() => app.Canvas.Bitmap.Width));
            }
        }

        [Fact]
        public void OptionsCancelChangesNothing()
        {
            using (App app = new App())
            {
                app.Begin();
                OptionsPane options = OpenOptions(app);
                app.Do(() => { options.MaxWidth = new SpoonSize(8); options.EnableHelper = false; });
                // Cancel discards both edits: the maximum stays at twice the area width and the
                // helper stays on.
                app.Click(options, "mnuCancel_Click");
                Assert.Null(app.Get<UserControl>("m_pnlPopupUserControl"));
                Assert.Equal(2 * app.Do(() => app.Area.Width), app.Do(() => app.Canvas.MaxWidth));
                Assert.True(app.Get<bool>("m_bEnableSpoonHelper"));
            }
        }

        [Fact]
        public void ExitTabButtonExitsTheProgram()
        {
            using (App app = new App())
            {
                app.Begin();
                OptionsPane options = OpenOptions(app);
                // The exit handler is called directly; Ended waits up to 5000 ms for the program
                // to end, and the captured text must show the tray icon being deleted.
                string strOut = App.Capture(() => app.Do(() => App.Call(options, "btnExitApp_Click", options, EventArgs.Empty)), "delete");
                Assert.True(app.Ended(5000));
                Assert.Contains("Shell_NotifyIcon: delete", strOut);
            }
        }

        [Fact]
        public void ExitAsksToSaveThenEndsAndRemovesTheTrayIcon()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Stroke(10, 10, 60, 10);
                app.Answer("Save changes?", DialogResult.No);
                // The exit picture goes through the form's shared mouse-down handler with the
                // picture as sender, the way a real tap arrives.
                string strOut = App.Capture(() => app.Do(() => App.Call(app.Form, "picButton_MouseDown", App.Get(app.Form, "picExit"), new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0))), "delete");
                Assert.True(app.Ended(5000));
                // Only the save prompt may appear on the way out, and No ends the program without
                // saving.
                Assert.Equal(new[] { "Save changes?" }, app.Messages);
                Assert.Contains("Shell_NotifyIcon: delete", strOut);
                Assert.Empty(app.Unexpected);
            }
        }

        [Fact]
        public void NoteColourAndPenColourAreApplied()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Stroke(10, 10, 60, 10);
                app.Tap("picBtnExpandArrow");
                app.Tap("picBtnNoteOptions");
                ColorsPane colours = app.Get<ColorsPane>("m_pnlColorsPane");
                // The note-options button configures the background: PenColorToConfigure is false,
                // and Gold repaints the background while the white stroke stays.
                Assert.False(app.Do(() => colours.PenColorToConfigure));
                app.Do(() => App.Choose(colours, "Gold"));
                Assert.Null(app.Get<UserControl>("m_pnlPopupUserControl"));
                Assert.Equal(Color.Gold.ToArgb(), app.Pixel(35, 30));
                Assert.Equal(White, app.Pixel(35, 10));

                app.Tap("picBtnPenOptions");
                colours = app.Get<ColorsPane>("m_pnlColorsPane");
                // The pen-options button configures the pen instead, so a red pen draws the next
                // stroke red.
                Assert.True(app.Do(() => colours.PenColorToConfigure));
                app.Do(() => App.Choose(colours, "Red"));
                app.Stroke(10, 40, 60, 40);
                Assert.Equal(Color.Red.ToArgb(), app.Pixel(35, 40));

                // The button face is rendered to a bitmap so its centre can be read; it must show
                // the chosen pen colour.
                Bitmap button = app.Do(() =>
                {
                    Control pic = (Control)App.Get(app.Form, "picBtnPenOptions");
                    Bitmap bmp = new Bitmap(pic.Width, pic.Height);
                    pic.DrawToBitmap(bmp, new Rectangle(0, 0, pic.Width, pic.Height));
                    return bmp;
                });
                Assert.Equal(Color.Red.ToArgb(), button.GetPixel(button.Width / 2, button.Height / 2).ToArgb());
            }
        }

        [Fact]
        public void ATapOnTheCanvasLeavesTheColoursAsTheyWere()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Tap("picBtnExpandArrow");
                app.Tap("picBtnPenOptions");
                Assert.NotNull(app.Get<UserControl>("m_pnlPopupUserControl"));
                // A one-pixel stroke acts as a tap: it closes the colours pane without a choice,
                // so the pen stays white and the background black.
                app.Stroke(10, 10, 11, 10);
                Assert.Null(app.Get<UserControl>("m_pnlPopupUserControl"));
                Assert.Equal(Color.White, app.Do(() => app.Canvas.PenColor));
                Assert.Equal(Color.Black, app.Do(() => app.Canvas.BackColor));
            }
        }

        [Fact]
        public void PenWidthOkWidensTheNextStrokesAndCancelKeepsIt()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Tap("picBtnExpandArrow");
                app.Tap("picBtnPenWidth");
                PenWidthPane pane = app.Get<PenWidthPane>("m_pnlPenWidthPane");
                // Width 3 is preselected; choosing 8 and OK sets LineWidth to 8.
                Assert.True(Control<RadioButton>(app, pane, "rad3").Checked);
                app.Do(() => Control<RadioButton>(app, pane, "rad8").Checked = true);
                app.Click(pane, "btnOK_Click");
                Assert.Equal(8, app.Do(() => app.Canvas.LineWidth));
                app.Stroke(10, 50, 60, 50);
                // A point 3 pixels below a stroke drawn at y 50 lies inside an 8-pixel line but
                // outside a 3-pixel one, so white at y 53 proves the new width.
                Assert.Equal(White, app.Pixel(35, 53));

                app.Tap("picBtnPenWidth");
                pane = app.Get<PenWidthPane>("m_pnlPenWidthPane");
                app.Do(() => Control<RadioButton>(app, pane, "rad1").Checked = true);
                // Cancel after picking 1 closes the pane and keeps the width at 8.
                app.Click(pane, "btnCancel_Click");
                Assert.Null(app.Get<UserControl>("m_pnlPopupUserControl"));
                Assert.Equal(8, app.Do(() => app.Canvas.LineWidth));
            }
        }

        [Fact]
        public void AutoExpandTogglesClosesItsPaneAndMovesTheCanvasAtTheEdge()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Tap("picBtnExpandArrow");
                // The toggle turns auto-expand on and shows the state in its pane. The pane closes
                // on its own later, so the close is waited for up to 5000 ms rather than checked
                // at once.
                app.Tap("picBtnAutoExpand");
                Assert.True(app.Get<bool>("m_bEnableAutoExpand"));
                Assert.Equal("Auto-expand is on", Control<Label>(app, app.Get<AutoExpandPane>("m_pnlAutoExpand"), "lblState").Text);
                Assert.True(app.WaitFor(() => App.Get(app.Form, "m_pnlPopupUserControl") == null, 5000));

                int iWidth = app.Do(() => app.Area.Width);
                // A stroke ending 5 pixels from the right edge is expected to move the canvas 100
                // pixels left; the move comes later, hence WaitFor with up to 3000 ms.
                app.Stroke(iWidth - 60, 50, iWidth - 30, 50, iWidth - 5, 50);
                Assert.True(app.WaitFor(() => app.Canvas.Left == -100, 3000));

                // A second tap turns auto-expand off, and the pane's label reports it.
                app.Tap("picBtnAutoExpand");
                Assert.False(app.Get<bool>("m_bEnableAutoExpand"));
                Assert.Equal("Auto-expand is off", Control<Label>(app, app.Get<AutoExpandPane>("m_pnlAutoExpand"), "lblState").Text);
            }
        }

        [Fact]
        public void CallHelperFollowsTheShellAndATapBringsTheMainWindow()
        {
            using (App app = new App())
            {
                app.Begin();
                SpoonHelper helper = app.Get<SpoonHelper>("m_spoonHelper");
                // The helper follows the shell-window state published through SystemState: "1"
                // shows it and "0" hides it.
                app.Do(() => SystemState.Publish(SystemProperty.ShellWindowActivated, "1"));
                Assert.True(app.Do(() => helper.Visible));
                app.Do(() => SystemState.Publish(SystemProperty.ShellWindowActivated, "0"));
                Assert.False(app.Do(() => helper.Visible));

                app.Do(() => SystemState.Publish(SystemProperty.ShellWindowActivated, "1"));
                app.Tap("picBtnMinimize");
                Assert.False(app.Do(() => app.Form.Visible));
                // With the form minimised, a tap on the helper hides the helper and brings the
                // main window back.
                app.Do(() => App.Mouse(helper, "MouseDown", 5, 5));
                Assert.False(app.Do(() => helper.Visible));
                Assert.True(app.Do(() => app.Form.Visible));
            }
        }

        [Fact]
        public void CallHelperStaysHiddenWhenDisabled()
        {
            using (App app = new App())
            {
                app.Begin();
                OptionsPane options = OpenOptions(app);
                // Once the helper is turned off in the options, shell activation no longer shows
                // it.
                app.Do(() => options.EnableHelper = false);
                app.Click(options, "btnOK_Click_1");
                app.Do(() => SystemState.Publish(SystemProperty.ShellWindowActivated, "1"));
                Assert.False(app.Do(() => app.Get<SpoonHelper>("m_spoonHelper").Visible));
            }
        }

        [Fact]
        public void ExpandArrowShowsAndHidesTheFiveButtons()
        {
            string[] astrButtons = { "picBtnRotateScreen", "picBtnAutoExpand", "picBtnNoteOptions", "picBtnPenOptions", "picBtnPenWidth" };
            using (App app = new App())
            {
                app.Begin();
                app.Tap("picBtnExpandArrow");
                // One tap on the expand arrow shows all five buttons, and a second tap hides all
                // five.
                Assert.All(astrButtons, b => Assert.True(app.Do(() => app.Get<Control>(b).Visible)));
                app.Tap("picBtnExpandArrow");
                Assert.All(astrButtons, b => Assert.False(app.Do(() => app.Get<Control>(b).Visible)));
            }
        }

        [Fact]
        public void KeysOpenTheOptionsPanelChooseAButtonAndRunIt()
        {
            using (App app = new App())
            {
                app.Begin();
                app.Key(Keys.Return);
                Assert.True(app.Do(() => app.Get<Panel>("pnlOptionsFrame").Visible));
                // Return opened the panel with no button chosen. Right then moves the choice to
                // New and Down to Load, and Left then Up return to no choice, which leaves the
                // label empty.
                app.Key(Keys.Right);
                Assert.Equal("New", app.Do(() => app.Get<Label>("lblBtnName").Text));
                app.Key(Keys.Down);
                Assert.Equal("Load", app.Do(() => app.Get<Label>("lblBtnName").Text));
                app.Key(Keys.Left);
                app.Key(Keys.Up);
                Assert.Equal("", app.Do(() => app.Get<Label>("lblBtnName").Text));
                // Five steps right from no choice reach Options; Return then runs it, hiding the
                // panel and opening the options pane.
                for (int i = 0; i < 5; i++)
                    app.Key(Keys.Right);
                Assert.Equal("Options", app.Do(() => app.Get<Label>("lblBtnName").Text));
                app.Key(Keys.Return);
                Assert.False(app.Do(() => app.Get<Panel>("pnlOptionsFrame").Visible));
                Assert.IsType<OptionsPane>(app.Get<UserControl>("m_pnlPopupUserControl"));
            }
        }
    }
}
