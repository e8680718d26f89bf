/*
 * Starts the app and checks on the UI thread that the form is visible, that the canvas and the
 * startup pane share the same parent area, that the pane's begin prompt is showing, and that
 * nothing unexpected was recorded.
 */
using System.Windows.Forms;
using RenreDex;
using Xunit;

namespace RenreDex.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsCanvasUnderStartupPane()
        {
            using (App app = new App())
            {
                Assert.True(app.Do(() => app.Form.Visible));
                Assert.Same(app.Area, app.Do(() => app.Canvas.Parent));
                StartupPane pane = app.Get<StartupPane>("m_pnlStartupPane");
                Assert.Same(app.Area, app.Do(() => pane.Parent));
                Assert.True(app.Do(() => pane.TapBeginVisible));
                Assert.Empty(app.Unexpected);
            }
        }
    }
}
